using System;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
    public class LuaScreen
    {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_height(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, UnityEngine.Screen.height);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_sleepTimeout(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, UnityEngine.Screen.sleepTimeout);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_sleepTimeout(IntPtr L)
        {
            UnityEngine.Screen.sleepTimeout = LuaDLL.lua_tointeger(L, 1);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_width(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, UnityEngine.Screen.width);

            return 1;
        }

        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;

        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Screen));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_height);
            LuaDLL.lua_setfield(L, -2, "get_height");

            LuaDLL.lua_pushcfunction(L, get_sleepTimeout);
            LuaDLL.lua_setfield(L, -2, "get_sleepTimeout");

            LuaDLL.lua_pushcfunction(L, set_sleepTimeout);
            LuaDLL.lua_setfield(L, -2, "set_sleepTimeout");

            LuaDLL.lua_pushcfunction(L, get_width);
            LuaDLL.lua_setfield(L, -2, "get_width");

            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Screen));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Screen));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Screen)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Screen");
            LuaDLL.lua_setfield(L, -2, "name");

            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            LuaDLL.lua_newtable(L);


            // create the cs table
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);


            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Screen");


            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Screen"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Screen");
            }

            // Make this table the global metatable for this type
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Screen));

            LuaDLL.lua_pop(L, 5);
        }
    }
}
