/*
 * Binds a few System.Type members to Lua: getters for BaseType, FullName, IsClass, IsValueType and
 * Name, plus a GetType that resolves a type from a name string. The getters read a Type from slot
 * 1 and push the property value, and they raise a Lua error when slot 1 holds no Type. Initialize,
 * Register and SetMtLink follow the same phases and stack layout as the System.Object binding,
 * keyed by System.Type and the short name Type.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

namespace LuaGenerated.LuaSystem
{
	public class LuaType
	{
		/// <summary>
		/// Refers to the same dictionary as LuaStatic.objs, because only the reference is copied.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;

		static LuaInterface.lua_CFunction getBaseTypeFunction;
		static LuaInterface.lua_CFunction getFullNameFunction;
		static LuaInterface.lua_CFunction getIsClassFunction;
		static LuaInterface.lua_CFunction getIsValueTypeFunction;
		static LuaInterface.lua_CFunction getNameFunction;
		static LuaInterface.lua_CFunction getTypeFunction;
		static LuaInterface.lua_CFunction unbindFunction;
		static LuaInterface.lua_CFunction gcFunction;

		/// <summary>
		/// The as cast turns any non-Type object in slot 1 into null, so passing another object
		/// fails with the same nullobj error as nil. BaseType is null for System.Object and for
		/// interfaces, and that null is passed on to AddGameObject2Lua.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_BaseType(System.IntPtr L)
		{
			System.Type obj = LuaInterface.Funcs.GetObj(L, 1) as System.Type;
			
			if (obj == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1;
			}
			System.Type o = obj.BaseType       ;
			if(o == null)LuaInterface.LuaStatic.AddGameObject2Lua(L , null);
			else LuaInterface.LuaStatic.AddGameObject2Lua(L , o);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_FullName(System.IntPtr L)
		{
			System.Type obj = LuaInterface.Funcs.GetObj(L, 1) as System.Type;
			
			if (obj == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1;
			}
			System.String o = obj.FullName       ;
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}

		/// <summary>
		/// IsClass and IsValueType are not complements: an interface reports false for both.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_IsClass(System.IntPtr L)
		{
			System.Type obj = LuaInterface.Funcs.GetObj(L, 1) as System.Type;
			
			if (obj == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1;
			}
			bool o = obj.IsClass       ;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_IsValueType(System.IntPtr L)
		{
			System.Type obj = LuaInterface.Funcs.GetObj(L, 1) as System.Type;
			
			if (obj == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1;
			}
			bool o = obj.IsValueType       ;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}

		/// <summary>
		/// Name omits the namespace: for System.Type it is Type, while get_FullName gives
		/// System.Type.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_Name(System.IntPtr L)
		{
			System.Type obj = LuaInterface.Funcs.GetObj(L, 1) as System.Type;
			
			if (obj == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call"); LuaInterface.LuaDLL.lua_error(L); return 1;
			}
			System.String o = obj.Name       ;
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}

		/// <summary>
		/// Unlike the instance GetType on the Object table, this one takes a name string in slot 1
		/// and calls the static Type.GetType. Without an assembly-qualified name only the calling
		/// assembly and mscorlib are searched. So System.String resolves, while a type from another
		/// assembly yields null, which is passed on to AddGameObject2Lua.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetType(System.IntPtr L)
		{
			System.String vo;
			vo = LuaInterface.LuaDLL.lua_tostring(L, 1);
			System.Type o = System.Type.GetType(vo)       ;
			if(o == null)LuaInterface.LuaStatic.AddGameObject2Lua(L , null);
			else LuaInterface.LuaStatic.AddGameObject2Lua(L , o);
			return 1;
		}

		/// <summary>
		/// The register phase must precede the link phase, which looks up the class table by
		/// typeof(System.Type).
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
				    LuaStringToTypeMapper.Instance.AddClassType(typeof(System.Type));
				    break;
	        }
	    }
		
		/// <summary>
		/// Stores the six callbacks and the unbind placeholder by name, then pops the table once
		/// RegisterClassTable has it.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_BaseType);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_BaseType");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_FullName);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_FullName");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_IsClass);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_IsClass");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_IsValueType);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_IsValueType");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_Name);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_Name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)GetType);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetType");
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(System.Type));
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}
		
		public static void SetMtLink(System.IntPtr L)
		{
			LuaInterface.LuaStatic.GetClassTable(L, typeof(System.Type));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(System.Type)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "Type");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			
			// At the call the stack is [class, type, third, fn, class, type, third]. createcstable
			// receives the three tables, and the setmetatable that follows makes the third table
			// the type table's metatable.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			// Registers the type table so that require of System.Type returns it.
			LuaInterface.LuaDLL.lua_setfield(L, -2, "System.Type");

			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("Type"))				
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "Type");
			}

			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(System.Type));

			// Pops class, type, package, loaded and the copy pushed for RegisterUserdataMetatable,
			// restoring the entry depth.
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
