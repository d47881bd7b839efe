/*
 * Exposes the NPR_RadialBlur component's RadialBlurShader, SampleDist, SampleStrength and
 * downSampleCount members and its OnDisable method to Lua as C callbacks. Each callback takes the
 * target object from Lua stack slot 1, and each setter takes the new value from slot 2. Initialize
 * is driven by LuaInitializeType phases. Register must run before SetMtLink, because SetMtLink
 * fetches the class table that Register stored. SetMtLink then builds the named table that
 * package.loaded and, optionally, a global hold. The objs map shared with LuaStatic lets get_isnil
 * tell live bindings from stale ones.
 */
using System;

namespace LuaGenerated
{
	public class LuaNPR_RadialBlur
	{
		static LuaInterface.lua_CFunction d_RadialBlurShader;
		static LuaInterface.lua_CFunction s_RadialBlurShader;
		static LuaInterface.lua_CFunction d_SampleDist;
		static LuaInterface.lua_CFunction s_SampleDist;
		static LuaInterface.lua_CFunction d_SampleStrength;
		static LuaInterface.lua_CFunction s_SampleStrength;
		static LuaInterface.lua_CFunction d_downSampleCount;
		static LuaInterface.lua_CFunction s_downSampleCount;
		static LuaInterface.lua_CFunction m_OnDisable;
		static LuaInterface.lua_CFunction _m_get_isnil;
		static LuaInterface.lua_CFunction _m_unbind;
		static LuaInterface.lua_CFunction _m_gc;

		public LuaNPR_RadialBlur ()
		{

		}

		/// <summary>
		/// Returns one value to Lua: whatever AddGameObject2Lua pushes for the shader reference,
		/// including when that reference is null.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_RadialBlurShader(IntPtr L)
		{
			NPR_RadialBlur obj = LuaInterface.Funcs.GetObj(L, 1) as NPR_RadialBlur;

			// A missing or wrong-typed self argument fails the "as" cast and becomes a Lua error
			// with a traceback. lua_error raises that error, so the return after it is normally
			// not reached.
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	
			if (obj.RadialBlurShader == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.RadialBlurShader);
			}
			return 1;
		}

		/// <summary>
		/// Takes self at stack slot 1 and the value at slot 2, and returns 0 values; a nil argument
		/// clears the field.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_RadialBlurShader(IntPtr L)
		{
			NPR_RadialBlur obj = LuaInterface.Funcs.GetObj(L, 1) as NPR_RadialBlur;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				// A non-nil value that is not a Shader makes this direct cast throw rather than
				// being ignored.
				obj.RadialBlurShader = (UnityEngine.Shader)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.RadialBlurShader = null;
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_SampleDist(IntPtr L)
		{
			NPR_RadialBlur obj = LuaInterface.Funcs.GetObj(L, 1) as NPR_RadialBlur;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	
			// The float field is widened to a Lua number, so Lua sees the same value.
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.SampleDist);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_SampleDist(IntPtr L)
		{
			NPR_RadialBlur obj = LuaInterface.Funcs.GetObj(L, 1) as NPR_RadialBlur;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// lua_tonumber yields 0 for a non-numeric argument, so such a call sets SampleDist to
			// 0 rather than failing.
			obj.SampleDist = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_SampleStrength(IntPtr L)
		{
			NPR_RadialBlur obj = LuaInterface.Funcs.GetObj(L, 1) as NPR_RadialBlur;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.SampleStrength);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_SampleStrength(IntPtr L)
		{
			NPR_RadialBlur obj = LuaInterface.Funcs.GetObj(L, 1) as NPR_RadialBlur;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			obj.SampleStrength = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_downSampleCount(IntPtr L)
		{
			NPR_RadialBlur obj = LuaInterface.Funcs.GetObj(L, 1) as NPR_RadialBlur;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	
			// The (int) cast keeps the integer push consistent with the int assignment in the
			// setter below.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.downSampleCount);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_downSampleCount(IntPtr L)
		{
			NPR_RadialBlur obj = LuaInterface.Funcs.GetObj(L, 1) as NPR_RadialBlur;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// lua_tointeger returns 0 when slot 2 is not convertible, for example a string, so
			// downSampleCount becomes 0.
			obj.downSampleCount = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		/// <summary>
		/// Lets Lua call the component's OnDisable directly; it pushes no results.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int OnDisable(IntPtr L)
		{
			NPR_RadialBlur obj = LuaInterface.Funcs.GetObj(L, 1) as NPR_RadialBlur;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			obj.OnDisable();
			return 0;
		}

		/// <summary>
		/// Aliases LuaStatic.objs, which is keyed by userdata address. Every binding class that
		/// references it therefore reads the same map.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr ptr_self = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			NPR_RadialBlur obj = null;
			object out_obj;
			// Reports nil (true) when the userdata address has no entry in the map, or when the
			// mapped object compares equal to null.
			if (objs.TryGetValue(ptr_self.ToInt64(), out out_obj))
			{
				obj = (NPR_RadialBlur)out_obj;
				LuaInterface.LuaDLL.lua_pushboolean(L, obj == null);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}

			return 1;
		}

		/// <summary>
		/// Each phase value runs one setup step; any other value does nothing.
		/// </summary>
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(NPR_RadialBlur));
					break;
			}
		}

		/// <summary>
		/// Builds the method table in a fixed order: each pushcfunction/setfield pair stores one
		/// callback under its name in the table at -2, then pops the function.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaInterface.LuaDLL.lua_newtable(L);

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_RadialBlurShader);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_RadialBlurShader");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_RadialBlurShader);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_RadialBlurShader");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_SampleDist);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_SampleDist");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_SampleDist);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_SampleDist");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_SampleStrength);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_SampleStrength");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_SampleStrength);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_SampleStrength");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_downSampleCount);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_downSampleCount");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_downSampleCount);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_downSampleCount");

			LuaInterface.LuaDLL.lua_pushcfunction(L, OnDisable);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "OnDisable");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");

			// "unbind" is bound to LuaStatic.dummyFunction, not to a method of this class.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(NPR_RadialBlur));
			// Pops the method table, which assumes RegisterClassTable leaves it on the stack.
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}

		/// <summary>
		/// Leaves the stack as it found it, provided each LuaStatic call balances its own pushes;
		/// the final pop of five relies on that.
		/// </summary>
		public static void SetMtLink(IntPtr L)
		{
			LuaInterface.LuaStatic.GetClassTable(L, typeof(NPR_RadialBlur));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(NPR_RadialBlur)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}

			// Named table for the type, whose __gc slot is set to LuaStatic.GameObjectGC.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "NPR_RadialBlur");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");

			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			// With the stack holding class table, named table, empty table and createcstable, each
			// pushvalue(-4) copies the next of those three tables. createcstable therefore
			// receives them in that order.
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// After pcall removes the function and its arguments, this pops the empty table and
			// makes it the named table's metatable.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);

			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			// pushvalue(-3) reaches past package and loaded to the named table, so
			// require("NPR_RadialBlur") returns it.
			LuaInterface.LuaDLL.lua_setfield(L, -2, "NPR_RadialBlur");

			// The global is set only when the mapper accepts the short name; otherwise Lua code
			// must reach the type through package.loaded.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("NPR_RadialBlur"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "NPR_RadialBlur");
			}

			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(NPR_RadialBlur));
			// Clears the class table, named table, package, loaded and the copy handed to
			// RegisterUserdataMetatable.
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
