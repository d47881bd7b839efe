/*
 * Exposes the game-session and mono-event-behaviour objects to Lua through static C callbacks,
 * each reading its arguments from the Lua stack, calling the C# object and returning how many
 * results it pushed. Each class goes through three phases via Initialize: Register builds a table
 * of callbacks, SetMtLink wires class tables, metatables and package.loaded entries, and
 * LUA_ADD_TYPE_NAME records the type name. Callbacks find the C# object from the Lua value in
 * argument 1, either through Funcs.GetObj or by looking up the userdata address in the shared objs
 * dictionary.
 */
namespace LuaGenerated
{
	using System;
	using LuaInterface;
	using System.Collections.Generic;

    public class LuaECGameSession
    {
		/// <summary>
		/// Refers to the same dictionary instance as LuaStatic.objs, keyed by userdata address as a
		/// 64-bit integer.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int ConnectToServer(IntPtr L)
		{
			// Argument 1 is the receiver, as in a colon call from Lua; a failed cast gives null
			// and raises a Lua error with a traceback instead of calling into C#.
			ECGameSession session = Funcs.GetObj(L, 1) as ECGameSession;
			if (session == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			string host = LuaDLL.lua_tostring(L, 2);
			// lua_tointeger yields 0 for a non-numeric value, so a missing port reaches
			// ConnectToServer as 0.
			int port = LuaDLL.lua_tointeger(L, 3);
			string account = LuaDLL.lua_tostring(L, 4);
			string password = LuaDLL.lua_tostring(L, 5);
			// A nil sixth argument becomes null; any other value is cast directly, so an object of
			// another type throws InvalidCastException rather than becoming null.
			GNET.Common.Octets data = LuaDLL.lua_isnil(L, 6) ? null : (GNET.Common.Octets)Funcs.GetObj(L, 6);
			session.ConnectToServer(host, port, account, password, data);
			// Returns 0 because nothing is pushed back to Lua.
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Close(IntPtr L)
		{
			ECGameSession session = Funcs.GetObj(L, 1) as ECGameSession;
			if (session == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			session.Close();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Instance(IntPtr L)
		{
			ECGameSession session = ECGameSession.Instance();
			// The singleton is pushed as a Lua object, and the 1 tells Lua there is one result.
			LuaStatic.AddGameObject2Lua(L, session);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int OnPrtc_Challenge(IntPtr L)
		{
			ECGameSession session = Funcs.GetObj(L, 1) as ECGameSession;
			if (session == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			GNET.Common.OctetsStream stream = LuaDLL.lua_isnil(L, 2) ? null : (GNET.Common.OctetsStream)Funcs.GetObj(L, 2);
			// The handler's bool is the single value returned to Lua.
			LuaDLL.lua_pushboolean(L, session.OnPrtc_Challenge(stream));
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int OnPrtc_KeyExchange(IntPtr L)
		{
			ECGameSession session = Funcs.GetObj(L, 1) as ECGameSession;
			if (session == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			GNET.Common.OctetsStream stream = LuaDLL.lua_isnil(L, 2) ? null : (GNET.Common.OctetsStream)Funcs.GetObj(L, 2);
			LuaDLL.lua_pushboolean(L, session.OnPrtc_KeyExchange(stream));
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SetChannel(IntPtr L)
		{
			ECGameSession session = Funcs.GetObj(L, 1) as ECGameSession;
			if (session == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// Same nil-to-null rule as the other optional Octets arguments.
			GNET.Common.Octets channel = LuaDLL.lua_isnil(L, 2) ? null : (GNET.Common.Octets)Funcs.GetObj(L, 2);
			session.SetChannel(channel);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SetPlatform(IntPtr L)
		{
			ECGameSession session = Funcs.GetObj(L, 1) as ECGameSession;
			if (session == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			GNET.Common.Octets platform = LuaDLL.lua_isnil(L, 2) ? null : (GNET.Common.Octets)Funcs.GetObj(L, 2);
			session.SetPlatform(platform);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SetSubChannel(IntPtr L)
		{
			ECGameSession session = Funcs.GetObj(L, 1) as ECGameSession;
			if (session == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			GNET.Common.Octets subChannel = LuaDLL.lua_isnil(L, 2) ? null : (GNET.Common.Octets)Funcs.GetObj(L, 2);
			session.SetSubChannel(subChannel);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Tick(IntPtr L)
		{
			// Unlike the calls above, the receiver is found by looking up the raw userdata address
			// in objs; an unknown address raises a Lua error.
			IntPtr userData = LuaDLL.lua_touserdata(L, 1);
			object found;
			if (!LuaStatic.objs.TryGetValue(userData.ToInt64(), out found))
			{
				LuaStatic.traceback(L, "Lua traceback:");
				LuaDLL.lua_error(L);
				return 1;
			}
			ECGameSession session = (ECGameSession)found;
			// lua_tonumber gives a double, which is narrowed to float; a non-number gives 0.
			float deltaTime = (float)LuaDLL.lua_tonumber(L, 2);
			session.Tick(deltaTime);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SendLuaProtocol(IntPtr L)
		{
			IntPtr userData = LuaDLL.lua_touserdata(L, 1);
			object found;
			if (!LuaStatic.objs.TryGetValue(userData.ToInt64(), out found))
			{
				LuaStatic.traceback(L, "Lua traceback:");
				LuaDLL.lua_error(L);
				return 1;
			}
			ECGameSession session = (ECGameSession)found;
			int protocolType = LuaDLL.lua_tointeger(L, 2);
			// Argument 3 has no nil check, so it is cast straight from whatever Funcs.GetObj
			// returns.
			GNET.Common.OctetsStream stream = (GNET.Common.OctetsStream)Funcs.GetObj(L, 3);
			// The protocol type and stream are wrapped in a new CommonData before being sent.
			session.SendNetData(new GNET.CommonData(protocolType, stream));
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetProtocols(IntPtr L)
		{
			ECGameSession session = LuaStatic.CheckObj<ECGameSession>(L, 1);
			List<GNET.CommonData> protocols = session.GetProtocols();
			// Builds a flat array of pairs: with two protocols the table is {type1, obj1, type2,
			// obj2}, indices 1 to 4.
			LuaDLL.lua_newtable(L);
			int index = 1;
			foreach (GNET.CommonData protocol in protocols)
			{
				LuaDLL.lua_pushinteger(L, protocol.getProtocolType());
				// lua_rawseti at -2 stores the just-pushed value into the table below it and pops
				// that value, so the table stays at -1 for the next pair.
				LuaDLL.lua_rawseti(L, -2, index);
				index++;
				LuaStatic.AddGameObject2Lua(L, protocol);
				LuaDLL.lua_rawseti(L, -2, index);
				index++;
			}
			// The list is emptied once its entries are in the Lua table, so a later call returns
			// only entries added after this one.
			protocols.Clear();
			return 1;
		}

		public static void Register(IntPtr L)
		{
			// Each function is pushed and then stored into the new table under its Lua name; the
			// table stays at -1 throughout.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(ConnectToServer) );
			LuaDLL.lua_setfield(L, -2, "ConnectToServer");

			LuaDLL.lua_pushcfunction(L,new lua_CFunction(Close) );
			LuaDLL.lua_setfield(L, -2, "Close");

			LuaDLL.lua_pushcfunction(L,new lua_CFunction(Instance) );
			LuaDLL.lua_setfield(L, -2, "Instance");

			LuaDLL.lua_pushcfunction(L,new lua_CFunction(OnPrtc_Challenge) );
			LuaDLL.lua_setfield(L, -2, "OnPrtc_Challenge");

			LuaDLL.lua_pushcfunction(L,new lua_CFunction(OnPrtc_KeyExchange) );
			LuaDLL.lua_setfield(L, -2, "OnPrtc_KeyExchange");

			LuaDLL.lua_pushcfunction(L,new lua_CFunction(SetChannel) );
			LuaDLL.lua_setfield(L, -2, "SetChannel");

			LuaDLL.lua_pushcfunction(L,new lua_CFunction(SetPlatform) );
			LuaDLL.lua_setfield(L, -2, "SetPlatform");

			LuaDLL.lua_pushcfunction(L,new lua_CFunction(SetSubChannel) );
			LuaDLL.lua_setfield(L, -2, "SetSubChannel");

			// unbind is mapped to the shared dummyFunction.
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(LuaInterface.LuaStatic.dummyFunction) );
			LuaDLL.lua_setfield(L, -2, "unbind");
			
			
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(Tick) );
			LuaDLL.lua_setfield(L, -2, "Tick");

			LuaDLL.lua_pushcfunction(L,new lua_CFunction(SendLuaProtocol) );
			LuaDLL.lua_setfield(L, -2, "SendLuaProtocol");

			LuaDLL.lua_pushcfunction(L,new lua_CFunction(GetProtocols) );
			LuaDLL.lua_setfield(L, -2, "GetProtocols");

			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(ECGameSession));
			LuaDLL.lua_pop(L, 1);
		}


		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			// Any other initialize type does nothing.
			switch(initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
				Register(L);
				break;
				
				case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink(L);
				break;
				
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
				LuaStringToTypeMapper.Instance.AddClassType(typeof(ECGameSession));
				break;
			}
		}


		
		public static void SetMtLink(IntPtr L)
		{
            // In the true branch the class metatable is pushed and then popped by
            // lua_setmetatable, leaving the class table on the stack.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(ECGameSession));
            if(LuaInterface.LuaStatic.GetClassMetatable(L,typeof(ECGameSession)))
			{
				LuaDLL.lua_setmetatable(L, -2);			
			}
			// This table carries the type name and the __gc hook that calls GameObjectGC.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "ECGameSession");
			LuaDLL.lua_setfield(L, -2, "name");
			// Set Table MetaTable
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			// Stack is class table, named table, empty table, createcstable; the three
			// pushvalue(-4) calls copy those three tables in order as its arguments.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			// The pcall result is not checked; the function's own return values are discarded.
			LuaDLL.lua_pcall(L, 3, 0, 0);
			
			// The empty table, now set up by createcstable, becomes the metatable of the named
			// table and is popped.
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// Index -3 is the named table, so package.loaded.ECGameSession points to it.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "ECGameSession");
			// The global is only set when the mapper accepts the short name.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ECGameSession"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "ECGameSession");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(ECGameSession));
			// The five popped slots are the class table, named table, package, package.loaded and
			// the copy pushed for RegisterUserdataMetatable.
			LuaDLL.lua_pop(L, 5);
		}
		
        
        
    }
    public class LuaECMonoEventBehavor
    {
		/// <summary>
		/// Same shared dictionary as LuaStatic.objs.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SetCallBack(IntPtr L)
		{
			ECMonoEventBehavor behavior = Funcs.GetObj(L, 1) as ECMonoEventBehavor;
			if (behavior == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaRegistryRef callback = null;
			// Any non-function argument, nil included, passes null to SetCallBack.
			if (LuaDLL.lua_isfunction(L, 2))
			{
				// A copy of the function is pushed so CreateRef works on the top of the stack and
				// argument 2 stays in place.
				LuaDLL.lua_pushvalue(L, 2);
				callback = LuaRegistryRef.CreateRef(L);
			}
			behavior.SetCallBack(callback);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr userData = LuaDLL.lua_touserdata(L, 1);
			object found;
			// Returns true either when the address is not in objs or when it maps to a null entry;
			// a live behaviour gives false.
			if (objs.TryGetValue(userData.ToInt64(), out found))
			{
				ECMonoEventBehavor behavior = (ECMonoEventBehavor)found;
				LuaDLL.lua_pushboolean(L, behavior == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(SetCallBack) );
			LuaDLL.lua_setfield(L, -2, "SetCallBack");

			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_isnil) );
			LuaDLL.lua_setfield(L, -2, "get_isnil");

			// unbind maps to the shared dummyFunction here as well.
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(LuaInterface.LuaStatic.dummyFunction) );
			LuaDLL.lua_setfield(L, -2, "unbind");
			
			
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(ECMonoEventBehavor));
			LuaDLL.lua_pop(L, 1);
		}


		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			// Types other than the three listed do nothing.
			switch(initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
				Register(L);
				break;
				
				case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink(L);
				break;
				
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
				LuaStringToTypeMapper.Instance.AddClassType(typeof(ECMonoEventBehavor));
				break;
			}
		}


		
		public static void SetMtLink(IntPtr L)
		{
            LuaInterface.LuaStatic.GetClassTable(L, typeof(ECMonoEventBehavor));
            if(LuaInterface.LuaStatic.GetClassMetatable(L,typeof(ECMonoEventBehavor)))
			{
				LuaDLL.lua_setmetatable(L, -2);			
			}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "ECMonoEventBehavor");
			LuaDLL.lua_setfield(L, -2, "name");
			// Set Table MetaTable
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			// Stack trace matches the session class: createcstable receives the class table, the
			// named table and the fresh table.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			// package.loaded.ECMonoEventBehavor is set to the named table at -3.
			LuaDLL.lua_setfield(L, -2, "ECMonoEventBehavor");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ECMonoEventBehavor"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "ECMonoEventBehavor");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(ECMonoEventBehavor));
			// Pops the class table, named table, package, package.loaded and the copy passed to
			// RegisterUserdataMetatable.
			LuaDLL.lua_pop(L, 5);
		}
		
        
        
        
        
        
    }
}
