/*
 * Exposes the UnityEngine.AnimatorClipInfo struct to Lua through two read-only getters. Each
 * getter reads the struct from stack slot 1 and pushes one result. Initialize is called once per
 * setup phase. The register phase builds the class table of getters. The link phase builds a named
 * type table whose metatable is filled by createcstable, then publishes it in package.loaded and,
 * when the short name is valid, as a global. The type-name phase records the type with the string
 * mapper.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine {
	public class LuaAnimatorClipInfo {
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;

		private static lua_CFunction getClipFunction = null;
		private static lua_CFunction getWeightFunction = null;
		private static lua_CFunction unbindFunction = null;
		private static lua_CFunction gcFunction = null;

		public LuaAnimatorClipInfo() {
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_clip(IntPtr L) {
			UnityEngine.AnimatorClipInfo info = (UnityEngine.AnimatorClipInfo)Funcs.GetObj(L, 1);
			// Casting to UnityEngine.Object uses Unity's overloaded equality, so a destroyed clip
			// also takes the null branch instead of handing Lua a dead reference.
			if ((UnityEngine.Object)info.clip == (UnityEngine.Object)null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, info.clip);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_weight(IntPtr L) {
			UnityEngine.AnimatorClipInfo info = (UnityEngine.AnimatorClipInfo)Funcs.GetObj(L, 1);
			LuaInterface.LuaDLL.lua_pushnumber(L, info.weight);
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
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.AnimatorClipInfo));
					break;
			}
		}

		public static void Register(IntPtr L) {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_clip);
			LuaDLL.lua_setfield(L, -2, "get_clip");
			LuaDLL.lua_pushcfunction(L, get_weight);
			LuaDLL.lua_setfield(L, -2, "get_weight");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(UnityEngine.AnimatorClipInfo));
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L) {
			LuaStatic.GetClassTable(L, typeof(UnityEngine.AnimatorClipInfo));
			if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.AnimatorClipInfo))) {
				LuaDLL.lua_setmetatable(L, -2);
			}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "AnimatorClipInfo");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			// The stack now holds the class table, the new type table and this new table;
			// createcstable gets copies of all three, and the pcall leaves the originals in place.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// The last new table becomes the metatable of the type table, leaving the class table
			// and type table on the stack.
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UnityEngine.AnimatorClipInfo");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AnimatorClipInfo")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "AnimatorClipInfo");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.AnimatorClipInfo));
			LuaDLL.lua_pop(L, 5);
		}
	}
}
