using System;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
    public class LuaRenderSettings
    {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_fogColor(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua(L, UnityEngine.RenderSettings.fogColor);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_fogColor(IntPtr L)
        {
            if (!LuaDLL.lua_isnil(L, 1))
            {
                UnityEngine.RenderSettings.fogColor = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                UnityEngine.RenderSettings.fogColor = default(UnityEngine.Color);
            }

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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.RenderSettings));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_fogColor);
            LuaDLL.lua_setfield(L, -2, "get_fogColor");

            LuaDLL.lua_pushcfunction(L, set_fogColor);
            LuaDLL.lua_setfield(L, -2, "set_fogColor");

            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.RenderSettings));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.RenderSettings));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.RenderSettings)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "RenderSettings");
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
            LuaDLL.lua_setfield(L, -2, "UnityEngine.RenderSettings");


            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("RenderSettings"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "RenderSettings");
            }

            // Make this table the global metatable for this type
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.RenderSettings));

            LuaDLL.lua_pop(L, 5);
        }
    }
}
