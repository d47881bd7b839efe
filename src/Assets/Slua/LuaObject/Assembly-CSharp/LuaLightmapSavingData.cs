/*
 * Exposes LightmapSavingData to Lua. Each method wrapper takes its target from stack slot 1,
 * raises a Lua error if that is not a LightmapSavingData, converts any second argument, calls the
 * matching instance method and returns no values. Initialize runs one setup phase per call:
 * Register builds the table of callbacks, SetMtLink builds and publishes the named metatable, and
 * the type-name phase adds the type to LuaStringToTypeMapper.
 */
namespace LuaGenerated{
	public class LuaLightmapSavingData
	{
		
		/// <summary>
		/// Alias for the shared LuaStatic.objs dictionary, keyed by a Lua userdata's address;
		/// get_isnil reads it to find the C# object behind a handle.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int LoadData(System.IntPtr L)
		{
			
			// Slot 1 is the receiver, as in obj:LoadData(); the as-cast gives null when nothing
			// usable is there or the object is another type, and both cases take the error path.
			LightmapSavingData self = LuaInterface.Funcs.GetObj(L, 1) as LightmapSavingData;
			if(self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				// In standard Lua, lua_error raises the error and does not return normally, so the
				// return below is not reached.
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			self.LoadData();

			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int ClearLightMapAndLoadData(System.IntPtr L)
		{
			
			LightmapSavingData self = LuaInterface.Funcs.GetObj(L, 1) as LightmapSavingData;
			if(self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			self.ClearLightMapAndLoadData();

			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int LoadLightmapIndex(System.IntPtr L)
		{
			
			LightmapSavingData self = LuaInterface.Funcs.GetObj(L, 1) as LightmapSavingData;
			if(self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			self.LoadLightmapIndex();

			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int ReplaceData(System.IntPtr L)
		{
			
			LightmapSavingData self = LuaInterface.Funcs.GetObj(L, 1) as LightmapSavingData;
			if(self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			bool arg0 = false;
			// lua_toboolean gives false only for nil or false, so a missing argument passes false,
			// while 0 passes true.
			arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			
			self.ReplaceData(arg0);

			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int ApplyLightMapSettings(System.IntPtr L)
		{
			
			LightmapSavingData self = LuaInterface.Funcs.GetObj(L, 1) as LightmapSavingData;
			if(self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			int arg0 = 0;
			// lua_tointeger gives 0 for a missing or non-numeric argument, so
			// obj:ApplyLightMapSettings() calls ApplyLightMapSettings(0); the string "2" converts
			// to 2.
			arg0 = LuaInterface.LuaDLL.lua_tointeger(L, 2);
			
			self.ApplyLightMapSettings(arg0);

			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int ApplyLightProbe(System.IntPtr L)
		{
			
			LightmapSavingData self = LuaInterface.Funcs.GetObj(L, 1) as LightmapSavingData;
			if(self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			self.ApplyLightProbe();

			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L)
		{
			System.IntPtr objPtr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			LightmapSavingData v = null;
			object o = null;
			
			// Pushes true when the handle is absent from objs or maps to a null entry, false
			// otherwise; the cast throws if the entry holds another type.
			if(objs.TryGetValue(objPtr.ToInt64(), out o))
			{
				v=(LightmapSavingData)o;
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
			// Any other initializeType value does nothing.
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(LightmapSavingData));
					break;
			}
		}
		public static void Register(System.IntPtr L)
		{
			// Methods are stored by name into this table, which is at index -2 after each push.
			LuaInterface.LuaDLL.lua_newtable(L);
			//functions
			LuaInterface.LuaDLL.lua_pushcfunction(L, LoadData);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "LoadData");
			LuaInterface.LuaDLL.lua_pushcfunction(L, ClearLightMapAndLoadData);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ClearLightMapAndLoadData");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LoadLightmapIndex);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "LoadLightmapIndex");
			LuaInterface.LuaDLL.lua_pushcfunction(L, ReplaceData);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ReplaceData");
			LuaInterface.LuaDLL.lua_pushcfunction(L, ApplyLightMapSettings);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ApplyLightMapSettings");
			LuaInterface.LuaDLL.lua_pushcfunction(L, ApplyLightProbe);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ApplyLightProbe");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			//static variables, consts
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(LightmapSavingData));
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(System.IntPtr L)
		{
			
			LuaInterface.LuaStatic.GetClassTable(L, typeof(LightmapSavingData));
			// When GetClassMetatable reports true, the table it leaves on top becomes the
			// metatable of the class table below it.
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(LightmapSavingData)))
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			// set meta data
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "LightmapSavingData");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			LuaInterface.LuaDLL.lua_newtable(L);
			// Calls createcstable(classTable, meta, newTable): each pushvalue(-4) reaches one slot
			// deeper because the previous push shifted the stack, so the copies come out in that
			// order.
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// The third table becomes meta's metatable, leaving the class table and meta on the
			// stack.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			// Storing meta in package.loaded makes require return it without loading a file.
			LuaInterface.LuaDLL.lua_setfield(L, -2, "LightmapSavingData");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("LightmapSavingData"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "LightmapSavingData");
			}
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(LightmapSavingData));
			// Five slots: class table, meta, package, loaded and the copy pushed for
			// RegisterUserdataMetatable, which this count assumes stays on the stack.
			LuaInterface.LuaDLL.lua_pop(L, 5);
			
		}
	}
}
