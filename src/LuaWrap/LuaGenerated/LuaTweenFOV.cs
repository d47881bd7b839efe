using System;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaTweenFOV
	{
		public LuaTweenFOV ()
		{
		}

        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;
        
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_cachedCamera(System.IntPtr L)
		{
			UnityEngine.Camera ret = default(UnityEngine.Camera);
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			ret = obj.cachedCamera;
			if (ret == null)
			{
				LuaStatic.AddGameObject2Lua(L,null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, ret);
			}
			return 1;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_fov(System.IntPtr L)
		{
			float ret = 0f;
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			ret = obj.fov;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_fov(System.IntPtr L)
		{
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.fov = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_value(System.IntPtr L)
		{
			float ret = 0f;
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			ret = obj.value;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_value(System.IntPtr L)
		{
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.value = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_from(System.IntPtr L)
		{
			float ret = 0f;
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			ret = obj.from;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_from(System.IntPtr L)
		{
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.from = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_to(System.IntPtr L)
		{
			float ret = 0f;
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			ret = obj.to;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_to(System.IntPtr L)
		{
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.to = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int Begin(System.IntPtr L)
		{
			UnityEngine.GameObject gameObject;
			if (LuaDLL.lua_isnil(L, 1))
			{
				gameObject = null;
			}
			else
			{
				gameObject = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
			}
			float fovEnd = (float)LuaDLL.lua_tonumber(L, 2);
			float duration = (float)LuaDLL.lua_tonumber(L, 3);
			TweenFOV o = TweenFOV.Begin(gameObject, fovEnd, duration);
			if (o == null)
			{
				LuaStatic.AddGameObject2Lua(L,null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, o);
			}
			return 1;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int SetStartToCurrentValue(System.IntPtr L)
		{
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.SetStartToCurrentValue();
			return 0;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int SetEndToCurrentValue(System.IntPtr L)
		{
			TweenFOV obj = LuaInterface.Funcs.GetObj(L, 1) as TweenFOV;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.SetEndToCurrentValue();
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L)
		{
			IntPtr p = LuaDLL.lua_touserdata(L, 1);
			TweenFOV obj = null;
			object o = null;
			if (objs.TryGetValue(p.ToInt64(), out o))
			{
				obj = (TweenFOV)o;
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
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(TweenFOV));
					break;
            }
		}

		public static void Register(IntPtr L)
        {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_cachedCamera);
			LuaDLL.lua_setfield(L, -2, "get_cachedCamera");
			LuaDLL.lua_pushcfunction(L, get_fov);
			LuaDLL.lua_setfield(L, -2, "get_fov");
			LuaDLL.lua_pushcfunction(L, set_fov);
			LuaDLL.lua_setfield(L, -2, "set_fov");
			LuaDLL.lua_pushcfunction(L, get_value);
			LuaDLL.lua_setfield(L, -2, "get_value");
			LuaDLL.lua_pushcfunction(L, set_value);
			LuaDLL.lua_setfield(L, -2, "set_value");
			LuaDLL.lua_pushcfunction(L, get_from);
			LuaDLL.lua_setfield(L, -2, "get_from");
			LuaDLL.lua_pushcfunction(L, set_from);
			LuaDLL.lua_setfield(L, -2, "set_from");
			LuaDLL.lua_pushcfunction(L, get_to);
			LuaDLL.lua_setfield(L, -2, "get_to");
			LuaDLL.lua_pushcfunction(L, set_to);
			LuaDLL.lua_setfield(L, -2, "set_to");
			LuaDLL.lua_pushcfunction(L, Begin);
			LuaDLL.lua_setfield(L, -2, "Begin");
			LuaDLL.lua_pushcfunction(L, SetStartToCurrentValue);
			LuaDLL.lua_setfield(L, -2, "SetStartToCurrentValue");
			LuaDLL.lua_pushcfunction(L, SetEndToCurrentValue);
			LuaDLL.lua_setfield(L, -2, "SetEndToCurrentValue");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(TweenFOV));
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
        {
			LuaStatic.GetClassTable(L, typeof(TweenFOV));
			if (LuaStatic.GetClassMetatable(L, typeof(TweenFOV)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "TweenFOV");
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
			LuaDLL.lua_setfield(L, -2, "TweenFOV");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenFOV"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "TweenFOV");
            }
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(TweenFOV));
			LuaDLL.lua_pop(L, 5);
		}
	}
}
