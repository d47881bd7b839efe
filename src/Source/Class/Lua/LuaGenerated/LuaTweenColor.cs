namespace LuaGenerated {
	using System;
	using LuaInterface;
	
	public class LuaTweenColor {
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
		static LuaInterface.lua_CFunction getColorFunction = null;
		static LuaInterface.lua_CFunction setColorFunction = null;
		static LuaInterface.lua_CFunction getValueFunction = null;
		static LuaInterface.lua_CFunction setValueFunction = null;
		static LuaInterface.lua_CFunction getFromFunction = null;
		static LuaInterface.lua_CFunction setFromFunction = null;
		static LuaInterface.lua_CFunction getToFunction = null;
		static LuaInterface.lua_CFunction setToFunction = null;
		static LuaInterface.lua_CFunction beginFunction = null;
		static LuaInterface.lua_CFunction setStartToCurrentValueFunction = null;
		static LuaInterface.lua_CFunction setEndToCurrentValueFunction = null;
		static LuaInterface.lua_CFunction getIsnilFunction = null;
		static LuaInterface.lua_CFunction unbindFunction = null;
		static LuaInterface.lua_CFunction gcFunction = null;
public LuaTweenColor() {}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_color(System.IntPtr L) {
			TweenColor self = LuaInterface.Funcs.GetObj(L, 1) as TweenColor;
			if (self == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			} 
			LuaInterface.LuaStatic.AddGameObject2Lua(L, self.color);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_color(System.IntPtr L) {
			TweenColor self = LuaInterface.Funcs.GetObj(L, 1) as TweenColor;
			if (self == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			} 
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
				self.color = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
			}else{
				self.color = default(UnityEngine.Color);
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_value(System.IntPtr L) {
			TweenColor self = LuaInterface.Funcs.GetObj(L, 1) as TweenColor;
			if (self == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			} 
			LuaInterface.LuaStatic.AddGameObject2Lua(L, self.value);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_value(System.IntPtr L) {
			TweenColor self = LuaInterface.Funcs.GetObj(L, 1) as TweenColor;
			if (self == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			} 
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
				self.value = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
			}else{
				self.value = default(UnityEngine.Color);
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_from(System.IntPtr L) {
			TweenColor self = LuaInterface.Funcs.GetObj(L, 1) as TweenColor;
			if (self == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			} 
			LuaInterface.LuaStatic.AddGameObject2Lua(L, self.from);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_from(System.IntPtr L) {
			TweenColor self = LuaInterface.Funcs.GetObj(L, 1) as TweenColor;
			if (self == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			} 
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
				self.from = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
			}else{
				self.from = default(UnityEngine.Color);
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_to(System.IntPtr L) {
			TweenColor self = LuaInterface.Funcs.GetObj(L, 1) as TweenColor;
			if (self == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			} 
			LuaInterface.LuaStatic.AddGameObject2Lua(L, self.to);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_to(System.IntPtr L) {
			TweenColor self = LuaInterface.Funcs.GetObj(L, 1) as TweenColor;
			if (self == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			} 
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
				self.to = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
			}else{
				self.to = default(UnityEngine.Color);
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int Begin(System.IntPtr L) {
			UnityEngine.GameObject go = null;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 1)) {
				go = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
			}else{
				go = null;
			}
			float duration = 0;
			duration = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			UnityEngine.Color color;
			color = default(UnityEngine.Color);
			if (!LuaInterface.LuaDLL.lua_isnil(L, 3)) {
				color = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 3);
			}else{
				color = default(UnityEngine.Color);
			}
			TweenColor o = TweenColor.Begin(go, duration, color);
			if (o == null){  
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			} else {  
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
			}
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int SetStartToCurrentValue(System.IntPtr L) {
			TweenColor self = LuaInterface.Funcs.GetObj(L, 1) as TweenColor;
			if (self == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			} 
			self.SetStartToCurrentValue();
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int SetEndToCurrentValue(System.IntPtr L) {
			TweenColor self = LuaInterface.Funcs.GetObj(L, 1) as TweenColor;
			if (self == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			} 
			self.SetEndToCurrentValue();
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L) {
			System.IntPtr p=LuaDLL.lua_touserdata(L,1);
            TweenColor result=null;
            object res=null;
		    if(objs.TryGetValue(p.ToInt64(),out res))
            {
		        result = (TweenColor)res;
		        LuaDLL.lua_pushboolean(L, result == null);
		    }
		    else
		    {
		        LuaDLL.lua_pushboolean(L, true);
		    }
            return 1;
		}

		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
			switch (initializeType) {
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(TweenColor));
					break;
				default:
					break;
			}
		}

		public static void Register(System.IntPtr L) {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_color);
			LuaDLL.lua_setfield(L, -2, "get_color");
			LuaDLL.lua_pushcfunction(L, set_color);
			LuaDLL.lua_setfield(L, -2, "set_color");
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
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(TweenColor));
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(System.IntPtr L) {
			LuaStatic.GetClassTable(L, typeof(TweenColor));
			if(LuaInterface.LuaStatic.GetClassMetatable(L,typeof(TweenColor))){
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
		}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "TweenColor");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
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
			LuaDLL.lua_setfield(L, -2, "TweenColor");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenColor")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "TweenColor");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(TweenColor));
			LuaDLL.lua_pop(L, 5);
		}
	}
}
