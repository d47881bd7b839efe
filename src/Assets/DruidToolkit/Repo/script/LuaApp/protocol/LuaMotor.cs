/*
 * Exposes Motor components to Lua as a class table whose entries are native callbacks. Initialize
 * runs one of three setup phases, chosen by the caller. Register fills the method table. SetMtLink
 * wires metatables, publishes the result in package.loaded, and may also publish it as a global.
 * At call time, each callback uses the userdata address in argument 1 as a key into the shared
 * objs map to recover the C# Motor.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaGenerated {
	public class LuaMotor {
		/// <summary>
		/// Maps a userdata address to its C# object; this is the same dictionary instance as
		/// LuaStatic.objs.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr self = LuaDLL.lua_touserdata(L, 1);
			Motor ret = null;
			object obj = null;
			if(objs.TryGetValue(self.ToInt64(), out obj)) {
			    ret = (Motor)obj;
			    // Casting to UnityEngine.Object makes Unity's overloaded == also report a
			    // destroyed component as nil.
			    LuaDLL.lua_pushboolean(L, (UnityEngine.Object)ret == null);
			} else {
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
			    LuaStringToTypeMapper.Instance.AddClassType(typeof(Motor));
			break;
			}
		}
		
		/// <summary>
		/// Static fields keep these delegates reachable, so they are not garbage collected while
		/// native Lua holds their function pointers.
		/// </summary>
		static lua_CFunction get_isnil_s = new lua_CFunction(get_isnil);
		static lua_CFunction Fly_s = new lua_CFunction(Fly);
		
		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_isnil_s);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaDLL.lua_pushcfunction(L, Fly_s);
			LuaDLL.lua_setfield(L, -2, "Fly");
			
			LuaStatic.RegisterClassTable(L, typeof(Motor));
			LuaDLL.lua_pop(L, 1);
		}
		
		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(Motor));
			if(LuaStatic.GetClassMetatable(L, typeof(Motor))) {
				LuaDLL.lua_setmetatable(L, -2);
			}
			
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "Motor");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			// Each push copies the value four slots down, so createcstable receives the class
			// table, the table holding name and __gc, and the empty table, in that order.
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// The empty table becomes the metatable of the name/__gc table, which stays on the
			// stack for the next steps.
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "Motor");
			
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("Motor")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "Motor");
			}
			
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(Motor));
			LuaDLL.lua_pop(L, 5);
		}
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Fly(IntPtr L)
		{
			IntPtr self = LuaDLL.lua_touserdata(L, 1);
			Motor obj = null;
			object o = null;
			// An unknown self address raises a Lua error carrying a traceback.
			if(LuaStatic.objs.TryGetValue(self.ToInt64(), out o)) {
				obj = (Motor)o;
			} else {
			    LuaStatic.traceback(L, "Lua traceback:");
			    LuaDLL.lua_error(L);
			    return 1;
			}
			Vector3 arg0 = LuaStatic.ReadVector3FromLua(L, 2);
			
			GameObject arg1 = null;
			Vector3 arg1_1;
			arg1_1 = default(Vector3);
			
			bool bIsVector = false;
			// Argument 3 is either a table, read as a Vector3, or userdata looked up in objs and
			// cast to GameObject, whose transform is then passed on.
			if(LuaDLL.lua_istable(L, 3)) {
				bIsVector = true;
				arg1_1 = LuaStatic.ReadVector3FromLua(L, 3);
			} else if(LuaDLL.lua_isuserdata(L, 3)) {
				GameObject arg1Game = null;
				{
					IntPtr dataAddr = LuaDLL.lua_touserdata(L, 3);
					arg1Game = (GameObject)LuaStatic.objs[dataAddr.ToInt64()];
				}
				arg1 = arg1Game;
			} else {
			    LuaStatic.traceback(L, "Motor.Fly #3 must be EC.Vector3 or GameObject");
			    LuaDLL.lua_error(L);
			    return 1;
			}
			
			float arg2 = ((float)0f);
			// For a non-numeric argument, lua_tonumber yields 0.
			arg2 = (float)LuaDLL.lua_tonumber(L, 4);
			
			float arg3 = ((float)0f);
			arg3 = (float)LuaDLL.lua_tonumber(L, 5);
			
			float arg4 = ((float)0f);
			arg4 = (float)LuaDLL.lua_tonumber(L, 6);
			
			if(!LuaDLL.lua_isfunction(L, 7)) {
			    LuaStatic.traceback(L, "Motor.Fly #7 must be function");
			    LuaDLL.lua_error(L);
			    return 1;
			}
			// The function is anchored in the registry, and Motor.Fly receives the integer
			// reference.
			LuaDLL.lua_pushvalue(L, 7);
			int arg5 = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
			
			if(!bIsVector) {
				obj.Fly(arg0, arg1.transform, arg2, arg3, arg4, arg5);
			} else {
				obj.Fly(arg0, arg1_1, arg2, arg3, arg4, arg5);
			}
			return 0;
		}
		
	}
	
}
