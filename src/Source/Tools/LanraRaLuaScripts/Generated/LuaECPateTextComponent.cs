/*
 * Exposes ECPateTextComponent to Lua as a table of C callbacks. The instance flag _isVisible is
 * read and written through self at stack index 1, while the static cameras, HUD root, offset and
 * scale take no self argument. Initialize dispatches by phase: Register builds the function table
 * and passes it to LuaStatic.RegisterClassTable. SetMtLink then builds a metatable holding the
 * type name and a __gc hook, and publishes it through package.loaded and, when the short name is
 * valid, as a global.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
namespace LuaGenerated {
public unsafe class LuaECPateTextComponent {
	static lua_CFunction cachedGetIsVisible;
	static lua_CFunction cachedSetIsVisible;
	static lua_CFunction cachedGetGameCamera;
	static lua_CFunction cachedSetGameCamera;
	static lua_CFunction cachedGetUiCamera;
	static lua_CFunction cachedSetUiCamera;
	static lua_CFunction cachedGetHudRoot;
	static lua_CFunction cachedSetHudRoot;
	static lua_CFunction cachedGetDelatPos;
	static lua_CFunction cachedSetDelatPos;
	static lua_CFunction cachedGetExtraScale;
	static lua_CFunction cachedSetExtraScale;
	static lua_CFunction cachedGetIsnil;
	static lua_CFunction cachedUnbind;
	static lua_CFunction cachedGc;

	/// <summary>
	/// Same dictionary instance as LuaStatic.objs, not a copy; get_isnil looks it up by userdata
	/// address.
	/// </summary>
	public static readonly Dictionary<long, object> objs = LuaStatic.objs;

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get__isVisible(IntPtr L) {
		// An object of any other type becomes null through the as cast, and that is reported as a
		// Lua error with a traceback rather than a C# exception.
		ECPateTextComponent obj = Funcs.GetObj(L, 1) as ECPateTextComponent;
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
		ECPateTextComponent obj = Funcs.GetObj(L, 1) as ECPateTextComponent;
		if (obj == null) {
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		// The value sits at index 2, after self. lua_toboolean follows Lua truth, so only nil and
		// false clear the flag, and a Lua 0 sets it to true.
		obj._isVisible = LuaDLL.lua_toboolean(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_gameCamera(IntPtr L) {
		if (ECPateTextComponent.gameCamera == null) {
			LuaStatic.AddGameObject2Lua(L, null);
		}
		else {
			LuaStatic.AddGameObject2Lua(L, ECPateTextComponent.gameCamera);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set_gameCamera(IntPtr L) {
		// The field is static, so the value is at index 1 with no self. Nil stores null, and a
		// non-nil value wrapping something that is not a Camera makes the cast throw
		// InvalidCastException.
		if (!LuaDLL.lua_isnil(L, 1)) {
			ECPateTextComponent.gameCamera = (UnityEngine.Camera)Funcs.GetObj(L, 1);
		}
		else {
			ECPateTextComponent.gameCamera = null;
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_uiCamera(IntPtr L) {
		if (ECPateTextComponent.uiCamera == null) {
			LuaStatic.AddGameObject2Lua(L, null);
		}
		else {
			LuaStatic.AddGameObject2Lua(L, ECPateTextComponent.uiCamera);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set_uiCamera(IntPtr L) {
		if (!LuaDLL.lua_isnil(L, 1)) {
			ECPateTextComponent.uiCamera = (UnityEngine.Camera)Funcs.GetObj(L, 1);
		}
		else {
			ECPateTextComponent.uiCamera = null;
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_hudRoot(IntPtr L) {
		if (ECPateTextComponent.hudRoot == null) {
			LuaStatic.AddGameObject2Lua(L, null);
		}
		else {
			LuaStatic.AddGameObject2Lua(L, ECPateTextComponent.hudRoot);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set_hudRoot(IntPtr L) {
		if (!LuaDLL.lua_isnil(L, 1)) {
			ECPateTextComponent.hudRoot = (UnityEngine.Transform)Funcs.GetObj(L, 1);
		}
		else {
			ECPateTextComponent.hudRoot = null;
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_delatPos(IntPtr L) {
		LuaStatic.WriteVector3ToLua(L, ECPateTextComponent.delatPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set_delatPos(IntPtr L) {
		UnityEngine.Vector3 v;
		v = new UnityEngine.Vector3();
		// Index 1 holds the vector because delatPos is static.
		v = LuaStatic.ReadVector3FromLua(L, 1);
		ECPateTextComponent.delatPos = v;
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_extraScale(IntPtr L) {
		LuaDLL.lua_pushnumber(L, ECPateTextComponent.extraScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set_extraScale(IntPtr L) {
		// lua_tonumber yields a double, which is narrowed to float. A value Lua can't convert
		// reads as 0, and a numeric string such as "1.5" becomes 1.5f.
		ECPateTextComponent.extraScale = (float)LuaDLL.lua_tonumber(L, 1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_isnil(IntPtr L) {
		IntPtr self = LuaDLL.lua_touserdata(L, 1);
		ECPateTextComponent obj = null;
		object obj2 = null;
        // The key is the userdata address at index 1. No entry pushes true; an entry pushes
        // whether the stored object is null, so a live binding gives false.
        if (objs.TryGetValue(self.ToInt64(), out obj2)) {
            obj = (ECPateTextComponent)obj2;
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
				LuaStringToTypeMapper.Instance.AddClassType(typeof(ECPateTextComponent));
				break;
		}
	}

	public static void Register(IntPtr L) {
		// Each pushcfunction and setfield(-2, name) pair stores a callback in the new table and
		// pops it, so the table stays at -1 throughout. unbind maps to LuaStatic.dummyFunction.
		LuaDLL.lua_newtable(L);
		LuaDLL.lua_pushcfunction(L, get__isVisible);
		LuaDLL.lua_setfield(L, -2, "get__isVisible");
		LuaDLL.lua_pushcfunction(L, set__isVisible);
		LuaDLL.lua_setfield(L, -2, "set__isVisible");
		LuaDLL.lua_pushcfunction(L, get_gameCamera);
		LuaDLL.lua_setfield(L, -2, "get_gameCamera");
		LuaDLL.lua_pushcfunction(L, set_gameCamera);
		LuaDLL.lua_setfield(L, -2, "set_gameCamera");
		LuaDLL.lua_pushcfunction(L, get_uiCamera);
		LuaDLL.lua_setfield(L, -2, "get_uiCamera");
		LuaDLL.lua_pushcfunction(L, set_uiCamera);
		LuaDLL.lua_setfield(L, -2, "set_uiCamera");
		LuaDLL.lua_pushcfunction(L, get_hudRoot);
		LuaDLL.lua_setfield(L, -2, "get_hudRoot");
		LuaDLL.lua_pushcfunction(L, set_hudRoot);
		LuaDLL.lua_setfield(L, -2, "set_hudRoot");
		LuaDLL.lua_pushcfunction(L, get_delatPos);
		LuaDLL.lua_setfield(L, -2, "get_delatPos");
		LuaDLL.lua_pushcfunction(L, set_delatPos);
		LuaDLL.lua_setfield(L, -2, "set_delatPos");
		LuaDLL.lua_pushcfunction(L, get_extraScale);
		LuaDLL.lua_setfield(L, -2, "get_extraScale");
		LuaDLL.lua_pushcfunction(L, set_extraScale);
		LuaDLL.lua_setfield(L, -2, "set_extraScale");
		LuaDLL.lua_pushcfunction(L, get_isnil);
		LuaDLL.lua_setfield(L, -2, "get_isnil");
		LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
		LuaDLL.lua_setfield(L, -2, "unbind");
		LuaStatic.RegisterClassTable(L, typeof(ECPateTextComponent));
		LuaDLL.lua_pop(L, 1);
		
	}

	public static void SetMtLink(IntPtr L) {
		LuaStatic.GetClassTable(L, typeof(ECPateTextComponent));
		// When GetClassMetatable reports true, the table it left on top becomes the class table's
		// metatable and is popped.
		if (LuaStatic.GetClassMetatable(L, typeof(ECPateTextComponent))) {
			LuaDLL.lua_setmetatable(L, -2);
		}
		LuaDLL.lua_newtable(L);
		LuaDLL.lua_pushstring(L, "ECPateTextComponent");
		LuaDLL.lua_setfield(L, -2, "name");
		LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
		LuaDLL.lua_setfield(L, -2, "__gc");
		LuaDLL.lua_newtable(L);
		// The stack is now class table C, new metatable T and empty table U. The stack grows by
		// one with each push, so each pushvalue(-4) copies the next of C, T, U, and createcstable
		// receives (C, T, U) and returns nothing.
		LuaDLL.lua_getglobal(L, "createcstable");
		LuaDLL.lua_pushvalue(L, -4);
		LuaDLL.lua_pushvalue(L, -4);
		LuaDLL.lua_pushvalue(L, -4);
		LuaDLL.lua_pcall(L, 3, 0, 0);
		// U becomes T's metatable, and the stack is back to C, T.
		LuaDLL.lua_setmetatable(L, -2);
		LuaDLL.lua_getglobal(L, "package");
		LuaDLL.lua_getfield(L, -1, "loaded");
		// Storing T in package.loaded lets require with this name return it without a loader.
		LuaDLL.lua_pushvalue(L, -3);
		LuaDLL.lua_setfield(L, -2, "ECPateTextComponent");
		if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ECPateTextComponent")) {
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setglobal(L, "ECPateTextComponent");
		}
		LuaDLL.lua_pushvalue(L, -3);
		LuaStatic.RegisterUserdataMetatable(L, typeof(ECPateTextComponent));
		// Pops C, T, package, package.loaded and the copy of T handed to
		// RegisterUserdataMetatable. This balances the stack if that call leaves its depth
		// unchanged.
		LuaDLL.lua_pop(L, 5);
	}
}
}
