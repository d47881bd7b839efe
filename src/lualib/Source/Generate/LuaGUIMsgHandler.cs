/*
 * Exposes GUIMsgHandler to Lua as a set of C-callable functions. Each callback reads its arguments
 * from the Lua stack, resolves userdata pointers to managed objects through the shared
 * LuaStatic.objs dictionary, and calls the matching instance method. Initialize runs in phases:
 * Register builds the class function table, SetMtLink wires metatables and publishes the type in
 * package.loaded and, optionally, as a global, and LUA_ADD_TYPE_NAME records the type with the
 * string-to-type mapper. Each callback turns a caught exception into a traceback followed by
 * lua_error instead of letting it propagate.
 */
namespace LuaGenerated {
    using System;
    using System.Collections.Generic;
    using LuaInterface;
    using UnityEngine;

    public class LuaGUIMsgHandler {
        /// <summary>
        /// Aliases the same dictionary as LuaStatic.objs, keyed by a userdata pointer converted to
        /// a 64-bit integer; get_isnil reads through this alias, while the other callbacks use
        /// LuaStatic.objs directly.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        public LuaGUIMsgHandler() {}

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int UnTouch(IntPtr L) {
            string error;

            try {
                // Unlike Touch and SetMsgTable, self is resolved through Funcs.GetObj, and the
                // "as" cast turns an object of another type into null.
                GUIMsgHandler obj = Funcs.GetObj(L, 1) as GUIMsgHandler;

                if (obj == null) {
                    LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);

                    return 1;
                }

                GameObject go = null;
                // A nil second argument passes null to UnTouch; any other value is cast to
                // GameObject, and a wrong type throws InvalidCastException, which is caught below.
                if (!LuaDLL.lua_isnil(L, 2)) {
                    go = (GameObject)Funcs.GetObj(L, 2);
                } else {
                    go = null;
                }

                obj.UnTouch(go);

                // Zero results are returned to Lua.
                return 0;

            } catch (Exception e) {
                error = e.ToString();
            }

            // Reached only after an exception was caught; its text becomes the Lua error message.
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
            GUIMsgHandler o = null;

            object obj = null;

            // Pushes true when the pointer has no entry in objs or maps to a null entry, so Lua
            // can test whether a handle still refers to an object.
            if (objs.TryGetValue(ptr.ToInt64(), out obj)) {
                o = (GUIMsgHandler)obj;
                LuaDLL.lua_pushboolean(L, o == null);
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;

        }

        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            // Any other initialize type passes through the switch with no effect.
            switch (initializeType) {
            case LuaInitializeType.LUA_REGISTER :
                Register(L);

                break;

            case LuaInitializeType.LUA_SET_MTLINK :
                SetMtLink(L);

                break;

            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(GUIMsgHandler));
                break;
            }
        }

        public static void Register(IntPtr L) {
            // Functions are stored with setfield at -2, so they land in this new table; "unbind"
            // maps to a no-op.
            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushcfunction(L, UnTouch);
            LuaDLL.lua_setfield(L, -2, "UnTouch");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaDLL.lua_pushcfunction(L, SetMsgTable);
            LuaDLL.lua_setfield(L, -2, "SetMsgTable");
            LuaDLL.lua_pushcfunction(L, Touch);
            LuaDLL.lua_setfield(L, -2, "Touch");
            LuaStatic.RegisterClassTable(L, typeof(GUIMsgHandler));
            LuaDLL.lua_pop(L, 1);
            return;
        }

        public static void SetMtLink(IntPtr L) {
            // The stack arithmetic below relies on GetClassTable leaving the class table on top;
            // when GetClassMetatable succeeds, setmetatable consumes its result onto the class
            // table.
            LuaStatic.GetClassTable(L, typeof(GUIMsgHandler));

            if (LuaStatic.GetClassMetatable(L, typeof(GUIMsgHandler))) {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // This table becomes the per-type metatable, carrying the type name and GameObjectGC
            // as its finalizer; it, not the class table, is what gets published.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "GUIMsgHandler");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue(-4) reaches past the values just pushed, so createcstable receives
            // the class table, the metatable and the third table in that order, with no results
            // kept.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops the third table and makes it the metatable of the per-type metatable, leaving
            // the class table and that metatable on the stack.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is the per-type metatable below package and package.loaded, so
            // require("GUIMsgHandler") returns it.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "GUIMsgHandler");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("GUIMsgHandler")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "GUIMsgHandler");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(GUIMsgHandler));
            // Pops five slots: the class table, the metatable, package, loaded, and the copy
            // passed to RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
            return;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetMsgTable(IntPtr L) {
            string error;

            try {
                IntPtr udL = LuaDLL.lua_touserdata(L, 1);
                GUIMsgHandler obj = null;
                object o = null;

                // Self must be a userdata registered in objs; a missing entry raises an error
                // whose message is a bare traceback header.
                if (LuaStatic.objs.TryGetValue(udL.ToInt64(), out o)) {
                    obj = (GUIMsgHandler)o;
                } else {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);

                    return 1;
                }

                if (!LuaDLL.lua_istable(L, 2)) {
                    LuaStatic.traceback(L, "SetMsgTable #2 must be a table");
                    LuaDLL.lua_error(L);

                    return 1;
                }

                if (!LuaDLL.lua_istable(L, 3)) {
                    LuaStatic.traceback(L, "SetMsgTable #3 must be a table");
                    LuaDLL.lua_error(L);

                    return 1;
                }

                LuaDLL.lua_pushvalue(L, 2);
                // Both tables are pinned in the registry, and only the integer references reach
                // the handler; this wrapper never releases them.
                int p2 = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                LuaDLL.lua_pushvalue(L, 3);
                int p3 = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                obj.SetMsgTable(p2, p3);

                return 0;

            } catch (Exception e) {
                error = e.ToString();
            }

            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Touch(IntPtr L) {
            string error;

            try {
                IntPtr udL = LuaDLL.lua_touserdata(L, 1);
                GUIMsgHandler obj = null;
                object o = null;

                if (LuaStatic.objs.TryGetValue(udL.ToInt64(), out o)) {
                    obj = (GUIMsgHandler)o;
                } else {
                    LuaStatic.traceback(L, "Touch #1 must be GUIMsgHandler obj");
                    LuaDLL.lua_error(L);

                    return 1;
                }

                IntPtr udL2 = LuaDLL.lua_touserdata(L, 2);
                GameObject v2 = null;
                object o2 = null;

                // Unlike UnTouch, there is no nil branch here: the second argument must resolve
                // through objs to a GameObject.
                if (LuaStatic.objs.TryGetValue(udL2.ToInt64(), out o2)) {
                    v2 = (GameObject)o2;
                } else {
                    LuaStatic.traceback(L, "Touch #2 must be GameObject");
                    LuaDLL.lua_error(L);

                    return 1;
                }

                obj.Touch(v2);

                return 0;

            } catch (Exception e) {
                error = e.ToString();
            }

            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);

            return 1;
        }
    }
}
