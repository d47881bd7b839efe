namespace LuaGenerated {
	public class LuaTweenOrthoSize {
		public static readonly System.Collections.Generic.Dictionary< long , object > objs = LuaInterface.LuaStatic.objs ;
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_cachedCamera(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
			if( obj.cachedCamera == null ) {
				LuaInterface.LuaStatic.AddGameObject2Lua( L , null );
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua( L , obj.cachedCamera );
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_orthoSize(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushnumber( L , ( System.Double )obj.orthoSize );
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_orthoSize(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
			obj.orthoSize = (System.Single)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_value(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushnumber( L , ( System.Double )obj.value );
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_value(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
			obj.value = (System.Single)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_from(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushnumber( L , ( System.Double )obj.from );
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_from(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
			obj.from = (System.Single)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_to(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushnumber( L , ( System.Double )obj.to );
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_to(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
			obj.to = (System.Single)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Begin(System.IntPtr L) {
            UnityEngine.GameObject go = null;
            if( !LuaInterface.LuaDLL.lua_isnil( L , 1 ) ) {
                go = ( UnityEngine.GameObject )LuaInterface.Funcs.GetObj( L , 1 );
            }
            System.Single duration = ( System.Single )LuaInterface.LuaDLL.lua_tonumber( L , 2 );
            System.Single size = ( System.Single )LuaInterface.LuaDLL.lua_tonumber( L , 3 );
			var ret = TweenOrthoSize.Begin( go , duration , size );
			if( null == ret ) {
				LuaInterface.LuaStatic.AddGameObject2Lua( L , null ) ;
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua( L , ret ) ;
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetStartToCurrentValue(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
            obj.SetStartToCurrentValue( );
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetEndToCurrentValue(System.IntPtr L) {
			TweenOrthoSize obj = LuaInterface.Funcs.GetObj( L , 1 ) as TweenOrthoSize ;
			if( null == obj ) {
				LuaInterface.LuaStatic.traceback( L , "nullobj call" ) ;
				LuaInterface.LuaDLL.lua_error( L ) ;
				return 1;
			}
            obj.SetEndToCurrentValue( );
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L) {
			System.IntPtr p = LuaInterface.LuaDLL.lua_touserdata( L , 1 ) ;
			TweenOrthoSize obj = null;
			object o = null;
			if( objs.TryGetValue( p.ToInt64( ) , out o ) ) {
				obj = ( TweenOrthoSize )o;
				LuaInterface.LuaDLL.lua_pushboolean( L , ( null == obj ) );
			} else {
				LuaInterface.LuaDLL.lua_pushboolean( L , true );
			}
			return 1;
		}
		public static void Initialize( System.IntPtr L , LuaInitializeType initializeType ) {
			switch( initializeType ) {
				case LuaInitializeType.LUA_REGISTER:
					Register( L );
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink( L );
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType( typeof( TweenOrthoSize  ) );
					break;
				default:
					break;
			}
		}
		public static void Register(System.IntPtr L) {
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_cachedCamera);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cachedCamera");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_orthoSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_orthoSize");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_orthoSize);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_orthoSize");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_value);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_value");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_value);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_value");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_from);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_from");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_from);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_from");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_to);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_to");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_to);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_to");
			LuaInterface.LuaDLL.lua_pushcfunction(L, Begin);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Begin");
			LuaInterface.LuaDLL.lua_pushcfunction(L, SetStartToCurrentValue);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetStartToCurrentValue");
			LuaInterface.LuaDLL.lua_pushcfunction(L, SetEndToCurrentValue);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetEndToCurrentValue");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L,typeof(TweenOrthoSize));
			LuaInterface.LuaDLL.lua_pop(L,1);
		}
		public static void SetMtLink(System.IntPtr L) {
			LuaInterface.LuaStatic.GetClassTable(L,typeof(TweenOrthoSize));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(TweenOrthoSize))) {
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "TweenOrthoSize");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package" );
		    LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded" );
		    LuaInterface.LuaDLL.lua_pushvalue(L, -3);
		    LuaInterface.LuaDLL.lua_setfield(L, -2, "TweenOrthoSize" );
			if( LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenOrthoSize"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "TweenOrthoSize");
			}
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L,typeof(TweenOrthoSize));
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
