/*
 * Binds LinearMotor to Lua without any instance methods: only get_isnil and an unbind entry are
 * exposed. Initialize dispatches the phases, where Register installs the callback table and
 * SetMtLink builds a named metatable with a __gc handler, links it via createcstable and publishes
 * it under "LinearMotor".
 */
namespace LuaGenerated{
	public class LuaLinearMotor
	{
		
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L)
		{
			System.IntPtr objPtr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			LinearMotor v = null;
			object o = null;
			
			// The userdata address is the key; a missing entry counts as nil, and a present entry
			// is nil only when it holds null.
			if(objs.TryGetValue(objPtr.ToInt64(), out o))
			{
				v=(LinearMotor)o;
				LuaInterface.LuaDLL.lua_pushboolean(L, v == null);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}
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
					LuaStringToTypeMapper.Instance.AddClassType(typeof(LinearMotor));
					break;
			}
		}
		public static void Register(System.IntPtr L)
		{
			// Holds just get_isnil and unbind, the latter mapped to LuaStatic.dummyFunction.
			LuaInterface.LuaDLL.lua_newtable(L);
			//functions
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			//static variables, consts
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(LinearMotor));
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(System.IntPtr L)
		{
			
			LuaInterface.LuaStatic.GetClassTable(L, typeof(LinearMotor));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(LinearMotor)))
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			// set meta data
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "LinearMotor");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			// Three pushvalue(-4) calls in a row copy the class table, meta and the new table,
			// because each push moves the next target to -4.
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			// Requiring "LinearMotor" yields meta; the global is set only when the short name is
			// valid.
			LuaInterface.LuaDLL.lua_setfield(L, -2, "LinearMotor");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("LinearMotor"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "LinearMotor");
			}
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(LinearMotor));
			// Removes class table, meta, package, loaded and the copy given to
			// RegisterUserdataMetatable.
			LuaInterface.LuaDLL.lua_pop(L, 5);
			
		}
	}
}
