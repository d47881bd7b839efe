/*
 * Exposes AnimEvent objects to Lua. Initialize is called once per setup phase: first to register a
 * class table of C functions, then to link metatables, then to record the type name. SetMtLink
 * publishes the resulting metatable as the "AnimEvent" module. Lua userdata reach their C# objects
 * through the shared objs dictionary, keyed by the userdata's address.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;
using System.Collections.Generic;

namespace LuaGenerated {
    public class LuaAnimEvent {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            IntPtr self = LuaDLL.lua_touserdata(L, 1);
            AnimEvent obj = null;
            object o = null;
            // If the address has no entry, the object counts as nil. If it has one, the result
            // also honours AnimEvent's own null and ! checks.
            if (objs.TryGetValue(self.ToInt64(), out o)) {
                obj = (AnimEvent) o;
                LuaDLL.lua_pushboolean(L, obj == null || !obj);
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }

            // One boolean is left on the stack as the result.
            return 1;
        }

        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(AnimEvent));
                break;
            }
        }

        /// <summary>
        /// Builds a table of get_isnil, a no-op unbind and SetMsgTable, hands it to LuaStatic keyed
        /// by the type, then pops it so the stack is unchanged.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaDLL.lua_pushcfunction(L, SetMsgTable);
            LuaDLL.lua_setfield(L, -2, "SetMsgTable");
            LuaStatic.RegisterClassTable(L, typeof(AnimEvent));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L) {
            // The class table is pushed, and it also gets the class metatable when one exists.
            LuaStatic.GetClassTable(L, typeof(AnimEvent));
            if (LuaStatic.GetClassMetatable(L, typeof(AnimEvent))) {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "AnimEvent");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // With the stack as class table, new metatable, new table and function, each push of
            // index -4 takes the next of those three tables. The Lua function is therefore called
            // as createcstable(class, metatable, table).
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Makes the third table the metatable of the new metatable, which leaves the stack as
            // class table then metatable.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is the metatable, so require("AnimEvent") and the optional global both
            // yield it.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "AnimEvent");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AnimEvent")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "AnimEvent");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(AnimEvent));
            // Clears the five values this method pushed: class table, metatable, package, loaded
            // and the copy.
            LuaDLL.lua_pop(L, 5);
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetMsgTable(IntPtr L) {
            string error;
            try {
                IntPtr self = LuaDLL.lua_touserdata(L, 1);
                AnimEvent obj = null;
                object o = null;
                if (LuaStatic.objs.TryGetValue(self.ToInt64(), out o)) {
                    obj = (AnimEvent) o;
                } else {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // Both the message table and the event table are checked before either registry
                // reference is taken.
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
                // luaL_ref pops the copy and returns a registry handle. The message table is
                // referenced first, then the event table, matching the order of the two arguments
                // to obj.SetMsgTable.
                int LuaComponent_msgTable_Ref = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                LuaDLL.lua_pushvalue(L, 3);
                int LuaComponent_eventTable_Ref = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);

                obj.SetMsgTable(LuaComponent_msgTable_Ref, LuaComponent_eventTable_Ref);
                return 0;
            } catch (Exception e) {
                // Exceptions are turned into a Lua error with a traceback, so they do not unwind
                // through native code.
                error = e.ToString();
            }

            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }

        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;
    }
}
