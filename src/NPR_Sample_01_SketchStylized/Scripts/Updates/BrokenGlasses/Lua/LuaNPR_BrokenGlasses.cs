/*
 * Binds the NPR_BrokenGlasses component to Lua. Each static callback takes the instance from stack
 * slot 1 and then reads or writes one member (shader, amount, texture array, luminance, filter) or
 * calls OnDisable, pushing any result back onto the Lua stack. Initialize runs one setup phase per
 * call. Register builds a table of the callbacks keyed by name and hands it to LuaStatic.
 * SetMtLink builds the named table that scripts reach through package.loaded and possibly a
 * global, and the type-name phase records the type with LuaStringToTypeMapper. get_isnil works
 * from the shared objs map, keyed by userdata address, instead of Funcs.GetObj.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using UnityEngineInternal;
using Object = UnityEngine.Object;

namespace LuaGenerated {
	public class LuaNPR_BrokenGlasses {
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_BrokenScreenShader(IntPtr L) {
			// Slot 1 holds the receiver; the `as` cast yields null both for a missing object and
			// for one of another type, so both take the error path.
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;

			if (obj == null) {
				// Reports the failed lookup with a traceback and raises a Lua error instead of
				// dereferencing a null instance.
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Either branch pushes exactly one value, which matches the return 1 that tells Lua
			// how many results the getter produced.
			if (obj.BrokenScreenShader == null) {
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else {
				LuaStatic.AddGameObject2Lua(L, obj.BrokenScreenShader);
			}


			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_BrokenScreenShader(IntPtr L) {
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// An explicit nil clears the field; any other value goes through Funcs.GetObj and a
			// direct cast, so a value that resolves to a non-Shader object throws
			// InvalidCastException.
			if (!LuaDLL.lua_isnil(L, 2)) {
				obj.BrokenScreenShader = (UnityEngine.Shader)Funcs.GetObj(L, 2);
			}
			else {
				obj.BrokenScreenShader = null;
			}
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_BrokenAmout(IntPtr L) {
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// The float is widened to a Lua number, so 0.3f reads back as 0.30000001192092896.
			LuaDLL.lua_pushnumber(L, obj.BrokenAmout);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_BrokenAmout(IntPtr L) {
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// lua_tonumber yields 0 for anything that is not a number or numeric string, so 0.75
			// stores 0.75f while "x" stores 0.
			obj.BrokenAmout = (System.Single)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_BrokenMap(IntPtr L) {
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;
						if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// returnIndex supplies 1-based keys, so a three-texture array becomes a table with
			// keys 1, 2 and 3; an empty array yields an empty table.
			Int32 returnIndex = 0;
			LuaDLL.lua_newtable(L);
			UnityEngine.Texture2D[] values = (UnityEngine.Texture2D[])obj.BrokenMap;
			for (int i = 0; i < values.Length; ++i) {
				if (values[i] == null) {
					LuaStatic.AddGameObject2Lua(L, null);
				}
				else {
					LuaStatic.AddGameObject2Lua(L, values[i]);
				}
				returnIndex = returnIndex + 1;
				// The stack goes from table, value to table, key, value after lua_insert(-2), the
				// layout lua_settable(-3) needs; settable pops both and leaves the table on top as
				// the single result.
				LuaDLL.lua_pushnumber(L, returnIndex);
				LuaDLL.lua_insert(L, -2);
				LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_BrokenMap(IntPtr L) {
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			List<UnityEngine.Texture2D> charsLua = new List<UnityEngine.Texture2D>();
			// The new array is sized to the Lua sequence length at slot 2, so {a, b} gives two
			// elements and an empty table gives an empty array.
			int objLength = LuaDLL.lua_objlen(L, 2);
			for (int i = 0; i < objLength; i++) {
				UnityEngine.Texture2D item = null;
				// Lua sequences start at 1; lua_gettable replaces this key with t[i+1].
				LuaDLL.lua_pushinteger(L, i + 1);
				LuaDLL.lua_gettable(L, 2);
				if (!LuaDLL.lua_isnil(L, -1)) {
					item = (UnityEngine.Texture2D)Funcs.GetObj(L, -1);
				}
				else {
					item = null;
				}
				// Popping the fetched element keeps the stack height constant across iterations.
				LuaDLL.lua_pop(L, 1);
				charsLua.Add(item);
			}
			// The whole array is replaced, so this setter cannot change a single element.
			obj.BrokenMap = (UnityEngine.Texture2D[])(charsLua.ToArray());
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_BrokenLuminance(IntPtr L) {
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushnumber(L, obj.BrokenLuminance);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_BrokenLuminance(IntPtr L) {
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.BrokenLuminance = (System.Single)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_BrokenTextureFilter(IntPtr L) {
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushnumber(L, obj.BrokenTextureFilter);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_BrokenTextureFilter(IntPtr L) {
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.BrokenTextureFilter = (System.Single)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int OnDisable(IntPtr L) {
			NPR_BrokenGlasses obj = Funcs.GetObj(L, 1) as NPR_BrokenGlasses;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// Calls the instance's OnDisable with no arguments and pushes nothing back.
			obj.OnDisable();
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L) {
			IntPtr udLink = LuaDLL.lua_touserdata(L, 1);
			NPR_BrokenGlasses obj = null;
			object itemValue = null;
			// Reports true both when the address has no entry and when the stored entry is null.
			if (objs.TryGetValue(udLink.ToInt64(), out itemValue)) {
				obj = (NPR_BrokenGlasses)itemValue;
				LuaDLL.lua_pushboolean(L, obj == null);
			}
			else {
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		/// <summary>
		/// Any value other than the three listed cases falls through without effect.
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
				LuaStringToTypeMapper.Instance.AddClassType(typeof(NPR_BrokenGlasses));
				break;
			}
		}

		public static void Register(IntPtr L) {
			// Each lua_setfield(-2) pops the pushed function into the new table, keeping the table
			// on top; these string keys are the names Lua code looks up.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_BrokenScreenShader);
			LuaDLL.lua_setfield(L, -2, "get_BrokenScreenShader");
			LuaDLL.lua_pushcfunction(L, set_BrokenScreenShader);
			LuaDLL.lua_setfield(L, -2, "set_BrokenScreenShader");


			LuaDLL.lua_pushcfunction(L, get_BrokenAmout);
			LuaDLL.lua_setfield(L, -2, "get_BrokenAmout");
			LuaDLL.lua_pushcfunction(L, set_BrokenAmout);
			LuaDLL.lua_setfield(L, -2, "set_BrokenAmout");


			LuaDLL.lua_pushcfunction(L, get_BrokenMap);
			LuaDLL.lua_setfield(L, -2, "get_BrokenMap");
			LuaDLL.lua_pushcfunction(L, set_BrokenMap);
			LuaDLL.lua_setfield(L, -2, "set_BrokenMap");


			LuaDLL.lua_pushcfunction(L, get_BrokenLuminance);
			LuaDLL.lua_setfield(L, -2, "get_BrokenLuminance");
			LuaDLL.lua_pushcfunction(L, set_BrokenLuminance);
			LuaDLL.lua_setfield(L, -2, "set_BrokenLuminance");


			LuaDLL.lua_pushcfunction(L, get_BrokenTextureFilter);
			LuaDLL.lua_setfield(L, -2, "get_BrokenTextureFilter");
			LuaDLL.lua_pushcfunction(L, set_BrokenTextureFilter);
			LuaDLL.lua_setfield(L, -2, "set_BrokenTextureFilter");



			LuaDLL.lua_pushcfunction(L, OnDisable);
			LuaDLL.lua_setfield(L, -2, "OnDisable");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(NPR_BrokenGlasses));
			// Removes the function table, restoring the entry stack height provided
			// RegisterClassTable leaves the stack unchanged.
			LuaDLL.lua_pop(L, 1);

		}
		public static void SetMtLink(IntPtr L) {
			LuaStatic.GetClassTable(L, typeof(NPR_BrokenGlasses));
			if (LuaStatic.GetClassMetatable(L, typeof(NPR_BrokenGlasses))) {
				LuaDLL.lua_setmetatable(L, -2);
			}
			// Stack is the class table C; this table M gets a name and LuaStatic.GameObjectGC as
			// __gc, and is the table published below.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "NPR_BrokenGlasses");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			// Each push shifts earlier slots down, so the three copies at -4 are C, M and N in
			// turn; pcall runs createcstable(C, M, N) with no results, then N becomes M's
			// metatable.
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);



			// M is always stored in package.loaded under the type name, which is what require
			// returns; it becomes a global only when the mapper accepts the short name.
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "NPR_BrokenGlasses");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("NPR_BrokenGlasses")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "NPR_BrokenGlasses");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(NPR_BrokenGlasses));
			// Pop 5 matches C, M, package, package.loaded and the last copy of M as left on the
			// stack; any push added above changes this count.
			LuaDLL.lua_pop(L, 5);
		}
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
	}
}
