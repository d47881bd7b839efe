/*
 * Binds ECPateTextComponent3 to Lua. Callbacks read and write the instance flag _isVisible through
 * self at index 1 and the static cacheRoot transform with no self, and get_isnil checks the shared
 * objs map. Register and SetMtLink build the function table and the named metatable with its __gc
 * hook, using the same stack order as the ECPateTextComponent binding.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
namespace LuaGenerated {
public unsafe class LuaECPateTextComponent3 {
	static lua_CFunction cachedGetIsVisible;
	static lua_CFunction cachedSetIsVisible;
	static lua_CFunction cachedGetCacheRoot;
	static lua_CFunction cachedSetCacheRoot;
	static lua_CFunction cachedGetIsnil;
	static lua_CFunction cachedUnbind;
	static lua_CFunction cachedGc;

	public static readonly Dictionary<long, object> objs = LuaStatic.objs;

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get__isVisible(IntPtr L) {
		// The as cast turns any object that is not an ECPateTextComponent3 into null, which is
		// reported as a Lua error with a traceback.
		ECPateTextComponent3 obj = Funcs.GetObj(L, 1) as ECPateTextComponent3;
		if (obj == null) {
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		LuaDLL.lua_pushboolean(L, obj._isVisible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set__isVisible(IntPtr L) {
		ECPateTextComponent3 obj = Funcs.GetObj(L, 1) as ECPateTextComponent3;
		if (obj == null) {
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		// Index 2 is the value. Lua truth applies, so a Lua 0 sets the flag and only nil or false
		// clear it.
		obj._isVisible = LuaDLL.lua_toboolean(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_cacheRoot(IntPtr L) {
		if (ECPateTextComponent3.cacheRoot == null) {
			LuaStatic.AddGameObject2Lua(L, null);
		}
		else {
			LuaStatic.AddGameObject2Lua(L, ECPateTextComponent3.cacheRoot);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set_cacheRoot(IntPtr L) {
		// cacheRoot is static, so the argument is at index 1. Nil stores null, and a non-nil value
		// wrapping something other than a Transform makes the cast throw.
		if (!LuaDLL.lua_isnil(L, 1)) {
			ECPateTextComponent3.cacheRoot = (UnityEngine.Transform)Funcs.GetObj(L, 1);
		}
		else {
			ECPateTextComponent3.cacheRoot = null;
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_isnil(IntPtr L) {
		IntPtr self = LuaDLL.lua_touserdata(L, 1);
		ECPateTextComponent3 obj = null;
		object obj2 = null;
        // Pushes true when the userdata address at index 1 has no objs entry; otherwise pushes
        // whether the stored entry is null.
        if (objs.TryGetValue(self.ToInt64(), out obj2)) {
            obj = (ECPateTextComponent3)obj2;
			LuaDLL.lua_pushboolean(L, obj == null);
		} else {
			LuaDLL.lua_pushboolean(L, true);
		}
		return 1;
	}

	public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
		switch (initializeType) {
			case LuaInitializeType.LUA_REGISTER:
				Register(L);
				break;
			case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink(L);
				break;
			case LuaInitializeType.LUA_ADD_TYPE_NAME:
				LuaStringToTypeMapper.Instance.AddClassType(typeof(ECPateTextComponent3));
				break;
		}
	}

	public static void Register(IntPtr L) {
		// Each setfield(-2, name) stores the callback just pushed into the table below it and pops
		// it, which keeps the table at -1.
		LuaDLL.lua_newtable(L);
		LuaDLL.lua_pushcfunction(L, get__isVisible);
		LuaDLL.lua_setfield(L, -2, "get__isVisible");
		LuaDLL.lua_pushcfunction(L, set__isVisible);
		LuaDLL.lua_setfield(L, -2, "set__isVisible");
		LuaDLL.lua_pushcfunction(L, get_cacheRoot);
		LuaDLL.lua_setfield(L, -2, "get_cacheRoot");
		LuaDLL.lua_pushcfunction(L, set_cacheRoot);
		LuaDLL.lua_setfield(L, -2, "set_cacheRoot");
		LuaDLL.lua_pushcfunction(L, get_isnil);
		LuaDLL.lua_setfield(L, -2, "get_isnil");
		LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
		LuaDLL.lua_setfield(L, -2, "unbind");
		LuaStatic.RegisterClassTable(L, typeof(ECPateTextComponent3));
		LuaDLL.lua_pop(L, 1);
		
	}

	public static void SetMtLink(IntPtr L) {
		LuaStatic.GetClassTable(L, typeof(ECPateTextComponent3));
		if (LuaStatic.GetClassMetatable(L, typeof(ECPateTextComponent3))) {
			LuaDLL.lua_setmetatable(L, -2);
		}
		LuaDLL.lua_newtable(L);
		LuaDLL.lua_pushstring(L, "ECPateTextComponent3");
		LuaDLL.lua_setfield(L, -2, "name");
		LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
		LuaDLL.lua_setfield(L, -2, "__gc");
		LuaDLL.lua_newtable(L);
		LuaDLL.lua_getglobal(L, "createcstable");
		LuaDLL.lua_pushvalue(L, -4);
		LuaDLL.lua_pushvalue(L, -4);
		LuaDLL.lua_pushvalue(L, -4);
		// The three pushvalue(-4) calls copy the class table, the metatable and the empty table in
		// turn, so createcstable is called with those three and no results are kept.
		LuaDLL.lua_pcall(L, 3, 0, 0);
		LuaDLL.lua_setmetatable(L, -2);
		LuaDLL.lua_getglobal(L, "package");
		LuaDLL.lua_getfield(L, -1, "loaded");
		LuaDLL.lua_pushvalue(L, -3);
		LuaDLL.lua_setfield(L, -2, "ECPateTextComponent3");
		if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ECPateTextComponent3")) {
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setglobal(L, "ECPateTextComponent3");
		}
		LuaDLL.lua_pushvalue(L, -3);
		LuaStatic.RegisterUserdataMetatable(L, typeof(ECPateTextComponent3));
		// Pops the class table, the metatable, package, package.loaded and the metatable copy
		// handed to RegisterUserdataMetatable.
		LuaDLL.lua_pop(L, 5);
	}
}
}
