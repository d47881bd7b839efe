/*
 * Exposes UnityEngine.Behaviour to a Lua state through native-callable functions that read and
 * write the enabled flag and report whether a wrapped object is gone. Initialize dispatches three
 * setup phases. Register builds a table of these functions and hands it to
 * LuaStatic.RegisterClassTable. SetMtLink later retrieves the class table and builds a named proxy
 * table with a garbage-collection hook. It publishes that proxy in package.loaded and, when the
 * short name is valid, as the global Behaviour.
 */
namespace LuaGenerated.LuaUnityEngine
{
    using System;
    using System.Collections.Generic;
    using LuaInterface;
    using UnityEngine;

    public class LuaBehaviour
    {
        private static LuaInterface.lua_CFunction cachedFunction1;
        private static LuaInterface.lua_CFunction cachedFunction2;
        private static LuaInterface.lua_CFunction cachedFunction3;
        private static LuaInterface.lua_CFunction cachedFunction4;
        private static LuaInterface.lua_CFunction cachedFunction5;
        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, keyed by a userdata's address
        /// as a long, which get_isnil consults.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_enabled(System.IntPtr L)
        {
            // Argument 1 is the receiver. A missing object or a destroyed Unity object compares
            // equal to null under Unity's overloaded operator, so both raise a Lua error.
            UnityEngine.Behaviour behaviour = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Behaviour;
            if ((UnityEngine.Object)behaviour == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, behaviour.enabled);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_enabled(System.IntPtr L)
        {
            UnityEngine.Behaviour behaviour = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Behaviour;
            if ((UnityEngine.Object)behaviour == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness: nil, false or an absent argument gives false,
            // and any other value, including 0, gives true.
            behaviour.enabled = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            // Zero results are returned to Lua because a setter yields nothing.
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            System.IntPtr userdata = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UnityEngine.Behaviour behaviour = null;
            object value = null;
            // An unknown userdata counts as nil. A known one is nil only when Unity reports the
            // object destroyed.
            if (objs.TryGetValue(userdata.ToInt64(), out value))
            {
                behaviour = (UnityEngine.Behaviour)value;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)behaviour == (UnityEngine.Object)null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // Each phase is requested separately. Any other initialize type does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Behaviour));
                    break;
                default:
                    break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_enabled);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_enabled");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_enabled);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_enabled");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Behaviour));
            // Pops the function table that lua_newtable pushed, leaving the stack as it was on
            // entry.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.Behaviour));

            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Behaviour)))
            {
                // Sets the metatable on the class table and pops the metatable, so the class table
                // stays on top.
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "Behaviour");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // The stack now holds the class table, then the named proxy, then this new table. Each
            // of the three pushvalue(-4) calls below copies one of them, in that order, as
            // arguments to createcstable.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // The function and its three arguments are popped, with no results kept. setmetatable
            // then makes the third table the proxy's metatable.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // With package and loaded now pushed above the proxy, index -3 refers to the proxy.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UnityEngine.Behaviour");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Behaviour"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "Behaviour");
            }

            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Behaviour));
            // Pops the class table, proxy, package, loaded and the proxy copy pushed for
            // RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
