using System;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaNGUITools
    {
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
