using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine {
    public class LuaWWW {
        public LuaWWW() {
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EscapeURL(IntPtr L) {
            String a = null;
            a = LuaDLL.lua_tostring(L, 1);
            String b = UnityEngine.WWW.EscapeURL(a);
            LuaDLL.lua_pushstring(L, b);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int UnEscapeURL(IntPtr L) {
            String a = null;
            a = LuaDLL.lua_tostring(L, 1);
            String b = UnityEngine.WWW.UnEscapeURL(a);
            LuaDLL.lua_pushstring(L, b);
            return 1;
        }
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
            case LuaInitializeType.LUA_REGISTER:
                Register(L);
                break;
            case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);
                break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.WWW));
                break;
            }
        }
        public static void Register(IntPtr L) {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(EscapeURL));
            LuaDLL.lua_setfield(L, -2, "EscapeURL");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(UnEscapeURL));
            LuaDLL.lua_setfield(L, -2, "UnEscapeURL");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.dummyFunction));
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.WWW));
            LuaDLL.lua_pop(L, 1);
        }
        public static void SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.WWW));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.WWW))) LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "WWW");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.GameObjectGC));
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.WWW");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("WWW")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "WWW");
            }
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.WWW));
            LuaDLL.lua_pop(L, 5);
        }
    }
}
