/*
 * Exposes UnityEngine.SceneManagement.Scene to Lua through static callbacks. Each callback reads
 * the Scene from stack slot 1 with Funcs.GetObj, calls the matching Unity member, pushes the
 * result and returns how many values it left for Lua. Initialize runs in phases: LUA_REGISTER
 * builds the method table, LUA_SET_MTLINK links metatables and publishes the type to require and
 * globals, and LUA_ADD_TYPE_NAME records the type for name lookup. Because Scene is a struct, the
 * callbacks that invoke a method hand the local copy back with Funcs.ModifyValue.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
namespace LuaGenerated.LuaUnityEngine.LuaSceneManagement {
	public class LuaScene {
		public LuaScene(){
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_path(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			LuaDLL.lua_pushstring(L, o.path);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_name(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			LuaDLL.lua_pushstring(L, o.name);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_isLoaded(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			LuaDLL.lua_pushboolean(L, o.isLoaded);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_buildIndex(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			LuaDLL.lua_pushinteger(L, o.buildIndex);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_isDirty(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			LuaDLL.lua_pushboolean(L, o.isDirty);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_rootCount(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			LuaDLL.lua_pushinteger(L, o.rootCount);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int IsValid(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			var ret = o.IsValid();
			LuaDLL.lua_pushboolean(L, ret);
			// The result is pushed before the copy is handed back, so the boolean stays the single
			// returned value.
			LuaInterface.Funcs.ModifyValue(L, 1, o);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int GetRootGameObjects(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			UnityEngine.GameObject[] ret = o.GetRootGameObjects();
			int i = 0;
			// Each loop step pushes the object, then the index, and lua_insert moves the index
			// below it so the stack reads table, key, value; settable at -3 stores t[i] and pops
			// both, leaving the table on top. With 2 root objects the table gets keys 1 and 2.
			LuaDLL.lua_newtable(L);
			foreach (var _item in ret) {
				if (null == _item) {
					LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
				}
				else {
					LuaInterface.LuaStatic.AddGameObject2Lua(L, _item);
				}
				i++;
				LuaDLL.lua_pushnumber(L, i);
				LuaDLL.lua_insert(L, -2);
				LuaDLL.lua_settable(L, -3);
			}
			LuaInterface.Funcs.ModifyValue(L, 1, o);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int GetRootGameObjects_2(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			System.Collections.Generic.List<UnityEngine.GameObject> arg0 = null;
			arg0 = new System.Collections.Generic.List<UnityEngine.GameObject>();
			// Slot 2 must hold a Lua array table. Its 1-based entries are copied into a List, and
			// nil entries become null so positions are kept.
			var len = LuaDLL.lua_objlen(L, 2);
			for (int i = 0; i < len; i++) {
				UnityEngine.GameObject grt_i = null;
				LuaDLL.lua_pushinteger(L, i + 1);
				LuaDLL.lua_gettable(L, 2);
				if (!LuaDLL.lua_isnil(L, -1)) {
					grt_i = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, -1);
				}
				else
					 {
					grt_i = null;
				}
				// Pops the fetched element so the table stays at slot 2 and the stack is balanced
				// for the next index.
				LuaDLL.lua_pop(L, 1);
				arg0.Add(grt_i);
			}
			o.GetRootGameObjects(arg0);
			// Writes the filled list back into the same Lua table, running to the larger of the
			// new count and the old length so stale trailing entries are cleared. Example: a table
			// of 5 entries and a list of 3 after the call sets keys 1 to 3 to objects and keys 4
			// and 5 to nil.
			for (int j = 0; j < arg0.Count || j < len; j++) {
				LuaDLL.lua_pushinteger(L, j + 1);
				if (j < arg0.Count) {
					LuaInterface.LuaStatic.AddGameObject2Lua(L, arg0[j]);
				}
				else {
					LuaDLL.lua_pushnil(L);
				}
				LuaDLL.lua_settable(L, 2);
			}
			LuaInterface.Funcs.ModifyValue(L, 1, o);
			// Returns nothing because the caller's table at slot 2 was changed in place.
			return 0;
		}
		/// <summary>
		/// Holds the same dictionary instance as LuaStatic.objs, not a separate map.
		/// </summary>
		public static readonly Dictionary<long,object> objs = LuaInterface.LuaStatic.objs;
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int __eq(System.IntPtr L) {
			// A nil operand becomes the default Scene, so two nil operands compare equal: default
			// == default gives true.
			UnityEngine.SceneManagement.Scene arg0;
			arg0 = default(UnityEngine.SceneManagement.Scene);
			if (!LuaDLL.lua_isnil(L, 1)) {
				arg0 = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			}
			else {
				arg0 = default(UnityEngine.SceneManagement.Scene);
			}
			UnityEngine.SceneManagement.Scene arg1;
			arg1 = default(UnityEngine.SceneManagement.Scene);
			if (!LuaDLL.lua_isnil(L, 2)) {
				arg1 = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 2);
			}
			else {
				arg1 = default(UnityEngine.SceneManagement.Scene);
			}
			bool ret = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int op_Inequality(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene arg0;
			arg0 = default(UnityEngine.SceneManagement.Scene);
			if (!LuaDLL.lua_isnil(L, 1)) {
				arg0 = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			}
			else {
				arg0 = default(UnityEngine.SceneManagement.Scene);
			}
			UnityEngine.SceneManagement.Scene arg1;
			arg1 = default(UnityEngine.SceneManagement.Scene);
			if (!LuaDLL.lua_isnil(L, 2)) {
				arg1 = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 2);
			}
			else {
				arg1 = default(UnityEngine.SceneManagement.Scene);
			}
			bool ret = arg0 != arg1;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int GetHashCode(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			var ret = o.GetHashCode();
			LuaDLL.lua_pushinteger(L, ret);
			LuaInterface.Funcs.ModifyValue(L, 1, o);
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int Equals(System.IntPtr L) {
			UnityEngine.SceneManagement.Scene o = (UnityEngine.SceneManagement.Scene)LuaInterface.Funcs.GetObj(L, 1);
			// A nil second argument is passed to Scene.Equals as a null object.
			System.Object arg0 = null;
			if (!LuaDLL.lua_isnil(L, 2)) {
				arg0 = LuaInterface.Funcs.GetObj(L, 2);
			}
			else {
				arg0 = null;
			}
			var ret = o.Equals(arg0);
			LuaDLL.lua_pushboolean(L, ret);
			LuaInterface.Funcs.ModifyValue(L, 1, o);
			return 1;
		}
		/// <summary>
		/// SetMtLink fetches the class table that Register stores with RegisterClassTable, so the
		/// register phase is expected to run first.
		/// </summary>
		static public void Initialize(System.IntPtr L,LuaInitializeType initializeType) {
			switch (initializeType) {
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.SceneManagement.Scene));
					break;
			}
		}
		static public void Register(System.IntPtr L) {
			// Every setfield pops the pushed function and leaves the new table at the top, so -2
			// always points at it.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_path);
			LuaDLL.lua_setfield(L, -2, "get_path");
			LuaDLL.lua_pushcfunction(L, get_name);
			LuaDLL.lua_setfield(L, -2, "get_name");
			LuaDLL.lua_pushcfunction(L, get_isLoaded);
			LuaDLL.lua_setfield(L, -2, "get_isLoaded");
			LuaDLL.lua_pushcfunction(L, get_buildIndex);
			LuaDLL.lua_setfield(L, -2, "get_buildIndex");
			LuaDLL.lua_pushcfunction(L, get_isDirty);
			LuaDLL.lua_setfield(L, -2, "get_isDirty");
			LuaDLL.lua_pushcfunction(L, get_rootCount);
			LuaDLL.lua_setfield(L, -2, "get_rootCount");
			LuaDLL.lua_pushcfunction(L, IsValid);
			LuaDLL.lua_setfield(L, -2, "IsValid");
			LuaDLL.lua_pushcfunction(L, GetRootGameObjects);
			LuaDLL.lua_setfield(L, -2, "GetRootGameObjects");
			LuaDLL.lua_pushcfunction(L, GetRootGameObjects_2);
			LuaDLL.lua_setfield(L, -2, "GetRootGameObjects_2");
			LuaDLL.lua_pushcfunction(L, op_Inequality);
			LuaDLL.lua_setfield(L, -2, "op_Inequality");
			LuaDLL.lua_pushcfunction(L, GetHashCode);
			LuaDLL.lua_setfield(L, -2, "GetHashCode");
			LuaDLL.lua_pushcfunction(L, Equals);
			LuaDLL.lua_setfield(L, -2, "Equals");
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L,typeof(UnityEngine.SceneManagement.Scene));
			// Removes the method table after RegisterClassTable, leaving the stack as it was on
			// entry.
			LuaDLL.lua_pop(L, 1);
		}
		static public void SetMtLink(System.IntPtr L) {
			// Pushes the class table; a class metatable, if one exists, is set on it and popped,
			// so the class table stays at -1 either way.
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.SceneManagement.Scene));
			if (LuaInterface.LuaStatic.GetClassMetatable(L,typeof(UnityEngine.SceneManagement.Scene))) {
				LuaDLL.lua_setmetatable(L, -2);
			}
			// This second table becomes the type's metatable and holds the name, __eq and __gc
			// fields.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "Scene");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, __eq);
			LuaDLL.lua_setfield(L, -2, "__eq");
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			// After the new empty table and createcstable are pushed, each -4 picks the next value
			// in turn, so the function is called with class table, metatable and empty table.
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			// The call consumes the function and its three arguments with no results, so the empty
			// table is back at -1 and becomes the metatable of the type's metatable.
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L,-3);
			// Stores the type's metatable, at -3 after package and loaded are pushed, so requiring
			// the full type name returns it.
			LuaDLL.lua_setfield(L, -2, "UnityEngine.SceneManagement.Scene");
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("Scene")){
				LuaDLL.lua_pushvalue(L,-3);
				LuaDLL.lua_setglobal(L, "Scene");
			}
			LuaDLL.lua_pushvalue(L,-3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L,typeof(UnityEngine.SceneManagement.Scene));
			// The five values popped are the class table, the type's metatable, package, loaded
			// and the copied metatable.
			LuaDLL.lua_pop(L, 5);
		}
	}
}
