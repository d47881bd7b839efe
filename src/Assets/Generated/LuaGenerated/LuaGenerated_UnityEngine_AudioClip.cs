/*
 * Exposes UnityEngine.AudioClip to Lua. Five getters each read one property of the clip passed as
 * the first Lua argument and push it as a single result. get_isnil reports whether a userdata
 * still maps to a live clip. Initialize runs one of three setup phases. Register builds the
 * function table, and SetMtLink then links that class table and a new userdata metatable into the
 * Lua state, package.loaded and possibly a global.
 */
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

namespace LuaGenerated.LuaUnityEngine {
public class LuaAudioClip {
    /// <summary>
    /// This is the same dictionary instance as LuaStatic.objs, not a copy, so entries added
    /// elsewhere are seen here. Keys are userdata addresses stored as 64-bit values.
    /// </summary>
    public static readonly Dictionary<long, object> objs = LuaStatic.objs;

    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int get_channels(IntPtr L) {
        // The as-cast yields null both when no object is found and when the object is not an
        // AudioClip, so either case takes the error path below.
        UnityEngine.AudioClip v = Funcs.GetObj(L, 1) as UnityEngine.AudioClip;

        if (v == null) {
            LuaStatic.traceback(L, "nullobj call");
            // Raises a Lua error after the traceback. The return below only supplies the result
            // count the signature requires.
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushinteger(L, v.channels);
        return 1;
    }



    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int get_frequency(IntPtr L) {
        UnityEngine.AudioClip v = Funcs.GetObj(L, 1) as UnityEngine.AudioClip;

        if (v == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushinteger(L, v.frequency);
        return 1;
    }



    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int get_isReadyToPlay(IntPtr L) {
        UnityEngine.AudioClip v = Funcs.GetObj(L, 1) as UnityEngine.AudioClip;

        if (v == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushboolean(L, v.isReadyToPlay);
        return 1;
    }



    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int get_length(IntPtr L) {
        UnityEngine.AudioClip v = Funcs.GetObj(L, 1) as UnityEngine.AudioClip;

        if (v == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        // length is a float, so it is pushed as a Lua number, while the other getters push
        // integers or a boolean.
        LuaDLL.lua_pushnumber(L, v.length);
        return 1;
    }



    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int get_samples(IntPtr L) {
        UnityEngine.AudioClip v = Funcs.GetObj(L, 1) as UnityEngine.AudioClip;

        if (v == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushinteger(L, v.samples);
        return 1;
    }



    [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
    public static int get_isnil(IntPtr L) {
        IntPtr p = LuaDLL.lua_touserdata(L, 1);
        UnityEngine.AudioClip v = null;
        object o;

        // A userdata absent from objs counts as nil. A found entry is compared with == while typed
        // as AudioClip, which uses Unity's overloaded operator, so a destroyed clip also reports
        // nil.
        if (objs.TryGetValue(p.ToInt64(), out o)) {
            v = (UnityEngine.AudioClip)o;
            LuaDLL.lua_pushboolean(L, v == null);
        } else {
            LuaDLL.lua_pushboolean(L, true);
        }

        return 1;
    }

    /// <summary>
    /// The caller selects which setup phase runs. SetMtLink expects the class table that Register
    /// stored, so the register phase must run first.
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
            LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.AudioClip));
            break;
        }
    }

    public static void Register(IntPtr L) {
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushcfunction(L, get_channels);
        LuaDLL.lua_setfield(L, -2, "get_channels");
        LuaDLL.lua_pushcfunction(L, get_frequency);
        LuaDLL.lua_setfield(L, -2, "get_frequency");
        LuaDLL.lua_pushcfunction(L, get_isReadyToPlay);
        LuaDLL.lua_setfield(L, -2, "get_isReadyToPlay");
        LuaDLL.lua_pushcfunction(L, get_length);
        LuaDLL.lua_setfield(L, -2, "get_length");
        LuaDLL.lua_pushcfunction(L, get_samples);
        LuaDLL.lua_setfield(L, -2, "get_samples");
        LuaDLL.lua_pushcfunction(L, get_isnil);
        LuaDLL.lua_setfield(L, -2, "get_isnil");
        // unbind is mapped to a no-op function.
        LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
        LuaDLL.lua_setfield(L, -2, "unbind");
        LuaStatic.RegisterClassTable(L, typeof(UnityEngine.AudioClip));
        // Pops the function table, returning the stack to its state on entry.
        LuaDLL.lua_pop(L, 1);
    }

    public static void SetMtLink(IntPtr L) {

        // If a class metatable is found, it is pushed and attached to the class table at -2. The
        // class table stays beneath everything this method pushes next.
        LuaStatic.GetClassTable(L, typeof(UnityEngine.AudioClip));
        if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.AudioClip))) {
            LuaDLL.lua_setmetatable(L, -2);
        }

        // This new table gets the type name and the __gc handler, and it is later handed to
        // RegisterUserdataMetatable.
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushstring(L, "AudioClip");
        LuaDLL.lua_setfield(L, -2, "name");
        LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
        LuaDLL.lua_setfield(L, -2, "__gc");
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_getglobal(L, "createcstable");
        // With the stack ending [class table, new table, inner table, createcstable], each push of
        // -4 copies the next of those three tables. createcstable therefore receives (class table,
        // new table, inner table) in that order, and pcall keeps no results.
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pcall(L, 3, 0, 0);
        // Makes the inner table the metatable of the new table.
        LuaDLL.lua_setmetatable(L, -2);
        LuaDLL.lua_getglobal(L, "package");
        LuaDLL.lua_getfield(L, -1, "loaded");
        // Copies the new table, which sits at -3 below package and loaded, into package.loaded
        // under the full type name, so require returns it.
        LuaDLL.lua_pushvalue(L, -3);
        LuaDLL.lua_setfield(L, -2, "UnityEngine.AudioClip");

        if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AudioClip")) {
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setglobal(L, "AudioClip");
        }

        // Pushes the new table again for RegisterUserdataMetatable.
        LuaDLL.lua_pushvalue(L, -3);
        LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.AudioClip));
        // Pops the class table, the new table, package, loaded and the extra copy.
        LuaDLL.lua_pop(L, 5);
    }
}
}
