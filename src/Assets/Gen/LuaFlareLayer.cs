using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;
using LuaInterface;
#if UNITY_5_4_OR_GREATER
using UnityEngine.Profiling;
#endif
namespace LuaGenerated.LuaUnityEngine
{
    public class LuaFlareLayer
    {
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			var id = LuaDLL.lua_touserdata(L,1);
			UnityEngine.FlareLayer obj = null;
			object objlink;
			if (objs.TryGetValue(id.ToInt64(), out objlink))
			{
				obj = (UnityEngine.FlareLayer)objlink;
				LuaDLL.lua_pushboolean(L, obj == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L); break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L); break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.FlareLayer)); break;
			}
		}
		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			
			LuaStatic.RegisterClassTable(L, typeof(UnityEngine.FlareLayer));
			LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UnityEngine.FlareLayer));
			if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.FlareLayer)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "FlareLayer");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UnityEngine.FlareLayer");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("FlareLayer"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "FlareLayer");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.FlareLayer));
			LuaDLL.lua_pop(L, 5);
		}
	}
}
