/*
 * Gives Lua scripts a binding for UISoundVolume that exposes no fields, only get_isnil and an
 * "unbind" that does nothing. Initialize runs one setup phase per call. Register stores the
 * function table as the class table, and SetMtLink later fetches that table, builds the module
 * table and publishes it through package.loaded. SetMtLink therefore depends on Register having
 * run first.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaUISoundVolume
	{

		/// <summary>
		/// Looks up the userdata address of argument 1 in the shared map. It pushes true when there
		/// is no entry or the stored object compares equal to null, and otherwise pushes false.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			System.IntPtr userdata = LuaDLL.lua_touserdata(L, 1);
			UISoundVolume ud = null;
			object o = null;
			
			if (objs.TryGetValue(userdata.ToInt64(), out o))
			{
				ud = (UISoundVolume)o;
				LuaDLL.lua_pushboolean(L, ud == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}
			
			return 1;
		}

		/// <summary>
		/// Shares LuaStatic's address-to-object dictionary, so handles registered by any binding
		/// are visible here.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;

	#region LuaRegister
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
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UISoundVolume));
					break;
			}
		}
		
		public static void Register(System.IntPtr L)
		{
			LuaDLL.lua_newtable(L);
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isnil));
      LuaDLL.lua_setfield(L, -2, "get_isnil");
      LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.dummyFunction));
      LuaDLL.lua_setfield(L, -2, "unbind");
      LuaStatic.RegisterClassTable(L, typeof(UISoundVolume));
      LuaDLL.lua_pop(L, 1);
		}
		
		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UISoundVolume));
			if ( LuaStatic.GetClassMetatable(L, typeof(UISoundVolume)) )
				LuaDLL.lua_setmetatable(L, -2);
				
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UISoundVolume");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.GameObjectGC));
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			// Calls createcstable(class table, M, new table) from three pushvalue(-4) copies, then
			// sets that new table as M's metatable. The rest registers M under "UISoundVolume" and
			// pops the five values left on the stack.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);

			LuaDLL.lua_getglobal(L, "package");
      LuaDLL.lua_getfield(L, -1, "loaded");
      LuaDLL.lua_pushvalue(L, -3);
      LuaDLL.lua_setfield(L, -2, "UISoundVolume"); 
      if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UISoundVolume"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UISoundVolume");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UISoundVolume));
			LuaDLL.lua_pop(L, 5);
		}
	#endregion
	}
}
