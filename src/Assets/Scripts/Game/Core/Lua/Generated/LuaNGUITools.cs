using System;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaNGUITools
    {
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int AddChild(IntPtr L)
        {
            UnityEngine.GameObject parent = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                parent = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                parent = null;
            }
            UnityEngine.GameObject prefab = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                prefab = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                prefab = null;
            }
            UnityEngine.GameObject o = NGUITools.AddChild(parent, prefab);
            if ((UnityEngine.Object)o == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetActive(IntPtr L)
        {
            UnityEngine.GameObject go = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                go = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                go = null;
            }
            bool state = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            NGUITools.SetActive(go, state);
            return 0;
        }

        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    {
                        LuaNGUITools.Register(L);
                        break;
                    }
                case LuaInitializeType.LUA_SET_MTLINK:
                    {
                        LuaNGUITools.SetMtLink(L);
                        break;
                    }
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    {
                        LuaStringToTypeMapper.Instance.AddClassType(typeof(NGUITools));
                        break;
                    }
            }
        }

        public static void Register(System.IntPtr L)
        {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(AddChild));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "AddChild");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(SetActive));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetActive");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(NGUITools));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(NGUITools));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(NGUITools)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "NGUITools");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "NGUITools");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("NGUITools"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "NGUITools");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(NGUITools));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
