/*
 * Exposes UnityEngine.AudioListener to Lua with no property getters: only get_isnil and a no-op
 * unbind are registered. Initialize selects a setup phase. Register stores the function table as
 * the class table, and SetMtLink then builds the userdata metatable and publishes it in
 * package.loaded, and also as a global when the short name is valid.
 */
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

namespace LuaGenerated.LuaUnityEngine {
public class LuaAudioListener {
    public static readonly Dictionary<long, object> objs = LuaStatic.objs;

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int get_isnil(IntPtr L) {
        IntPtr p = LuaDLL.lua_touserdata(L, 1);
        UnityEngine.AudioListener v = null;
        object o;

        // A missing userdata counts as nil. Otherwise the AudioListener-typed == null uses Unity's
        // operator, so a destroyed listener also reads as nil.
        if (objs.TryGetValue(p.ToInt64(), out o)) {
            v = (UnityEngine.AudioListener)o;
            LuaDLL.lua_pushboolean(L, v == null);
        } else {
            LuaDLL.lua_pushboolean(L, true);
        }

        return 1;
    }

    /// <summary>
    /// The register phase must run before the metatable-link phase, because SetMtLink reads the
    /// table that Register stored.
    /// </summary>
    public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
        switch (initializeType) {
        case LuaInitializeType.LUA_REGISTER:
            Register(L);
            break;
        case LuaInitializeType.LUA_SET_MTLINK:
            SetMtLink(L);
            break;
        case LuaInitializeType.LUA_ADD_TYPE_NAME:
            LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.AudioListener));
            break;
        }
    }

    public static void Register(IntPtr L) {
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushcfunction(L, get_isnil);
        LuaDLL.lua_setfield(L, -2, "get_isnil");
        LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
        LuaDLL.lua_setfield(L, -2, "unbind");
        LuaStatic.RegisterClassTable(L, typeof(UnityEngine.AudioListener));
        // Pops the function table once it has been registered.
        LuaDLL.lua_pop(L, 1);
    }

    public static void SetMtLink(IntPtr L) {

        LuaStatic.GetClassTable(L, typeof(UnityEngine.AudioListener));
        if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.AudioListener))) {
            LuaDLL.lua_setmetatable(L, -2);
        }

        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushstring(L, "AudioListener");
        LuaDLL.lua_setfield(L, -2, "name");
        LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
        LuaDLL.lua_setfield(L, -2, "__gc");
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_getglobal(L, "createcstable");
        // The three copies of -4 pass the class table, the new table and the inner table to
        // createcstable, in that order.
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pcall(L, 3, 0, 0);
        LuaDLL.lua_setmetatable(L, -2);
        LuaDLL.lua_getglobal(L, "package");
        LuaDLL.lua_getfield(L, -1, "loaded");
        LuaDLL.lua_pushvalue(L, -3);
        LuaDLL.lua_setfield(L, -2, "UnityEngine.AudioListener");

        if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AudioListener")) {
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setglobal(L, "AudioListener");
        }

        LuaDLL.lua_pushvalue(L, -3);
        LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.AudioListener));
        // Removes the five values left on the stack: the class table, the new table, package,
        // loaded and the copy pushed for RegisterUserdataMetatable.
        LuaDLL.lua_pop(L, 5);
    }
}
}
