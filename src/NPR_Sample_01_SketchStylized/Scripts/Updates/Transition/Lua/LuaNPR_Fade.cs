/*
 * Binds NPR_Fade to Lua using the same pattern: each callback resolves the instance at stack slot
 * 1, then gets or sets the shader or fadeTime, or forwards three converted arguments to DoChange.
 * Initialize runs one setup phase per call. Register fills a table of named callbacks for
 * LuaStatic, SetMtLink builds the table published through package.loaded and possibly a global,
 * and the type-name phase records NPR_Fade with LuaStringToTypeMapper. get_isnil consults the
 * shared objs map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using UnityEngineInternal;
using Object = UnityEngine.Object;

namespace LuaGenerated {
	public class LuaNPR_Fade {
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_NPR_Fade_Shader(IntPtr L) {
			// A missing or wrongly typed receiver becomes null here and takes the traceback and
			// lua_error path.
			NPR_Fade obj = Funcs.GetObj(L, 1) as NPR_Fade;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// One value is pushed in either branch, matching the return 1.
			if (obj.NPR_Fade_Shader == null) {
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else {
				LuaStatic.AddGameObject2Lua(L, obj.NPR_Fade_Shader);
			}


			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_NPR_Fade_Shader(IntPtr L) {
			NPR_Fade obj = Funcs.GetObj(L, 1) as NPR_Fade;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// nil clears the shader; any other value is cast directly, so an object that resolves
			// to something other than a Shader throws InvalidCastException.
			if (!LuaDLL.lua_isnil(L, 2)) {
				obj.NPR_Fade_Shader = (UnityEngine.Shader)Funcs.GetObj(L, 2);
			}
			else {
				obj.NPR_Fade_Shader = null;
			}
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_fadeTime(IntPtr L) {
			NPR_Fade obj = Funcs.GetObj(L, 1) as NPR_Fade;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushnumber(L, obj.fadeTime);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_fadeTime(IntPtr L) {
			NPR_Fade obj = Funcs.GetObj(L, 1) as NPR_Fade;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// Non-numeric input becomes 0, so a fade time of "slow" stores 0f.
			obj.fadeTime = (System.Single)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int DoChange(IntPtr L) {
			NPR_Fade obj = Funcs.GetObj(L, 1) as NPR_Fade;

			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Events.UnityAction arg0 = null;

			// A nil callback is passed on as null; otherwise the object at slot 2 must resolve to
			// a UnityAction or the cast throws.
			if (!LuaDLL.lua_isnil(L, 2)) {
				arg0 = (UnityEngine.Events.UnityAction)Funcs.GetObj(L, 2);
			}
			else {
				arg0 = null;
			}
			Boolean arg1 = false;
			// lua_toboolean treats only nil and false as false, so a missing argument gives false
			// and the number 0 gives true.
			arg1 = LuaDLL.lua_toboolean(L, 3);
			Boolean arg2 = false;
			arg2 = LuaDLL.lua_toboolean(L, 4);

			obj.DoChange(arg0, arg1, arg2);

			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L) {
			IntPtr udLink = LuaDLL.lua_touserdata(L, 1);
			NPR_Fade obj = null;
			object itemValue = null;
			// Reports true when the address is absent from objs or maps to null.
			if (objs.TryGetValue(udLink.ToInt64(), out itemValue)) {
				obj = (NPR_Fade)itemValue;
				LuaDLL.lua_pushboolean(L, obj == null);
			}
			else {
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		/// <summary>
		/// Values other than the three listed phases do nothing.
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
				LuaStringToTypeMapper.Instance.AddClassType(typeof(NPR_Fade));
				break;
			}
		}

		/// <summary>
		/// The string keys set below are the names Lua code calls, so renaming one changes the
		/// script-facing API.
		/// </summary>
		public static void Register(IntPtr L) {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_NPR_Fade_Shader);
			LuaDLL.lua_setfield(L, -2, "get_NPR_Fade_Shader");
			LuaDLL.lua_pushcfunction(L, set_NPR_Fade_Shader);
			LuaDLL.lua_setfield(L, -2, "set_NPR_Fade_Shader");


			LuaDLL.lua_pushcfunction(L, get_fadeTime);
			LuaDLL.lua_setfield(L, -2, "get_fadeTime");
			LuaDLL.lua_pushcfunction(L, set_fadeTime);
			LuaDLL.lua_setfield(L, -2, "set_fadeTime");


			LuaDLL.lua_pushcfunction(L, DoChange);
			LuaDLL.lua_setfield(L, -2, "DoChange");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(NPR_Fade));
			LuaDLL.lua_pop(L, 1);

		}
		public static void SetMtLink(IntPtr L) {
			LuaStatic.GetClassTable(L, typeof(NPR_Fade));
			if (LuaStatic.GetClassMetatable(L, typeof(NPR_Fade))) {
				LuaDLL.lua_setmetatable(L, -2);
			}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "NPR_Fade");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			// The three -4 copies are the class table, the named table and the new table, passed
			// to createcstable in that order.
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);



			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "NPR_Fade");
			// package.loaded always gets the table; the global is set only when the mapper accepts
			// the short name.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("NPR_Fade")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "NPR_Fade");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(NPR_Fade));
			// Clears the five slots left by this method, assuming RegisterUserdataMetatable leaves
			// the stack unchanged.
			LuaDLL.lua_pop(L, 5);
		}
		/// <summary>
		/// Read once from LuaStatic.objs when the type initializes; only get_isnil uses it here.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
	}
}
