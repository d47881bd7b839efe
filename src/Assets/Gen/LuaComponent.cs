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
    public class LuaComponent
    {
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_gameObject(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (obj.gameObject == (UnityEngine.Object)null)
			{LuaStatic.AddGameObject2Lua(L, null);}else
			{LuaStatic.AddGameObject2Lua(L,obj.gameObject);}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_tag(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushstring(L, obj.tag);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_tag(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.tag = LuaDLL.lua_tostring(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_transform(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (obj.transform == (UnityEngine.Object)null)
			{LuaStatic.AddGameObject2Lua(L, null);}else
			{LuaStatic.AddGameObject2Lua(L,obj.transform);}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int CompareTag(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			string a1;
			a1 = LuaDLL.lua_tostring(L, 2);
			var ret = obj.CompareTag(a1);
			LuaDLL.lua_pushboolean(L,ret);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SendMessage(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			string a1;
			a1 = LuaDLL.lua_tostring(L, 2);
			object a2;
			if (!LuaDLL.lua_isnil(L, 3))
				a2 = Funcs.GetObj(L,3);
			else
				a2 = null;
			SendMessageOptions a3;
			a3 = (SendMessageOptions)LuaDLL.lua_tointeger(L, 4);
			obj.SendMessage(a1, a2, a3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SendMessageEx(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			string a1;
			a1 = LuaDLL.lua_tostring(L, 2);
			SendMessageOptions a2;
			a2 = (SendMessageOptions)LuaDLL.lua_tointeger(L, 3);
			obj.SendMessage(a1, a2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			var id = LuaDLL.lua_touserdata(L,1);
			UnityEngine.Component obj = null;
			object objlink;
			if (objs.TryGetValue(id.ToInt64(), out objlink))
			{
				obj = (UnityEngine.Component)objlink;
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
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Component)); break;
			}
		}
		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_gameObject);
            LuaDLL.lua_setfield(L, -2, "get_gameObject");

            LuaDLL.lua_pushcfunction(L, get_tag);
            LuaDLL.lua_setfield(L, -2, "get_tag");

            LuaDLL.lua_pushcfunction(L, set_tag);
            LuaDLL.lua_setfield(L, -2, "set_tag");

            LuaDLL.lua_pushcfunction(L, get_transform);
            LuaDLL.lua_setfield(L, -2, "get_transform");

            LuaDLL.lua_pushcfunction(L, CompareTag);
            LuaDLL.lua_setfield(L, -2, "CompareTag");

            LuaDLL.lua_pushcfunction(L, SendMessage);
            LuaDLL.lua_setfield(L, -2, "SendMessage");

            LuaDLL.lua_pushcfunction(L, SendMessageEx);
            LuaDLL.lua_setfield(L, -2, "SendMessageEx");

            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			
			LuaDLL.lua_pushcfunction(L, GetComponent);
            LuaDLL.lua_setfield(L, -2, "GetComponent");
			
			LuaDLL.lua_pushcfunction(L, GetComponentInChildren);
            LuaDLL.lua_setfield(L, -2, "GetComponentInChildren");
			
			LuaDLL.lua_pushcfunction(L, GetComponentInParent);
            LuaDLL.lua_setfield(L, -2, "GetComponentInParent");
			
			LuaDLL.lua_pushcfunction(L, GetComponentsInChildren);
            LuaDLL.lua_setfield(L, -2, "GetComponentsInChildren");
			
			LuaDLL.lua_pushcfunction(L, GetComponents);
            LuaDLL.lua_setfield(L, -2, "GetComponents");
			
			LuaDLL.lua_pushcfunction(L, GetComponentsInParent);
            LuaDLL.lua_setfield(L, -2, "GetComponentsInParent");
			
			LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Component));
			LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UnityEngine.Component));
			if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Component)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "Component");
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
			LuaDLL.lua_setfield(L, -2, "UnityEngine.Component");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Component"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "Component");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Component));
			LuaDLL.lua_pop(L, 5);
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetComponent(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.GameObject obj1 = obj.gameObject;
			string a1;
			a1 = LuaDLL.lua_tostring(L, 2);
			UnityEngine.Component ret;
			ret = obj1.GetComponent(LuaStringToTypeMapper.Instance.RequireTypeByName(a1));
			LuaStatic.AddGameObject2Lua(L, ret);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetComponentInChildren(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.GameObject obj1 = obj.gameObject;
			string a1;
			a1 = LuaDLL.lua_tostring(L, 2);
			UnityEngine.Component ret;
			ret = obj1.GetComponentInChildren(LuaStringToTypeMapper.Instance.RequireTypeByName(a1));
			LuaStatic.AddGameObject2Lua(L, ret);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetComponentInParent(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.GameObject obj1 = obj.gameObject;
			string a1;
			a1 = LuaDLL.lua_tostring(L, 2);
			UnityEngine.Component ret;
			ret = obj1.GetComponentInParent(LuaStringToTypeMapper.Instance.RequireTypeByName(a1));
			LuaStatic.AddGameObject2Lua(L, ret);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetComponents(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.GameObject obj1 = obj.gameObject;
			string a1;
			a1 = LuaDLL.lua_tostring(L, 2);
			UnityEngine.Component[] ret;
			ret = obj1.GetComponents(LuaStringToTypeMapper.Instance.RequireTypeByName(a1));
			LuaDLL.lua_newtable(L);
				for(int newIndex = 0;newIndex < ret.Length;newIndex++){
					LuaStatic.AddGameObject2Lua(L, ret[newIndex]);
					LuaDLL.lua_rawseti(L, -2, newIndex + 1);
			}

			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetComponentsInChildren(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.GameObject obj1 = obj.gameObject;
			string a1;
			a1 = LuaDLL.lua_tostring(L, 2);
			bool a2;
			a2 = false;
			if (LuaDLL.lua_gettop(L) > 2 && LuaDLL.lua_toboolean(L, 3))
				a2 = true;
			UnityEngine.Component[] ret;
			ret = obj1.GetComponentsInChildren(LuaStringToTypeMapper.Instance.RequireTypeByName(a1), a2);
			LuaDLL.lua_newtable(L);
				for(int newIndex = 0;newIndex < ret.Length;newIndex++){
					LuaStatic.AddGameObject2Lua(L, ret[newIndex]);
					LuaDLL.lua_rawseti(L, -2, newIndex + 1);
			}

			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetComponentsInParent(IntPtr L)
		{
			UnityEngine.Component obj = Funcs.GetObj(L,1) as UnityEngine.Component;
			if (obj == (UnityEngine.Object)null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.GameObject obj1 = obj.gameObject;
			string a1;
			a1 = LuaDLL.lua_tostring(L, 2);
			bool a2;
			a2 = false;
			if (LuaDLL.lua_gettop(L) > 2 && LuaDLL.lua_toboolean(L, 3))
				a2 = true;
			UnityEngine.Component[] ret;
			ret = obj1.GetComponentsInParent(LuaStringToTypeMapper.Instance.RequireTypeByName(a1), a2);
			LuaDLL.lua_newtable(L);
				for(int newIndex = 0;newIndex < ret.Length;newIndex++){
					LuaStatic.AddGameObject2Lua(L, ret[newIndex]);
					LuaDLL.lua_rawseti(L, -2, newIndex + 1);
			}

			return 1;
		}
	}
}
