/*
 * Exposes a UICenterOnChild component to Lua through static callbacks that take their arguments
 * from the Lua stack and push their results back, returning the number of values they leave. Every
 * instance callback first reads the component from slot 1 and raises a Lua error if it is missing
 * or destroyed. Initialize dispatches on the phase it receives. Register stores the callbacks
 * under their Lua names in a table and hands it to RegisterClassTable. SetMtLink looks that class
 * table up again, builds a named table with a garbage-collection hook, and publishes it to Lua.
 */
using System;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaUICenterOnChild
    {
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_centeredObject(IntPtr L)
        {
            // Slot 1 is the Lua-side self; `as` yields null for a wrong type, and comparing as
            // UnityEngine.Object makes Unity's overloaded equality treat a destroyed component as
            // null too.
            UICenterOnChild objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UICenterOnChild;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                // In standard Lua, lua_error unwinds out of the callback rather than returning, so
                // the return below only satisfies the C# signature.
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The Unity null check means a destroyed centered object is pushed as null rather than
            // as a reference to a dead object.
            if ((UnityEngine.Object)objOnLua.centeredObject == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, objOnLua.centeredObject);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_springStrength(IntPtr L)
        {
            UICenterOnChild objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UICenterOnChild;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The float widens to the double that Lua numbers use, so a strength of 8.5f reaches
            // Lua as 8.5.
            LuaInterface.LuaDLL.lua_pushnumber(L, objOnLua.springStrength);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_springStrength(IntPtr L)
        {
            UICenterOnChild objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UICenterOnChild;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Slot 2 holds the new value; lua_tonumber turns numeric strings into numbers and
            // yields 0 for anything else, so passing "abc" sets the strength to 0.
            objOnLua.springStrength = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            // A setter leaves nothing on the stack, hence 0 results.
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_nextPageThreshold(IntPtr L)
        {
            UICenterOnChild objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UICenterOnChild;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushnumber(L, objOnLua.nextPageThreshold);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_nextPageThreshold(IntPtr L)
        {
            UICenterOnChild objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UICenterOnChild;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Same conversion as the spring setter: a non-numeric argument becomes a threshold of
            // 0.
            objOnLua.nextPageThreshold = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Recenter(IntPtr L)
        {
            UICenterOnChild objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UICenterOnChild;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Takes no Lua arguments beyond self and returns nothing to Lua.
            objOnLua.Recenter();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int CenterOn(IntPtr L)
        {
            UICenterOnChild objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UICenterOnChild;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Transform centerTarget = null;
            // An explicit nil, or an absent second argument, passes null through to CenterOn.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                // A direct cast, so a non-Transform object here throws InvalidCastException
                // instead of being ignored.
                centerTarget = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                centerTarget = null;
            }
            objOnLua.CenterOn(centerTarget);
            return 0;
        }

        /// <summary>
        /// Aliases the dictionary owned by LuaStatic, so lookups here see every userdata it has
        /// recorded.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // The userdata address, widened to Int64, is the key into the shared objs map.
            IntPtr ud = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UICenterOnChild objOnLua = null;
            object o = null;
            // A userdata with no entry reports true, and so does an entry whose component has been
            // destroyed, through Unity equality; only a live component yields false.
            if (objs.TryGetValue(ud.ToInt64(), out o))
            {
                // A direct cast, so an entry holding some other type throws here.
                objOnLua = (UICenterOnChild)o;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)objOnLua == (UnityEngine.Object)null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // Any phase other than the three handled below does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    {
                        LuaUICenterOnChild.Register(L);
                        break;
                    }
                case LuaInitializeType.LUA_SET_MTLINK:
                    {
                        LuaUICenterOnChild.SetMtLink(L);
                        break;
                    }
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    {
                        LuaStringToTypeMapper.Instance.AddClassType(typeof(UICenterOnChild));
                        break;
                    }
            }
        }

        public static void Register(System.IntPtr L)
        {
            // The new table stays at the top of the stack; each push-then-setfield pair at index
            // -2 stores one callback under its Lua name.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_centeredObject));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_centeredObject");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_springStrength));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_springStrength");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_springStrength));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_springStrength");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_nextPageThreshold));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_nextPageThreshold");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_nextPageThreshold));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_nextPageThreshold");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(Recenter));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Recenter");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(CenterOn));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "CenterOn");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isnil));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // `unbind` maps to LuaStatic's dummyFunction for this type.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            // Receives the filled method table while it is still on top of the stack.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UICenterOnChild));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // If a class metatable exists it is pushed, and setmetatable at -2 pops it again,
            // leaving only the class table.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UICenterOnChild));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UICenterOnChild)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            // This second table carries the type name and a `__gc` hook; it is what gets published
            // below, not the class table.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UICenterOnChild");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            // After the three pushes the call receives the class table, the named table and a
            // fresh empty table, in that order, and returns nothing.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops the empty table and makes it the named table's metatable, leaving the class
            // table and named table on the stack.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is the named table, so `require("UICenterOnChild")` returns it.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UICenterOnChild");
            // The global is set only when the type mapper accepts this short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UICenterOnChild"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UICenterOnChild");
            }
            // The named table is pushed again, so RegisterUserdataMetatable receives it on top of
            // the stack.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UICenterOnChild));
            // Five values are popped: the class table, named table, package, package.loaded and
            // the copy pushed for RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
