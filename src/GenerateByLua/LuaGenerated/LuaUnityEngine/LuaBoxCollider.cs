/*
 * Exposes the center and size of UnityEngine.BoxCollider to Lua as static C callbacks, plus a nil
 * check, all reading the target object from stack slot 1. Initialize runs one phase per call.
 * Register builds a table of these callbacks and stores it as the class table for BoxCollider.
 * SetMtLink fetches that class table and builds a new table holding name and __gc. It publishes
 * the new table in package.loaded, and possibly as the global BoxCollider, before registering it
 * as the userdata metatable.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine {
	public class LuaBoxCollider {

		public LuaBoxCollider() {
		}

		/// <summary>
		/// Shares LuaStatic's map from userdata addresses to CLR objects.
		/// </summary>
		static public readonly Dictionary<long, object> objs = LuaStatic.objs;

		[LuaInterface.MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_center(IntPtr L) {
			// The object comes back null when slot 1 is not a live BoxCollider, and then the call
			// raises a Lua error with a traceback.
			UnityEngine.BoxCollider self = Funcs.GetObj(L, 1) as UnityEngine.BoxCollider;
			if (self == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaStatic.WriteVector3ToLua(L, self.center);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_center(IntPtr L) {
			UnityEngine.BoxCollider self = Funcs.GetObj(L, 1) as UnityEngine.BoxCollider;
			if (self == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 v;
			v = default(UnityEngine.Vector3);
			// The value comes from slot 2, and the default assignment above is overwritten.
			// Returning 0 tells Lua no results were pushed.
			v = LuaStatic.ReadVector3FromLua(L, 2);
			self.center = v;
      
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_size(IntPtr L) {
			UnityEngine.BoxCollider self = Funcs.GetObj(L, 1) as UnityEngine.BoxCollider;
			if (self == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaStatic.WriteVector3ToLua(L, self.size);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_size(IntPtr L) {
			UnityEngine.BoxCollider self = Funcs.GetObj(L, 1) as UnityEngine.BoxCollider;
			if (self == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 v;
			v = default(UnityEngine.Vector3);
			v = LuaStatic.ReadVector3FromLua(L, 2);
			self.size = v;
      
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L) {
			// The result is true when the userdata address is not in objs or maps to null.
			IntPtr selfPtr = LuaDLL.lua_touserdata(L, 1);
			UnityEngine.BoxCollider _self = null;
			object o = null;
			if (objs.TryGetValue(selfPtr.ToInt64(), out o)) {
				_self = (UnityEngine.BoxCollider)o;
			}
			LuaDLL.lua_pushboolean(L, _self == null);
			return 1;
		}

		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			// Any other phase value does nothing.
			switch (initializeType)  
			{  
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.BoxCollider));
					break;
			}
		}

		public static void Register(IntPtr L)
		{
			// Each push and setfield pair stores one function into the table at -2, so the table
			// stays on top until the final pop.
			LuaDLL.lua_newtable(L);

			LuaDLL.lua_pushcfunction(L, get_center);
			LuaDLL.lua_setfield(L, -2, "get_center");
      
			LuaDLL.lua_pushcfunction(L, set_center);
			LuaDLL.lua_setfield(L, -2, "set_center");
      
			LuaDLL.lua_pushcfunction(L, get_size);
			LuaDLL.lua_setfield(L, -2, "get_size");
      
			LuaDLL.lua_pushcfunction(L, set_size);
			LuaDLL.lua_setfield(L, -2, "set_size");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");

			LuaStatic.RegisterClassTable(L, typeof(UnityEngine.BoxCollider));
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UnityEngine.BoxCollider));
			if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.BoxCollider))) {
		LuaDLL.lua_setmetatable(L, -2);
		}
			// Stack is now [class]; this adds a new table holding name and __gc.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "BoxCollider");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");

			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			// Each -4 picks, in turn, the class table, the new table and the third table, which
			// are passed to createcstable with no results kept.
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// Pops the third table and makes it the metatable of the new table, leaving [class,
			// new].
			LuaDLL.lua_setmetatable(L, -2);

			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			// The -3 index reaches the new table past package and loaded.
			LuaDLL.lua_setfield(L, -2, "UnityEngine.BoxCollider");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("BoxCollider")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "BoxCollider");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.BoxCollider));
			// Pops the five slots class, new, package, loaded and the copy pushed above.
			LuaDLL.lua_pop(L, 5);
		}
	}
}
