/*
 * Exposes the PropertyBinding component to Lua: its source and target references, its direction
 * and update enums, its editMode flag, and UpdateTarget. Every callback reads self from Lua stack
 * slot 1, and every setter reads the new value from slot 2. Initialize runs one setup phase per
 * call, with Register needed before SetMtLink. SetMtLink looks up the class table that Register
 * stored. It then publishes a named table through package.loaded and, when the type mapper allows
 * the short name, a global. get_isnil consults the objs map shared through LuaStatic to report
 * bindings whose object is gone.
 */
using System;

namespace LuaGenerated
{
	public class LuaPropertyBinding
	{
		static LuaInterface.lua_CFunction d_source;
		static LuaInterface.lua_CFunction s_source;
		static LuaInterface.lua_CFunction d_target;
		static LuaInterface.lua_CFunction s_target;
		static LuaInterface.lua_CFunction d_direction;
		static LuaInterface.lua_CFunction s_direction;
		static LuaInterface.lua_CFunction d_update;
		static LuaInterface.lua_CFunction s_update;
		static LuaInterface.lua_CFunction d_editMode;
		static LuaInterface.lua_CFunction s_editMode;
		static LuaInterface.lua_CFunction m_UpdateTarget;
		static LuaInterface.lua_CFunction _m_get_isnil;
		static LuaInterface.lua_CFunction _m_unbind;
		static LuaInterface.lua_CFunction _m_gc;

		public LuaPropertyBinding ()
		{

		}

		/// <summary>
		/// Pushes exactly one value, which AddGameObject2Lua builds from the source reference; the
		/// null case is passed through as null.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_source(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;

			// A self argument that is nil or not a PropertyBinding turns into a Lua error carrying
			// the "nullobj call" traceback.
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	
			if (obj.source == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.source);
			}
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_source(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// A nil at slot 2 clears source; any other value is cast straight to
			// PropertyReference, so a value of another type throws.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				obj.source = (PropertyReference)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.source = null;
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_target(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	
			// Same push path as get_source, applied to the target reference.
			if (obj.target == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.target);
			}
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_target(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// Clears target on nil; otherwise the slot-2 object must be a PropertyReference or the
			// cast throws.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				obj.target = (PropertyReference)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.target = null;
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_direction(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	
			// The enum crosses into Lua as its underlying integer, so Lua compares direction
			// against numbers, not names.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.direction);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_direction(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// The integer is cast to PropertyBinding.Direction without a range check, and C#
			// accepts values outside the declared members. A non-integer argument becomes 0.
			obj.direction = (PropertyBinding.Direction)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_update(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	
			// Pushed as an integer for the same reason as direction.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.update);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_update(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// As with direction, any integer is accepted as an UpdateCondition value, and an
			// unconvertible argument becomes 0.
			obj.update = (PropertyBinding.UpdateCondition)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_editMode(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.editMode);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_editMode(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// lua_toboolean is false only for nil and false; a Lua 0 or empty string sets editMode
			// to true.
			obj.editMode = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		/// <summary>
		/// Runs UpdateTarget on the bound object and returns no values to Lua.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int UpdateTarget(IntPtr L)
		{
			PropertyBinding obj = LuaInterface.Funcs.GetObj(L, 1) as PropertyBinding;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			obj.UpdateTarget();
			return 0;
		}

		/// <summary>
		/// Shares LuaStatic's address-keyed object map; get_isnil below reads it.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr ptr_self = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			PropertyBinding obj = null;
			object out_obj;
			// The key is the userdata pointer widened to long. An address absent from the map, or
			// one mapped to a null object, reports true.
			if (objs.TryGetValue(ptr_self.ToInt64(), out out_obj))
			{
				obj = (PropertyBinding)out_obj;
				LuaInterface.LuaDLL.lua_pushboolean(L, obj == null);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}

			return 1;
		}

		/// <summary>
		/// LUA_ADD_TYPE_NAME only records the type with the mapper, and SetMtLink later asks that
		/// mapper whether the short name is valid.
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
					LuaStringToTypeMapper.Instance.AddClassType(typeof(PropertyBinding));
					break;
			}
		}

		/// <summary>
		/// Fills a fresh table with one C function per exposed accessor or method; setfield with
		/// index -2 stores each callback and pops it.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaInterface.LuaDLL.lua_newtable(L);

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_source);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_source");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_source);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_source");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_target);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_target");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_target);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_target");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_direction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_direction");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_direction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_direction");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_update);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_update");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_update);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_update");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_editMode);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_editMode");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_editMode);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_editMode");

			LuaInterface.LuaDLL.lua_pushcfunction(L, UpdateTarget);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UpdateTarget");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");

			// "unbind" exists in the table but calls LuaStatic.dummyFunction.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(PropertyBinding));
			// Removes the method table from the stack, which assumes RegisterClassTable leaves it
			// in place.
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}

		/// <summary>
		/// Stack order drives every relative index here. The class table sits lowest, then the
		/// named table, then temporaries above them.
		/// </summary>
		public static void SetMtLink(IntPtr L)
		{
			LuaInterface.LuaStatic.GetClassTable(L, typeof(PropertyBinding));
			// When a class metatable is found, it becomes the metatable of the class table fetched
			// just before.
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(PropertyBinding)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}

			// The named table holds "name" for identification and GameObjectGC as its __gc
			// handler.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "PropertyBinding");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");

			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			// Three pushvalue(-4) calls copy the class table, named table and empty table in turn,
			// because each push shifts the earlier value up one slot.
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			// pcall asks for zero results, so a successful call leaves only the three tables. The
			// next setmetatable then attaches the empty table to the named table.
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);

			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			// Registers the named table under "PropertyBinding" in package.loaded, making it the
			// result of require.
			LuaInterface.LuaDLL.lua_setfield(L, -2, "PropertyBinding");

			// Publishing a global is conditional on the type mapper treating "PropertyBinding" as
			// a valid short name.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("PropertyBinding"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "PropertyBinding");
			}

			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(PropertyBinding));
			// The pop of five assumes RegisterUserdataMetatable leaves its argument. The five
			// values are the class table, named table, package, loaded and the copy pushed at -3.
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
