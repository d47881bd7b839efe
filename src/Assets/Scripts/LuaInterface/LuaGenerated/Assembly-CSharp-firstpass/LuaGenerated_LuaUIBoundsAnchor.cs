/*
 * Exposes the fields of UIBoundsAnchor to Lua as native getter and setter callbacks that take the
 * Lua state. Each accessor reads its target from stack slot 1 and raises a Lua error with a
 * traceback when that slot does not resolve to a UIBoundsAnchor; setters then read the new value
 * from slot 2. Initialize runs in phases. LUA_REGISTER builds the function table and stores it as
 * the class table. LUA_SET_MTLINK later reads that table back and wires up metatables, the
 * package.loaded entry and an optional global. get_isnil checks the shared objs dictionary
 * directly rather than going through GetObj.
 */
namespace LuaGenerated
{
	using LuaInterface;
	using System;
	using System.Collections.Generic;

	public class LuaUIBoundsAnchor
	{
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_uiCamera(IntPtr L)
		{
			// The as-cast yields null both for a missing object and for an object of another type,
			// so both cases take the error path.
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				// The traceback is built before lua_error so the raised message carries the call
				// stack.
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// Both branches push exactly one value, so the return count of 1 holds whether or not
			// a camera is assigned.
			if (o.uiCamera == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o.uiCamera);
			}

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_uiCamera(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// A nil in slot 2 clears the field. Any other value goes through an explicit Camera
			// cast, which throws InvalidCastException if the object is of another type.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				o.uiCamera = (UnityEngine.Camera)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				o.uiCamera = null;
			}

			// Setters push nothing, so they report zero results to Lua.
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_container(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			if (o.container == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o.container);
			}

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_container(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// Same nil-clears rule as set_uiCamera, but the cast is to GameObject.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				o.container = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				o.container = null;
			}

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_side(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// Enums cross into Lua as their underlying integer, so scripts compare side against
			// numbers rather than names.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)o.side);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_side(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// C# enum casts accept any integer, so a number with no matching Side member is stored
			// as given. A non-number in slot 2 reads as 0 under lua_tointeger.
			o.side = (UIBoundsAnchor.Side)LuaInterface.LuaDLL.lua_tointeger(L, 2);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_boundsPivot(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			LuaInterface.LuaDLL.lua_pushinteger(L, (int)o.boundsPivot);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_boundsPivot(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// Same integer-to-enum rule as set_side, applied to UIWidget.Pivot.
			o.boundsPivot = (UIWidget.Pivot)LuaInterface.LuaDLL.lua_tointeger(L, 2);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_runOnlyOnce(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			LuaInterface.LuaDLL.lua_pushboolean(L, o.runOnlyOnce);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_runOnlyOnce(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// Lua truthiness applies: only nil and false give false, so passing 0 from a script
			// sets runOnlyOnce to true.
			o.runOnlyOnce = LuaInterface.LuaDLL.lua_toboolean(L, 2);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_relativeOffset(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// The Vector2 goes to Lua through the shared helper, so the Lua-side shape matches
			// what ReadVector2FromLua expects in the setter.
			LuaInterface.LuaStatic.WriteVector2ToLua(L, o.relativeOffset);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_relativeOffset(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			UnityEngine.Vector2 v;
			v = default(UnityEngine.Vector2);

			// The value in slot 2 is decoded by the shared helper and then cast back to Vector2
			// before assignment.
			v = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
			o.relativeOffset = (UnityEngine.Vector2)v;

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_pixelOffset(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			LuaInterface.LuaStatic.WriteVector2ToLua(L, o.pixelOffset);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_pixelOffset(IntPtr L)
		{
			UIBoundsAnchor o = LuaInterface.Funcs.GetObj(L, 1) as UIBoundsAnchor;

			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			UnityEngine.Vector2 v;
			v = default(UnityEngine.Vector2);

			// Same decoding path as set_relativeOffset, targeting pixelOffset.
			v = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
			o.pixelOffset = (UnityEngine.Vector2)v;

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr ptr;
			// This reads the raw userdata address instead of calling GetObj, so a stale handle
			// produces a boolean instead of a Lua error.
			ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);

			UIBoundsAnchor o = null;
			object target = null;
			// The pointer's 64-bit value is the key. Returning true when no entry exists or when
			// the entry is null lets scripts detect a released object; for example, a handle whose
			// entry was removed from objs yields true.
			if (objs.TryGetValue(ptr.ToInt64(), out target))
			{
				// A direct cast is used here, so an entry of another type throws rather than
				// reading as nil.
				o = (UIBoundsAnchor)target;
				LuaInterface.LuaDLL.lua_pushboolean(L, o == null ? true : false);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}

			return 1;
		}

		/// <summary>
		/// Callers drive this once per phase. SetMtLink reads back the class table that Register
		/// stored, so LUA_REGISTER must run before LUA_SET_MTLINK.
		/// </summary>
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{


			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					{
						Register(L);
						break;
					}
				case LuaInitializeType.LUA_SET_MTLINK:
					{
						SetMtLink(L);
						break;
					}
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					{
						LuaStringToTypeMapper.Instance.AddClassType(typeof(UIBoundsAnchor));
						break;
					}
			}

		}

		/// <summary>
		/// The field holds a reference to LuaStatic.objs itself, so lookups in get_isnil see every
		/// entry added elsewhere.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

		public static void Register(System.IntPtr L)
		{
			// The new table stays at index -1 throughout. Each setfield at -2 stores the function
			// just pushed and pops it, so the stack depth returns to one table after every pair.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_uiCamera);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_uiCamera");

			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_uiCamera);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_uiCamera");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_container);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_container");

			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_container);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_container");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_side);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_side");

			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_side);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_side");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_boundsPivot);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_boundsPivot");

			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_boundsPivot);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_boundsPivot");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_runOnlyOnce);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_runOnlyOnce");

			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_runOnlyOnce);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_runOnlyOnce");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_relativeOffset);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_relativeOffset");

			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_relativeOffset);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_relativeOffset");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_pixelOffset);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_pixelOffset");

			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_pixelOffset);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_pixelOffset");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");

			// unbind is bound to a shared no-op, so scripts can call it on this type without
			// effect.
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIBoundsAnchor));
			// This pops the function table pushed at the start, restoring the stack to its entry
			// depth.
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			// With the class table on top, a stored class metatable, if one exists, is attached to
			// it and popped by lua_setmetatable.
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UIBoundsAnchor));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIBoundsAnchor)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}

			// This table becomes the type's Lua-facing table. It carries the type name and a __gc
			// hook that runs when the userdata is collected.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "UIBoundsAnchor");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");

			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");

			LuaInterface.LuaDLL.lua_newtable(L);

			// Each pushvalue of -4 copies the next of the class table, the named table and the
			// empty table in that order. pcall then pops the function and its three arguments and
			// keeps zero results.
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);

			LuaInterface.LuaDLL.lua_pushvalue(L, -4);

			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// The empty table, now filled by createcstable, is popped and becomes the named
			// table's metatable, leaving the class table and the named table on the stack.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);

			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			// Index -3 is the named table at this point, so require("UIBoundsAnchor") returns it.
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UIBoundsAnchor");
			// A global is only created when the mapper accepts the short name, which avoids
			// binding an unqualified name the mapper rejects.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIBoundsAnchor"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "UIBoundsAnchor");
			}

			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			// A further copy of the named table is pushed so it can be registered as the metatable
			// for UIBoundsAnchor userdata.
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIBoundsAnchor));

			// Five slots are popped: the class table, the named table, package, package.loaded and
			// the copy pushed for RegisterUserdataMetatable.
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}

}
