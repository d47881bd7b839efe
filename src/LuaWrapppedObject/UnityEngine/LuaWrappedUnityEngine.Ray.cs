/*
 * Exposes UnityEngine.Ray to Lua as static C callbacks that read the Ray from stack slot 1 with
 * Funcs.GetObj. Because Ray is a struct, each callback works on a copy and writes it back with
 * Funcs.ModifyValue. Initialize runs one step per LuaInitializeType phase. Register builds and
 * stores the function table. SetMtLink later fetches that table, attaches metatables, and
 * publishes the result under package.loaded and possibly a global, so the register phase is
 * expected to come first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
	public class LuaRay
	{
        public readonly static Dictionary<long, object> objs = LuaStatic.objs; 
		static lua_CFunction fue;
		static lua_CFunction fuf;
		static lua_CFunction fug;
		static lua_CFunction fuh;

		static lua_CFunction fui;
		static lua_CFunction fuj;
		static lua_CFunction fuk;

		static lua_CFunction ful;
		static lua_CFunction fum;

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_origin(System.IntPtr L)
		{
			UnityEngine.Ray o = (UnityEngine.Ray)Funcs.GetObj(L, 1);
			LuaStatic.WriteVector3ToLua(L, o.origin);
			// The return value is how many results were pushed for Lua, here the one Vector3.
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_origin(System.IntPtr L)
		{
			UnityEngine.Ray o = (UnityEngine.Ray)Funcs.GetObj(L, 1);
			UnityEngine.Vector3 v;
			v = default(UnityEngine.Vector3);
			v = LuaStatic.ReadVector3FromLua(L, 2);
			o.origin = v;
			// o is a copy of the boxed struct, so without this write-back the new origin would
			// never reach the Lua-side value.
			Funcs.ModifyValue(L, 1, o);
			// Setters push nothing, hence zero results.
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_direction(System.IntPtr L)
		{
			UnityEngine.Ray o = (UnityEngine.Ray)Funcs.GetObj(L, 1);
			LuaStatic.WriteVector3ToLua(L, o.direction);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_direction(System.IntPtr L)
		{
			UnityEngine.Ray o = (UnityEngine.Ray)Funcs.GetObj(L, 1);
			UnityEngine.Vector3 v;
			v = default(UnityEngine.Vector3);
			v = LuaStatic.ReadVector3FromLua(L, 2);
			o.direction = v;
			Funcs.ModifyValue(L, 1, o);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetPoint(System.IntPtr L)
		{
			UnityEngine.Ray o = (UnityEngine.Ray)Funcs.GetObj(L, 1);
			float f = 0.0f;
			// Lua numbers arrive as double and are narrowed to float. With origin (0,0,0),
			// direction (0,0,1) and 2, GetPoint yields origin + direction * 2 = (0,0,2).
			f = (float)LuaDLL.lua_tonumber(L, 2);
			UnityEngine.Vector3 res = o.GetPoint(f);
			LuaStatic.WriteVector3ToLua(L, res);
			Funcs.ModifyValue(L, 1, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int ToString(System.IntPtr L)
		{
			UnityEngine.Ray o = (UnityEngine.Ray)Funcs.GetObj(L, 1);
			string res = o.ToString();
			LuaDLL.lua_pushstring(L, res);
			Funcs.ModifyValue(L, 1, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int ToString_2(System.IntPtr L)
		{
			UnityEngine.Ray o = (UnityEngine.Ray)Funcs.GetObj(L, 1);
			string f = null;
			f = LuaDLL.lua_tostring(L, 2);
			string res = o.ToString(f);
			LuaDLL.lua_pushstring(L, res);
			Funcs.ModifyValue(L, 1, o);
			return 1;
		}

		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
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
                        LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Ray));
                        break;
                    }
            }
        }

		public static void Register(System.IntPtr L)
		{
			// Each following pair pushes a callback, and lua_setfield at -2 stores it into this
			// new table by name and pops the callback.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_origin);
			LuaDLL.lua_setfield(L, -2, "get_origin");

			LuaDLL.lua_pushcfunction(L, set_origin);
			LuaDLL.lua_setfield(L, -2, "set_origin");

			LuaDLL.lua_pushcfunction(L, get_direction);
			LuaDLL.lua_setfield(L, -2, "get_direction");

			LuaDLL.lua_pushcfunction(L, set_direction);
			LuaDLL.lua_setfield(L, -2, "set_direction");

			LuaDLL.lua_pushcfunction(L, GetPoint);
			LuaDLL.lua_setfield(L, -2, "GetPoint");

			LuaDLL.lua_pushcfunction(L, ToString);
			LuaDLL.lua_setfield(L, -2, "ToString");

			LuaDLL.lua_pushcfunction(L, ToString_2);
			LuaDLL.lua_setfield(L, -2, "ToString_2");

			// "unbind" is bound to LuaStatic.dummyFunction rather than a Ray-specific callback.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");

			LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Ray));
			// Pops the function table so Register leaves the stack as it found it.
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(System.IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UnityEngine.Ray));
			// When a class metatable exists it is pushed and then set on the class table, which
			// pops it again.
			if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Ray)))
				LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "Ray");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");

			//Create Metatable, Metatable.meta = RawMetatable
			LuaDLL.lua_newtable(L);

			// Each lua_pushvalue(-4) reaches the next of the class table, the new table and the
			// raw table as the stack grows, so createcstable receives all three in that order.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);

			// Makes the raw table the metatable of the "name"/"__gc" table, leaving the stack as
			// class table, that table.
			LuaDLL.lua_setmetatable(L, -2);

			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// Index -3 is the "name"/"__gc" table, so require of "UnityEngine.Ray" returns it.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UnityEngine.Ray");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Ray"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Ray"); 
            }

			LuaDLL.lua_pushvalue(L, -3);

			LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Ray));
			// Pops the five values pushed here: the class table, the named table, package, loaded
			// and its extra copy.
			LuaDLL.lua_pop(L, 5);
		}
	}
}
