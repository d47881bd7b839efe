/*
 * Lets Lua scripts read and write a UISnapshotPoint's projection settings and thumbnail texture,
 * and check whether a handle still maps to a live object. Each exported C function takes the
 * target object as Lua argument 1 and any new value as argument 2. It returns the number of values
 * it pushed: 1 for getters and 0 for setters. Initialize runs one setup phase per call: Register
 * builds the function table, and SetMtLink later fetches that class table back and publishes a
 * metatable for it. SetMtLink therefore needs Register to have run first.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaUISnapshotPoint
	{
		/// <summary>
		/// Getter pattern shared by the accessors below: resolve argument 1 with Funcs.GetObj and
		/// an "as" cast, so a missing object or one of another type both become null and take the
		/// error path.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isOrthographic(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				// The traceback text goes to LuaStatic before lua_error raises the Lua error. In
				// the standard Lua C API lua_error does not return normally, so the following
				// return is only a formal exit.
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean(L, self.isOrthographic);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_isOrthographic(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Lua truthiness applies: only nil and false give false, so passing 0 from Lua sets
			// isOrthographic to true.
			self.isOrthographic = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_nearClip(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushnumber(L, self.nearClip);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_nearClip(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Lua numbers arrive as double and are narrowed to float, for example 0.3 becomes
			// 0.3f, with a small loss of precision.
			self.nearClip = (System.Single)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_farClip(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushnumber(L, self.farClip);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_farClip(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			self.farClip = (System.Single)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_fieldOfView(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// fieldOfView crosses as a Lua integer rather than a number, so a script value such as
			// 60.7 is read through lua_tointeger instead of being kept as a fraction.
			LuaDLL.lua_pushinteger(L, self.fieldOfView);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_fieldOfView(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			self.fieldOfView = LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_orthoSize(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushnumber(L, self.orthoSize);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_orthoSize(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			self.orthoSize = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_thumbnail(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			if (self.thumbnail == null)
				LuaStatic.AddGameObject2Lua(L, null);
			else
				LuaStatic.AddGameObject2Lua(L, self.thumbnail);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_thumbnail(IntPtr L)
		{
			UISnapshotPoint self = Funcs.GetObj(L, 1) as UISnapshotPoint;
			if (self == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// A nil argument clears the thumbnail. Any other value goes through a hard cast, so an
			// object that is not a Texture2D raises InvalidCastException instead of being stored
			// as null.
			if (!LuaDLL.lua_isnil(L, 2))
				self.thumbnail = (UnityEngine.Texture2D)Funcs.GetObj(L, 2);
			else
				self.thumbnail = null;
			return 0;
		}
 
		/// <summary>
		/// Keys the lookup on the raw userdata address of argument 1. It pushes true when that
		/// address has no entry in the shared map, or when the stored object compares equal to
		/// null.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			System.IntPtr userdata = LuaDLL.lua_touserdata(L, 1);
			UISnapshotPoint ud = null;
			object o = null;
			
			if (objs.TryGetValue(userdata.ToInt64(), out o))
			{
				ud = (UISnapshotPoint)o;
				LuaDLL.lua_pushboolean(L, ud == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}
			
			return 1;
		}

		/// <summary>
		/// Same dictionary instance as LuaStatic.objs, so every binding class sees the same
		/// address-to-object entries.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
		
	#region LuaRegister
		/// <summary>
		/// Called once per initialization phase, and any phase value not listed does nothing.
		/// LUA_ADD_TYPE_NAME only records the type with the name mapper, which SetMtLink later
		/// queries through IsValidTypeShortName.
		/// </summary>
		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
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
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UISnapshotPoint));
					break;
			}
		}
		
		/// <summary>
		/// Each pushcfunction leaves the function at index -1 above the new table, so setfield(-2)
		/// stores it in that table and pops it. "unbind" is bound to LuaStatic.dummyFunction.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			LuaDLL.lua_newtable(L);
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isOrthographic));
      LuaDLL.lua_setfield(L, -2, "get_isOrthographic");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_isOrthographic));
      LuaDLL.lua_setfield(L, -2, "set_isOrthographic");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_nearClip));
      LuaDLL.lua_setfield(L, -2, "get_nearClip");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_nearClip));
      LuaDLL.lua_setfield(L, -2, "set_nearClip");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_farClip));
      LuaDLL.lua_setfield(L, -2, "get_farClip");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_farClip));
      LuaDLL.lua_setfield(L, -2, "set_farClip");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_fieldOfView));
      LuaDLL.lua_setfield(L, -2, "get_fieldOfView");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_fieldOfView));
      LuaDLL.lua_setfield(L, -2, "set_fieldOfView");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_orthoSize));
      LuaDLL.lua_setfield(L, -2, "get_orthoSize");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_orthoSize));
      LuaDLL.lua_setfield(L, -2, "set_orthoSize");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_thumbnail));
      LuaDLL.lua_setfield(L, -2, "get_thumbnail");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_thumbnail));
      LuaDLL.lua_setfield(L, -2, "set_thumbnail");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isnil));
      LuaDLL.lua_setfield(L, -2, "get_isnil");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.dummyFunction));
      LuaDLL.lua_setfield(L, -2, "unbind");
      LuaStatic.RegisterClassTable(L, typeof(UISnapshotPoint));
      // Removes the table pushed by lua_newtable once RegisterClassTable has been handed it.
      LuaDLL.lua_pop(L, 1);
		}
		
		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UISnapshotPoint));
			// The class metatable is attached only when GetClassMetatable reports one; otherwise
			// the class table keeps none.
			if ( LuaStatic.GetClassMetatable(L, typeof(UISnapshotPoint)) )
				LuaDLL.lua_setmetatable(L, -2);
				
			// Builds the module table M holding "name" and a "__gc" handler that routes Lua
			// garbage collection to LuaStatic.GameObjectGC.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UISnapshotPoint");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.GameObjectGC));
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			// With the stack as class table, M, new table T, createcstable, each pushvalue(-4)
			// copies the next value down. The three copies give createcstable(class table, M, T)
			// with no results kept, and then T becomes M's metatable.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);

			// package.loaded["UISnapshotPoint"] is set to M, so require of that name returns M
			// rather than the class table.
			LuaDLL.lua_getglobal(L, "package");
      LuaDLL.lua_getfield(L, -1, "loaded");
      LuaDLL.lua_pushvalue(L, -3);
      LuaDLL.lua_setfield(L, -2, "UISnapshotPoint"); 
      // M is also bound as a global only when the name mapper accepts the short name.
      if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UISnapshotPoint"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UISnapshotPoint");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UISnapshotPoint));
			// Pops five values: the class table, M, package, loaded and the extra copy of M pushed
			// for RegisterUserdataMetatable.
			LuaDLL.lua_pop(L, 5);
		}

	#endregion
	}
}
