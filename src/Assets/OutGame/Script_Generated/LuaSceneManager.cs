using System;
using System.Collections.Generic;
using LuaInterface;
namespace LuaGenerated.LuaUnityEngine.LuaSceneManagement {
	public class LuaSceneManager {
		public LuaSceneManager(){
		}
		static public void Initialize(System.IntPtr L,LuaInitializeType initializeType) {
			switch (initializeType) {
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.SceneManagement.SceneManager));
					break;
			}
		}
		static public void Register(System.IntPtr L) {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L,typeof(UnityEngine.SceneManagement.SceneManager));
			LuaDLL.lua_pop(L, 1);
		}
		static public void SetMtLink(System.IntPtr L) {
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.SceneManagement.SceneManager));
			if (LuaInterface.LuaStatic.GetClassMetatable(L,typeof(UnityEngine.SceneManagement.SceneManager))) {
				LuaDLL.lua_setmetatable(L, -2);
			}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "SceneManager");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L,-3);
			LuaDLL.lua_setfield(L, -2, "UnityEngine.SceneManagement.SceneManager");
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("SceneManager")){
				LuaDLL.lua_pushvalue(L,-3);
				LuaDLL.lua_setglobal(L, "SceneManager");
			}
			LuaDLL.lua_pushvalue(L,-3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L,typeof(UnityEngine.SceneManagement.SceneManager));
			LuaDLL.lua_pop(L, 5);
		}
	}
}
