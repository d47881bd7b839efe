/*
 * Exposes System.Object's instance members Equals, GetHashCode, GetType and ToString, plus the
 * static Equals and ReferenceEquals, to Lua. Each is a callback that reads its arguments from the
 * Lua stack, calls the .NET member and pushes one result. Initialize runs one setup phase per
 * call. The register phase fills a class table with the callbacks. The link phase fetches that
 * table back and builds a second table, which serves as the package.loaded module, the global
 * Object and the userdata metatable.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

namespace LuaGenerated.LuaSystem
{
	public class LuaObject
	{
		/// <summary>
		/// Refers to the same dictionary instance as LuaStatic.objs, because only the reference is
		/// copied when the type is initialized.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;

		static LuaInterface.lua_CFunction equalsFunction;
		static LuaInterface.lua_CFunction equals2Function;
		static LuaInterface.lua_CFunction getHashCodeFunction;
		static LuaInterface.lua_CFunction getTypeFunction;
		static LuaInterface.lua_CFunction toStringFunction;
		static LuaInterface.lua_CFunction referenceEqualsFunction;
		static LuaInterface.lua_CFunction unbindFunction;
		static LuaInterface.lua_CFunction gcFunction;

		/// <summary>
		/// Lua calls this as obj:Equals(other), so slot 1 is the receiver and slot 2 the argument,
		/// and a nil argument becomes null. Equals is virtual, so the receiver's runtime type
		/// decides the result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Equals(System.IntPtr L)
		{
			object obj = LuaInterface.Funcs.GetObj(L, 1);
			
			if (obj == null) 
			{
				// When slot 1 yields no object, this raises a Lua error with a traceback instead
				// of throwing a .NET NullReferenceException. The other instance callbacks use the
				// same guard.
				LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1;
			}
			object vo;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				vo = LuaInterface.Funcs.GetObj(L, 2) ;
			}
			else {vo = null;}
			bool o = obj.Equals(vo)       ;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// The return value is the number of results pushed, here one boolean.
			return 1;
		}

		/// <summary>
		/// This is the static two-argument form, kept under its own key because the table holds one
		/// function per name. Either slot may be nil: two nils push true, one nil pushes false, and
		/// otherwise the first object's Equals decides.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Equals_2(System.IntPtr L)
		{
			object vo;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
			{
				vo = LuaInterface.Funcs.GetObj(L, 1) ;
			}
			else {vo = null;}
			object vo_2;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				vo_2 = LuaInterface.Funcs.GetObj(L, 2) ;
			}
			else {vo_2 = null;}
			bool o = object.Equals(vo,vo_2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetHashCode(System.IntPtr L)
		{
			object obj = LuaInterface.Funcs.GetObj(L, 1);
			
			if (obj == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1;
			}
			int o = obj.GetHashCode()       ;
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}

		/// <summary>
		/// Pushes the runtime type through AddGameObject2Lua, so the value can be handed to the
		/// LuaType callbacks, which read a System.Type from slot 1.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetType(System.IntPtr L)
		{
			object obj = LuaInterface.Funcs.GetObj(L, 1);
			
			if (obj == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1;
			}
			System.Type o = obj.GetType()       ;
			if(o == null)LuaInterface.LuaStatic.AddGameObject2Lua(L , null);
			else LuaInterface.LuaStatic.AddGameObject2Lua(L , o);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int ToString(System.IntPtr L)
		{
			object obj = LuaInterface.Funcs.GetObj(L, 1);
			
			if (obj == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1;
			}
			System.String o = obj.ToString()       ;
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}

		/// <summary>
		/// Pushes true only for the same instance or for two nils; Equals overrides play no part.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int ReferenceEquals(System.IntPtr L)
		{
			object vo;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
			{
				vo = LuaInterface.Funcs.GetObj(L, 1) ;
			}
			else {vo = null;}
			object vo_2;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				vo_2 = LuaInterface.Funcs.GetObj(L, 2) ;
			}
			else {vo_2 = null;}
			bool o = object.ReferenceEquals(vo,vo_2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}

		/// <summary>
		/// SetMtLink fetches the class table by the same type that Register passed to
		/// RegisterClassTable, so the register phase comes first. A phase value not listed here
		/// does nothing.
		/// </summary>
		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
	    {
	        switch(initializeType)
	        {
	            case LuaInitializeType.LUA_REGISTER:
	                Register(L);
	                break;
	            case LuaInitializeType.LUA_SET_MTLINK:
	                SetMtLink(L);
	                break;
	            case LuaInitializeType.LUA_ADD_TYPE_NAME:
				    LuaStringToTypeMapper.Instance.AddClassType(typeof(System.Object));
				    break;
	        }
	    }
		
		/// <summary>
		/// Each pushcfunction/setfield pair stores one callback by name and pops it, so only the
		/// table stays on top; unbind maps to LuaStatic.dummyFunction.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)Equals);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Equals");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)Equals_2);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Equals_2");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)GetHashCode);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetHashCode");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)GetType);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetType");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)ToString);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ToString");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)ReferenceEquals);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ReferenceEquals");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(System.Object));
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}
		
		public static void SetMtLink(System.IntPtr L)
		{
			LuaInterface.LuaStatic.GetClassTable(L, typeof(System.Object));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(System.Object)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
			// This second table, the type table, carries the name field and the __gc handler.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "Object");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			
			// Each pushvalue(-4) reaches one slot deeper than the last because the previous push
			// moved everything down. createcstable therefore gets the class table, the type table
			// and the third table, with the stack at [class, type, third, fn, class, type, third].
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// pcall has popped its function and three arguments. This line pops the third table
			// and makes it the metatable of the type table, leaving [class, type].
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			// The copy at -3 is the type table, so require of System.Object in Lua returns it from
			// package.loaded.
			LuaInterface.LuaDLL.lua_setfield(L, -2, "System.Object");

			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("Object"))				
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "Object");
			}

			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(System.Object));

			// Five pops clear class, type, package, loaded and the copy pushed for
			// RegisterUserdataMetatable, returning the stack to its depth on entry.
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
