using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine.LuaRendering {
    public class LuaSphericalHarmonicsL2 {
        public LuaSphericalHarmonicsL2() {
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Clear(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 1);
            a.Clear();
            Funcs.ModifyValue(L, 1, a);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int AddAmbientLight(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 1);
            UnityEngine.Color b = new UnityEngine.Color();
            if (!LuaDLL.lua_isnil(L, 2)) b = (UnityEngine.Color)Funcs.GetObj(L, 2);
            else b = new UnityEngine.Color();
            a.AddAmbientLight(b);
            Funcs.ModifyValue(L, 1, a);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int AddDirectionalLight(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 1);
            UnityEngine.Vector3 b = new UnityEngine.Vector3();
            b = new UnityEngine.Vector3();
            b = LuaStatic.ReadVector3FromLua(L, 2);
            UnityEngine.Color c = new UnityEngine.Color();
            if (!LuaDLL.lua_isnil(L, 3)) c = (UnityEngine.Color)Funcs.GetObj(L, 3);
            else c = new UnityEngine.Color();
            Single d = 0;
            d = (Single)LuaDLL.lua_tonumber(L, 4);
            a.AddDirectionalLight(b, c, d);
            Funcs.ModifyValue(L, 1, a);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Evaluate(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 1);
            UnityEngine.Vector3[] d = null;
            List<UnityEngine.Vector3> e = new List<UnityEngine.Vector3>();
            int f = LuaDLL.lua_objlen(L, 2);
            for (int g = 0; g < f; g++) {
                UnityEngine.Vector3 c = new UnityEngine.Vector3();
                c = new UnityEngine.Vector3();
                LuaDLL.lua_pushinteger(L, g + 1);
                LuaDLL.lua_gettable(L, 2);
                c = LuaStatic.ReadVector3FromLua(L, -1);
                LuaDLL.lua_pop(L, 1);
                e.Add(c);
            }
            d = e.ToArray();
            UnityEngine.Color[] f0 = null;
            List<UnityEngine.Color> g0 = new List<UnityEngine.Color>();
            int h0 = LuaDLL.lua_objlen(L, 3);
            for (int i0 = 0; i0 < h0; i0++) {
                UnityEngine.Color c0 = new UnityEngine.Color();
                LuaDLL.lua_pushinteger(L, i0 + 1);
                LuaDLL.lua_gettable(L, 3);
                if (!LuaDLL.lua_isnil(L, -1)) c0 = (UnityEngine.Color)Funcs.GetObj(L, -1);
                else c0 = new UnityEngine.Color();
                LuaDLL.lua_pop(L, 1);
                g0.Add(c0);
            }
            f0 = g0.ToArray();
            a.Evaluate(d, f0);
            Funcs.ModifyValue(L, 1, a);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetHashCode(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 1);
            Int32 b = a.GetHashCode();
            LuaDLL.lua_pushinteger(L, b);
            Funcs.ModifyValue(L, 1, a);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Equals(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 1);
            Object b = null;
            if (!LuaDLL.lua_isnil(L, 2)) b = (Object)Funcs.GetObj(L, 2);
            else b = null;
            Boolean c = a.Equals(b);
            LuaDLL.lua_pushboolean(L, c);
            Funcs.ModifyValue(L, 1, a);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int __mul(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a = new UnityEngine.Rendering.SphericalHarmonicsL2();
            if (!LuaDLL.lua_isnil(L, 1)) a = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 1);
            else a = new UnityEngine.Rendering.SphericalHarmonicsL2();
            Single b = 0;
            b = (Single)LuaDLL.lua_tonumber(L, 2);
            UnityEngine.Rendering.SphericalHarmonicsL2 c = a * b;
            LuaStatic.AddGameObject2Lua(L, c);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int op_Multiply_2(IntPtr L) {
            Single a = 0;
            a = (Single)LuaDLL.lua_tonumber(L, 1);
            UnityEngine.Rendering.SphericalHarmonicsL2 b = new UnityEngine.Rendering.SphericalHarmonicsL2();
            if (!LuaDLL.lua_isnil(L, 2)) b = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 2);
            else b = new UnityEngine.Rendering.SphericalHarmonicsL2();
            UnityEngine.Rendering.SphericalHarmonicsL2 c = a * b;
            LuaStatic.AddGameObject2Lua(L, c);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int __add(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a = new UnityEngine.Rendering.SphericalHarmonicsL2();
            if (!LuaDLL.lua_isnil(L, 1)) a = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 1);
            else a = new UnityEngine.Rendering.SphericalHarmonicsL2();
            UnityEngine.Rendering.SphericalHarmonicsL2 b = new UnityEngine.Rendering.SphericalHarmonicsL2();
            if (!LuaDLL.lua_isnil(L, 2)) b = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 2);
            else b = new UnityEngine.Rendering.SphericalHarmonicsL2();
            UnityEngine.Rendering.SphericalHarmonicsL2 c = a + b;
            LuaStatic.AddGameObject2Lua(L, c);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int __eq(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a = new UnityEngine.Rendering.SphericalHarmonicsL2();
            if (!LuaDLL.lua_isnil(L, 1)) a = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 1);
            else a = new UnityEngine.Rendering.SphericalHarmonicsL2();
            UnityEngine.Rendering.SphericalHarmonicsL2 b = new UnityEngine.Rendering.SphericalHarmonicsL2();
            if (!LuaDLL.lua_isnil(L, 2)) b = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 2);
            else b = new UnityEngine.Rendering.SphericalHarmonicsL2();
            Boolean c = a == b;
            LuaDLL.lua_pushboolean(L, c);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int op_Inequality(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a = new UnityEngine.Rendering.SphericalHarmonicsL2();
            if (!LuaDLL.lua_isnil(L, 1)) a = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 1);
            else a = new UnityEngine.Rendering.SphericalHarmonicsL2();
            UnityEngine.Rendering.SphericalHarmonicsL2 b = new UnityEngine.Rendering.SphericalHarmonicsL2();
            if (!LuaDLL.lua_isnil(L, 2)) b = (UnityEngine.Rendering.SphericalHarmonicsL2)Funcs.GetObj(L, 2);
            else b = new UnityEngine.Rendering.SphericalHarmonicsL2();
            Boolean c = a != b;
            LuaDLL.lua_pushboolean(L, c);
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
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Rendering.SphericalHarmonicsL2));
                break;
            }
        }
        public static void Register(IntPtr L) {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(Clear));
            LuaDLL.lua_setfield(L, -2, "Clear");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(AddAmbientLight));
            LuaDLL.lua_setfield(L, -2, "AddAmbientLight");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(AddDirectionalLight));
            LuaDLL.lua_setfield(L, -2, "AddDirectionalLight");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(Evaluate));
            LuaDLL.lua_setfield(L, -2, "Evaluate");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetHashCode));
            LuaDLL.lua_setfield(L, -2, "GetHashCode");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(Equals));
            LuaDLL.lua_setfield(L, -2, "Equals");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(op_Multiply_2));
            LuaDLL.lua_setfield(L, -2, "op_Multiply_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(op_Inequality));
            LuaDLL.lua_setfield(L, -2, "op_Inequality");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.dummyFunction));
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(Create));
            LuaDLL.lua_setfield(L, -2, "Create");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetData));
            LuaDLL.lua_setfield(L, -2, "GetData");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetData));
            LuaDLL.lua_setfield(L, -2, "SetData");
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Rendering.SphericalHarmonicsL2));
            LuaDLL.lua_pop(L, 1);
        }
        public static void SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Rendering.SphericalHarmonicsL2));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Rendering.SphericalHarmonicsL2))) LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "SphericalHarmonicsL2");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(__mul));
            LuaDLL.lua_setfield(L, -2, "__mul");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(__add));
            LuaDLL.lua_setfield(L, -2, "__add");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(__eq));
            LuaDLL.lua_setfield(L, -2, "__eq");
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
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Rendering.SphericalHarmonicsL2");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("SphericalHarmonicsL2")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "SphericalHarmonicsL2");
            }
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Rendering.SphericalHarmonicsL2));
            LuaDLL.lua_pop(L, 5);
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Create(IntPtr L) {
            LuaStatic.AddGameObject2Lua(L, new UnityEngine.Rendering.SphericalHarmonicsL2());
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetData(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a;
            LuaStatic.CheckObj<UnityEngine.Rendering.SphericalHarmonicsL2>(L, 1, out a);
            Int32 b = LuaDLL.luaL_checkinteger(L, 2);
            Int32 b0 = LuaDLL.luaL_checkinteger(L, 3);
            Single c = a[b, b0];
            LuaDLL.lua_pushnumber(L, c);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetData(IntPtr L) {
            UnityEngine.Rendering.SphericalHarmonicsL2 a;
            LuaStatic.CheckObj<UnityEngine.Rendering.SphericalHarmonicsL2>(L, 1, out a);
            Int32 b = LuaDLL.luaL_checkinteger(L, 2);
            Int32 b0 = LuaDLL.luaL_checkinteger(L, 3);
            Single c = (Single)LuaDLL.luaL_checknumber(L, 4);
            a[b, b0] = c;
            Funcs.ModifyValue(L, 1, a);
            return 0;
        }
    }
}
