using System;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
    public class LuaTime
    {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_deltaTime(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, UnityEngine.Time.deltaTime);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_frameCount(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, UnityEngine.Time.frameCount);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_realtimeSinceStartup(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, UnityEngine.Time.realtimeSinceStartup);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_time(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, UnityEngine.Time.time);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_timeScale(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, UnityEngine.Time.timeScale);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_timeScale(IntPtr L)
        {
            UnityEngine.Time.timeScale = (float)LuaDLL.lua_tonumber(L, 1);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_unscaledDeltaTime(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, UnityEngine.Time.unscaledDeltaTime);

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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Time));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_deltaTime);
            LuaDLL.lua_setfield(L, -2, "get_deltaTime");

            LuaDLL.lua_pushcfunction(L, get_frameCount);
            LuaDLL.lua_setfield(L, -2, "get_frameCount");

            LuaDLL.lua_pushcfunction(L, get_realtimeSinceStartup);
            LuaDLL.lua_setfield(L, -2, "get_realtimeSinceStartup");

            LuaDLL.lua_pushcfunction(L, get_time);
            LuaDLL.lua_setfield(L, -2, "get_time");

            LuaDLL.lua_pushcfunction(L, get_timeScale);
            LuaDLL.lua_setfield(L, -2, "get_timeScale");

            LuaDLL.lua_pushcfunction(L, set_timeScale);
            LuaDLL.lua_setfield(L, -2, "set_timeScale");

            LuaDLL.lua_pushcfunction(L, get_unscaledDeltaTime);
            LuaDLL.lua_setfield(L, -2, "get_unscaledDeltaTime");

            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Time));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Time));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Time)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Time");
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
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Time");


            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Time"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Time");
            }

            // Make this table the global metatable for this type
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Time));

            LuaDLL.lua_pop(L, 5);
        }
    }
}
