/*
 * Binds AnimatedColor's color property to Lua as get_color and set_color, and adds get_isnil,
 * which reports whether a userdata still maps to a live AnimatedColor. The accessors resolve
 * argument 1 through Funcs.GetObj, while get_isnil looks the userdata address up directly in the
 * shared objs dictionary. Initialize dispatches the register, metatable-link and type-name phases;
 * Register fills the class table and SetMtLink attaches its metatable.
 */
namespace LuaGenerated {
	using System;
	using System.Collections.Generic;
	using LuaInterface;

	public class LuaAnimatedColor {
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_color(IntPtr L) {
			AnimatedColor obj = Funcs.GetObj(L, 1) as AnimatedColor;
			// If argument 1 is nil, missing or not an AnimatedColor, the as-cast yields null,
			// which is reported with a traceback and raised as a Lua error.
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaStatic.AddGameObject2Lua(L, obj.color);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_color(IntPtr L) {
			AnimatedColor obj = Funcs.GetObj(L, 1) as AnimatedColor;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Nil assigns default(Color), with all four channels 0. Otherwise the value from
			// Funcs.GetObj is unboxed, so it must be a boxed Color.
			if (!LuaDLL.lua_isnil(L, 2)) {
				obj.color = (UnityEngine.Color)Funcs.GetObj(L, 2);
			}
			else {
				obj.color = default(UnityEngine.Color);
			}

			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L) {
			IntPtr enum_Key = LuaDLL.lua_touserdata(L, 1);
			AnimatedColor obj = null;
			object temp;
			// objs is keyed by the userdata address as an Int64. An address that is absent, or one
			// mapped to null, pushes true in both cases, so this check does not go through the
			// nullobj error path the accessors use.
			if (objs.TryGetValue(enum_Key.ToInt64(), out temp)) {
				obj = (AnimatedColor)temp;
				LuaDLL.lua_pushboolean(L, obj == null);
			}
			else {
				LuaDLL.lua_pushboolean(L, true);
			}

			return 1;
		}
		/// <summary>
		/// This is the same dictionary instance as LuaStatic.objs, which the other binding classes
		/// here also refer to.
		/// </summary>
		public readonly static Dictionary<long, object> objs = LuaStatic.objs;

		public static void Initialize(IntPtr L, LuaInitializeType initializeType) {

			switch (initializeType) {
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(AnimatedColor));
					break;
			}
		}

		public static void Register(IntPtr L) {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_color);
			LuaDLL.lua_setfield(L, -2, "get_color");
			LuaDLL.lua_pushcfunction(L, set_color);
			LuaDLL.lua_setfield(L, -2, "set_color");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			
			LuaStatic.RegisterClassTable(L, typeof(AnimatedColor));
			LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(IntPtr L) {
			LuaStatic.GetClassTable(L, typeof(AnimatedColor));
			if (LuaStatic.GetClassMetatable(L, typeof(AnimatedColor)))
				LuaDLL.lua_setmetatable(L, -2);

			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "AnimatedColor");
			LuaDLL.lua_setfield(L, -2, "name");

			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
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
			LuaDLL.lua_setfield(L, -2, "AnimatedColor");

			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AnimatedColor")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "AnimatedColor");
			}

			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(AnimatedColor));
			LuaDLL.lua_pop(L, 5);
		}
	}
}
