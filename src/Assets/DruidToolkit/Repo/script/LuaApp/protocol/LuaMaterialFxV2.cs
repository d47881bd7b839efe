/*
 * Exposes MaterialFxV2's mode, clip, propertyNames and isColor fields to Lua as C callbacks. Each
 * callback reads its target object from stack slot 1 and moves values across with the Lua C API.
 * Initialize is called once per phase. LUA_REGISTER builds a table of these callbacks under the
 * class. LUA_SET_MTLINK builds a module table and publishes it in package.loaded.
 * LUA_ADD_TYPE_NAME records the type with the string-to-type mapper.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaGenerated {
	public class LuaMaterialFxV2 {
		/// <summary>
		/// Holds the same dictionary instance as LuaStatic.objs, so get_isnil sees every object
		/// LuaStatic has mapped by userdata address.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_mode(IntPtr L)
		{
			MaterialFxV2 obj = Funcs.GetObj(L, 1) as MaterialFxV2;
			// A missing or non-MaterialFxV2 value in slot 1 raises a Lua error with a traceback
			// instead of reaching the field; the same guard opens every accessor below.
			if(obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
			    return 1;
			}
			
			// The enum goes to Lua as its integer value, and set_mode casts that integer straight
			// back to Mode.
			LuaDLL.lua_pushinteger(L, (int)obj.mode);
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_mode(IntPtr L)
		{
			MaterialFxV2 obj = Funcs.GetObj(L, 1) as MaterialFxV2;
			if(obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
			    return 1;
			}
			
			obj.mode = (MaterialFxV2.Mode)LuaDLL.lua_tointeger(L, 2);
			// Setters push nothing, so they report zero results.
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_clip(IntPtr L)
		{
			MaterialFxV2 obj = Funcs.GetObj(L, 1) as MaterialFxV2;
			if(obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
			    return 1;
			}
			
			if(obj.clip == null) {
				LuaStatic.AddGameObject2Lua(L, null);
			} else  {
				LuaStatic.AddGameObject2Lua(L, obj.clip);
			}
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_clip(IntPtr L)
		{
			MaterialFxV2 obj = Funcs.GetObj(L, 1) as MaterialFxV2;
			if(obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
			    return 1;
			}
			
			// A nil argument clears the clip; any other value is fetched through Funcs.GetObj and
			// cast to AnimationClip.
			if(!LuaDLL.lua_isnil(L, 2)) {
				obj.clip = (AnimationClip)Funcs.GetObj(L, 2);
			} else  {
				obj.clip = null;
			}
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_propertyNames(IntPtr L)
		{
			MaterialFxV2 obj = Funcs.GetObj(L, 1) as MaterialFxV2;
			if(obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
			    return 1;
			}
			
			int elementIndex = 0;
			// Builds a 1-based Lua array: for ["a","b"] the result is {[1]="a", [2]="b"}, left on
			// the stack as the single return value.
			LuaDLL.lua_newtable(L);
			string[] ret = obj.propertyNames;
			for(int __i=0;__i<ret.Length;++__i) {
				LuaDLL.lua_pushstring(L, ret[__i]);
				elementIndex++;
				
				LuaDLL.lua_pushnumber(L, elementIndex);
				// Moves the index under the value, giving table, index, value, so settable at -3
				// stores table[index] = value and pops both.
				LuaDLL.lua_insert(L, -2);
				LuaDLL.lua_settable(L, -3);
			}
			
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_propertyNames(IntPtr L)
		{
			MaterialFxV2 obj = Funcs.GetObj(L, 1) as MaterialFxV2;
			if(obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
			    return 1;
			}
			
			List<string> list = new List<string>();
			// Only indices 1 to the table's length are read, so an empty table yields an empty
			// array.
			int arrayLength = LuaDLL.lua_objlen(L, 2);
			for(int i=0;i<arrayLength;++i) {
				string val;
				LuaDLL.lua_pushinteger(L, 1+i);
				LuaDLL.lua_gettable(L, 2);
				val = LuaDLL.lua_tostring(L, -1);
				// Popping each fetched entry keeps the argument table at slot 2 and the stack
				// balanced across iterations.
				LuaDLL.lua_pop(L, 1);
				list.Add(val);
			}
			
			obj.propertyNames = list.ToArray();
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isColor(IntPtr L)
		{
			MaterialFxV2 obj = Funcs.GetObj(L, 1) as MaterialFxV2;
			if(obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
			    return 1;
			}
			
			int elementIndex = 0;
			LuaDLL.lua_newtable(L);
			bool[] ret = obj.isColor;
			for(int __i=0;__i<ret.Length;++__i) {
				LuaDLL.lua_pushboolean(L, ret[__i]);
				elementIndex++;
				
				LuaDLL.lua_pushnumber(L, elementIndex);
				LuaDLL.lua_insert(L, -2);
				LuaDLL.lua_settable(L, -3);
			}
			
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_isColor(IntPtr L)
		{
			MaterialFxV2 obj = Funcs.GetObj(L, 1) as MaterialFxV2;
			if(obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
			    return 1;
			}
			
			List<bool> list = new List<bool>();
			int arrayLength = LuaDLL.lua_objlen(L, 2);
			for(int i=0;i<arrayLength;++i) {
				bool val;
				LuaDLL.lua_pushinteger(L, 1+i);
				LuaDLL.lua_gettable(L, 2);
				// Uses Lua truthiness: nil and false become false, every other value becomes true.
				val = LuaDLL.lua_toboolean(L, -1);
				LuaDLL.lua_pop(L, 1);
				list.Add(val);
			}
			
			obj.isColor = list.ToArray();
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr self = LuaDLL.lua_touserdata(L, 1);
			MaterialFxV2 ret = null;
			object obj = null;
			if(objs.TryGetValue(self.ToInt64(), out obj)) {
			    ret = (MaterialFxV2)obj;
			    // The cast to UnityEngine.Object uses Unity's overloaded equality, so a destroyed
			    // object reports true even though the managed reference still exists.
			    LuaDLL.lua_pushboolean(L, (UnityEngine.Object)ret == null);
			} else {
			    // An address with no entry in objs is treated as nil.
			    LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}
		
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			switch (initializeType) {
			case LuaInitializeType.LUA_REGISTER:
			    Register(L);
			break;
			case LuaInitializeType.LUA_SET_MTLINK:
			    SetMtLink(L);
			break;
			case LuaInitializeType.LUA_ADD_TYPE_NAME:
			    LuaStringToTypeMapper.Instance.AddClassType(typeof(MaterialFxV2));
			break;
			}
		}
		
		/// <summary>
		/// Static fields keep the delegates reachable while native Lua holds pointers to them.
		/// </summary>
		static lua_CFunction get_mode_s = new lua_CFunction(get_mode);
		static lua_CFunction set_mode_s = new lua_CFunction(set_mode);
		static lua_CFunction get_clip_s = new lua_CFunction(get_clip);
		static lua_CFunction set_clip_s = new lua_CFunction(set_clip);
		static lua_CFunction get_propertyNames_s = new lua_CFunction(get_propertyNames);
		static lua_CFunction set_propertyNames_s = new lua_CFunction(set_propertyNames);
		static lua_CFunction get_isColor_s = new lua_CFunction(get_isColor);
		static lua_CFunction set_isColor_s = new lua_CFunction(set_isColor);
		static lua_CFunction get_isnil_s = new lua_CFunction(get_isnil);
		
		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_mode_s);
			LuaDLL.lua_setfield(L, -2, "get_mode");
			LuaDLL.lua_pushcfunction(L, set_mode_s);
			LuaDLL.lua_setfield(L, -2, "set_mode");
			LuaDLL.lua_pushcfunction(L, get_clip_s);
			LuaDLL.lua_setfield(L, -2, "get_clip");
			LuaDLL.lua_pushcfunction(L, set_clip_s);
			LuaDLL.lua_setfield(L, -2, "set_clip");
			LuaDLL.lua_pushcfunction(L, get_propertyNames_s);
			LuaDLL.lua_setfield(L, -2, "get_propertyNames");
			LuaDLL.lua_pushcfunction(L, set_propertyNames_s);
			LuaDLL.lua_setfield(L, -2, "set_propertyNames");
			LuaDLL.lua_pushcfunction(L, get_isColor_s);
			LuaDLL.lua_setfield(L, -2, "get_isColor");
			LuaDLL.lua_pushcfunction(L, set_isColor_s);
			LuaDLL.lua_setfield(L, -2, "set_isColor");
			LuaDLL.lua_pushcfunction(L, get_isnil_s);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind is mapped to a shared no-op callback.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			
			// The table of callbacks is still on top here; after registration it is popped to
			// restore the stack.
			LuaStatic.RegisterClassTable(L, typeof(MaterialFxV2));
			LuaDLL.lua_pop(L, 1);
		}
		
		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(MaterialFxV2));
			// When a class metatable exists, GetClassMetatable leaves it on top and it is attached
			// to the class table just below.
			if(LuaStatic.GetClassMetatable(L, typeof(MaterialFxV2))) {
				LuaDLL.lua_setmetatable(L, -2);
			}
			
			// This module table carries the type name and a __gc handler that releases the wrapped
			// object when Lua collects the userdata.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "MaterialFxV2");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			// createcstable receives the class table, the module table and a fresh table. The
			// fresh table then becomes the module table's metatable.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			// The stack is now class, module, package, loaded, so -3 refers to the module table
			// stored as loaded.MaterialFxV2.
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "MaterialFxV2");
			
			// The global is set only when the mapper accepts the short name.
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("MaterialFxV2")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "MaterialFxV2");
			}
			
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(MaterialFxV2));
			LuaDLL.lua_pop(L, 5);
		}
		
	}
	
}
