using System;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
    public class LuaApplication
    {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_dataPath(IntPtr L)
        {
            LuaDLL.lua_pushstring(L, UnityEngine.Application.dataPath);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_internetReachability(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, (int)UnityEngine.Application.internetReachability);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_persistentDataPath(IntPtr L)
        {
            LuaDLL.lua_pushstring(L, UnityEngine.Application.persistentDataPath);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_platform(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, (int)UnityEngine.Application.platform);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_streamingAssetsPath(IntPtr L)
        {
            LuaDLL.lua_pushstring(L, UnityEngine.Application.streamingAssetsPath);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int OpenURL(IntPtr L)
        {
            string url = LuaDLL.lua_tostring(L, 1);
            UnityEngine.Application.OpenURL(url);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Quit(IntPtr L)
        {
            UnityEngine.Application.Quit();

            return 0;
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Application));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_dataPath);
            LuaDLL.lua_setfield(L, -2, "get_dataPath");

            LuaDLL.lua_pushcfunction(L, get_internetReachability);
            LuaDLL.lua_setfield(L, -2, "get_internetReachability");

            LuaDLL.lua_pushcfunction(L, get_persistentDataPath);
            LuaDLL.lua_setfield(L, -2, "get_persistentDataPath");

            LuaDLL.lua_pushcfunction(L, get_platform);
            LuaDLL.lua_setfield(L, -2, "get_platform");

            LuaDLL.lua_pushcfunction(L, get_streamingAssetsPath);
            LuaDLL.lua_setfield(L, -2, "get_streamingAssetsPath");

            LuaDLL.lua_pushcfunction(L, OpenURL);
            LuaDLL.lua_setfield(L, -2, "OpenURL");

            LuaDLL.lua_pushcfunction(L, Quit);
            LuaDLL.lua_setfield(L, -2, "Quit");

            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Application));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Application));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Application)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Application");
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
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Application");


            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Application"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Application");
            }

            // Make this table the global metatable for this type
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Application));

            LuaDLL.lua_pop(L, 5);
        }
    }
}
