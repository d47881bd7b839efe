using System;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
    public class LuaInput
    {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mousePosition(IntPtr L)
        {
            LuaStatic.WriteVector3ToLua(L, UnityEngine.Input.mousePosition);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_touchCount(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, UnityEngine.Input.touchCount);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetKey(IntPtr L)
        {
            UnityEngine.KeyCode key = (UnityEngine.KeyCode)LuaDLL.lua_tointeger(L, 1);
            bool o = UnityEngine.Input.GetKey(key);
            LuaDLL.lua_pushboolean(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetKeyDown(IntPtr L)
        {
            UnityEngine.KeyCode key = (UnityEngine.KeyCode)LuaDLL.lua_tointeger(L, 1);
            bool o = UnityEngine.Input.GetKeyDown(key);
            LuaDLL.lua_pushboolean(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetKeyUp(IntPtr L)
        {
            UnityEngine.KeyCode key = (UnityEngine.KeyCode)LuaDLL.lua_tointeger(L, 1);
            bool o = UnityEngine.Input.GetKeyUp(key);
            LuaDLL.lua_pushboolean(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetMouseButton(IntPtr L)
        {
            int button = LuaDLL.lua_tointeger(L, 1);
            bool o = UnityEngine.Input.GetMouseButton(button);
            LuaDLL.lua_pushboolean(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetMouseButtonDown(IntPtr L)
        {
            int button = LuaDLL.lua_tointeger(L, 1);
            bool o = UnityEngine.Input.GetMouseButtonDown(button);
            LuaDLL.lua_pushboolean(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetMouseButtonUp(IntPtr L)
        {
            int button = LuaDLL.lua_tointeger(L, 1);
            bool o = UnityEngine.Input.GetMouseButtonUp(button);
            LuaDLL.lua_pushboolean(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetTouch(IntPtr L)
        {
            int index = LuaDLL.lua_tointeger(L, 1);
            UnityEngine.Touch o = UnityEngine.Input.GetTouch(index);
            LuaStatic.AddGameObject2Lua(L, o);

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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Input));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_mousePosition);
            LuaDLL.lua_setfield(L, -2, "get_mousePosition");

            LuaDLL.lua_pushcfunction(L, get_touchCount);
            LuaDLL.lua_setfield(L, -2, "get_touchCount");

            LuaDLL.lua_pushcfunction(L, GetKey);
            LuaDLL.lua_setfield(L, -2, "GetKey");

            LuaDLL.lua_pushcfunction(L, GetKeyDown);
            LuaDLL.lua_setfield(L, -2, "GetKeyDown");

            LuaDLL.lua_pushcfunction(L, GetKeyUp);
            LuaDLL.lua_setfield(L, -2, "GetKeyUp");

            LuaDLL.lua_pushcfunction(L, GetMouseButton);
            LuaDLL.lua_setfield(L, -2, "GetMouseButton");

            LuaDLL.lua_pushcfunction(L, GetMouseButtonDown);
            LuaDLL.lua_setfield(L, -2, "GetMouseButtonDown");

            LuaDLL.lua_pushcfunction(L, GetMouseButtonUp);
            LuaDLL.lua_setfield(L, -2, "GetMouseButtonUp");

            LuaDLL.lua_pushcfunction(L, GetTouch);
            LuaDLL.lua_setfield(L, -2, "GetTouch");

            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Input));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Input));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Input)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Input");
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
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Input");


            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Input"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Input");
            }

            // Make this table the global metatable for this type
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Input));

            LuaDLL.lua_pop(L, 5);
        }
    }
}
