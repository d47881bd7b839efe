/*
 * Exposes UIKeyBinding to Lua as static C functions. Instance accessors resolve their target from
 * stack slot 1 and raise a Lua error when it is not a UIKeyBinding. Static members read their
 * arguments from slot 1 onward. Every function returns how many values it pushed. Enum values
 * cross in both directions as plain integers. Initialize runs three phases: Register builds the
 * function table, SetMtLink builds the published module table and its metatables, and the third
 * phase records the type name. get_isnil consults the objs dictionary that LuaStatic holds.
 */
using System;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaUIKeyBinding
	{
		public LuaUIKeyBinding()
		{
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_captionText(IntPtr L)
		{
			// `as` yields null both when nothing is mapped at slot 1 and when the object is some
			// other type, so both cases take the error path.
			UIKeyBinding obj = Funcs.GetObj(L, 1) as UIKeyBinding;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				// This return only satisfies C#'s need for every path to return an int.
				return 1;
			}

			LuaDLL.lua_pushstring(L, obj.captionText);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_keyCode(IntPtr L)
		{
			UIKeyBinding obj = Funcs.GetObj(L, 1) as UIKeyBinding;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Lua receives the enum's numeric value, not its name.
			LuaDLL.lua_pushinteger(L, (int)obj.keyCode);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_keyCode(IntPtr L)
		{
			UIKeyBinding obj = Funcs.GetObj(L, 1) as UIKeyBinding;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// The cast accepts any integer, including values no KeyCode member names;
			// lua_tointeger gives 0 when slot 2 is missing or not numeric.
			obj.keyCode = (UnityEngine.KeyCode)LuaDLL.lua_tointeger(L, 2);
			// Setters push nothing, so they report zero results.
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_modifier(IntPtr L)
		{
			UIKeyBinding obj = Funcs.GetObj(L, 1) as UIKeyBinding;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushinteger(L, (int)obj.modifier);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_modifier(IntPtr L)
		{
			UIKeyBinding obj = Funcs.GetObj(L, 1) as UIKeyBinding;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			obj.modifier = (UIKeyBinding.Modifier)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_action(IntPtr L)
		{
			UIKeyBinding obj = Funcs.GetObj(L, 1) as UIKeyBinding;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushinteger(L, (int)obj.action);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_action(IntPtr L)
		{
			UIKeyBinding obj = Funcs.GetObj(L, 1) as UIKeyBinding;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			obj.action = (UIKeyBinding.Action)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int IsBound(IntPtr L)
		{
			// The default is overwritten at once; being static, IsBound has no self, so its only
			// argument sits in slot 1.
			UnityEngine.KeyCode keyCode = default(UnityEngine.KeyCode);
			keyCode = (UnityEngine.KeyCode)LuaDLL.lua_tointeger(L, 1);
			System.Boolean o = UIKeyBinding.IsBound(keyCode);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int IsModifierActive(IntPtr L)
		{
			UIKeyBinding.Modifier modifier = UIKeyBinding.Modifier.Any;
			modifier = (UIKeyBinding.Modifier)LuaDLL.lua_tointeger(L, 1);
			System.Boolean o = UIKeyBinding.IsModifierActive(modifier);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int ToString(IntPtr L)
		{
			UIKeyBinding obj = Funcs.GetObj(L, 1) as UIKeyBinding;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			System.String o = obj.ToString();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetString(IntPtr L)
		{
			UnityEngine.KeyCode keyCode = default(UnityEngine.KeyCode);
			// keyCode comes from slot 1 and modifier from slot 2; a call with one argument passes
			// modifier value 0.
			keyCode = (UnityEngine.KeyCode)LuaDLL.lua_tointeger(L, 1);
			UIKeyBinding.Modifier modifier = UIKeyBinding.Modifier.Any;
			modifier = (UIKeyBinding.Modifier)LuaDLL.lua_tointeger(L, 2);
			System.String o = UIKeyBinding.GetString(keyCode, modifier);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetActiveModifier(IntPtr L)
		{
			UIKeyBinding.Modifier o = UIKeyBinding.GetActiveModifier();
			LuaDLL.lua_pushinteger(L, (int)o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// The raw userdata address is the dictionary key; an unknown address, or a stored
			// null, both report nil as true.
			IntPtr p = LuaDLL.lua_touserdata(L, 1);
			UIKeyBinding obj = null; object o = null;

			if (objs.TryGetValue(p.ToInt64(), out o))
			{
				obj = (UIKeyBinding)o;
				LuaDLL.lua_pushboolean(L, obj == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}

			return 1;
		}


		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			// Any phase value not listed here does nothing.
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L); break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L); break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UIKeyBinding)); break;
			}
		}

		public static void Register(IntPtr L)
		{
			// After each pushcfunction the new table sits at -2, and setfield pops the function,
			// leaving the table on top for the next pair.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_captionText);
			LuaDLL.lua_setfield(L, -2, "get_captionText");
			LuaDLL.lua_pushcfunction(L, get_keyCode);
			LuaDLL.lua_setfield(L, -2, "get_keyCode");
			LuaDLL.lua_pushcfunction(L, set_keyCode);
			LuaDLL.lua_setfield(L, -2, "set_keyCode");
			LuaDLL.lua_pushcfunction(L, get_modifier);
			LuaDLL.lua_setfield(L, -2, "get_modifier");
			LuaDLL.lua_pushcfunction(L, set_modifier);
			LuaDLL.lua_setfield(L, -2, "set_modifier");
			LuaDLL.lua_pushcfunction(L, get_action);
			LuaDLL.lua_setfield(L, -2, "get_action");
			LuaDLL.lua_pushcfunction(L, set_action);
			LuaDLL.lua_setfield(L, -2, "set_action");
			LuaDLL.lua_pushcfunction(L, IsBound);
			LuaDLL.lua_setfield(L, -2, "IsBound");
			LuaDLL.lua_pushcfunction(L, IsModifierActive);
			LuaDLL.lua_setfield(L, -2, "IsModifierActive");
			LuaDLL.lua_pushcfunction(L, ToString);
			LuaDLL.lua_setfield(L, -2, "ToString");
			LuaDLL.lua_pushcfunction(L, GetString);
			LuaDLL.lua_setfield(L, -2, "GetString");
			LuaDLL.lua_pushcfunction(L, GetActiveModifier);
			LuaDLL.lua_setfield(L, -2, "GetActiveModifier");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind is mapped to LuaStatic.dummyFunction.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(UIKeyBinding));
			// Pops the function table so the stack ends as it began.
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UIKeyBinding));

			if (LuaStatic.GetClassMetatable(L, typeof(UIKeyBinding)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}

			// This new table M is the one exposed to scripts, carrying the type name and a __gc
			// handler.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIKeyBinding");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			// With stack C, M, T, f, each pushvalue(-4) copies the next lower entry: first C, then
			// M, then T. So createcstable is called as (C, M, T) and the call consumes f and all
			// three copies.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// Pops T and makes it M's metatable, leaving C, M.
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// Stack is C, M, package, loaded, so -3 is M; require("UIKeyBinding") then returns M.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIKeyBinding");

			// The bare global is set only when the short name maps to a valid type.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIKeyBinding"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIKeyBinding");
			}

			// Pushes M once more before the userdata metatable registration. The pop of 5 below
			// removes C, M, package, loaded and this copy.
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIKeyBinding));
			LuaDLL.lua_pop(L, 5);
		}

		/// <summary>
		/// Aliases LuaStatic.objs rather than keeping a separate table, so get_isnil sees the
		/// shared entries.
		/// </summary>
		public readonly static System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;
	}
}
