/*
 * Exposes Directory.Exists and Directory.GetFiles to Lua as C callbacks that read their arguments
 * from the Lua stack and push results back. Initialize dispatches on the setup phase. Register
 * builds a function table and hands it to LuaStatic.RegisterClassTable. SetMtLink fetches the
 * class table, builds a second table with a name and __gc, links them through the Lua
 * createcstable function, and publishes that second table in package.loaded and possibly as global
 * Directory.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaSystem.LuaIO
{
    public class LuaDirectory
    {
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;
        public LuaDirectory() {}
		#region Core
	    [MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Exists(IntPtr L)
		{
			String param = null;
			param = LuaDLL.lua_tostring(L, 1);
			Boolean result = System.IO.Directory.Exists(param);
			
			LuaDLL.lua_pushboolean(L, result);
	
		    // One return value: the boolean pushed above.
		    return 1;
		}
		
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetFiles(IntPtr L)
		{
			String param1 = null;
			param1 = LuaDLL.lua_tostring(L, 1);
			String param2 = null;
			param2 = LuaDLL.lua_tostring(L, 2);
			System.IO.SearchOption param3 = 0;
			// Integer maps to SearchOption, so 0 is TopDirectoryOnly and 1 is AllDirectories; a
			// non-number argument reads as 0.
			param3 = (System.IO.SearchOption)LuaDLL.lua_tointeger(L, 3);
			String[] result = null;
			String error = null;
			try
			{
				result = System.IO.Directory.GetFiles(param1, param2, param3);
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			// Any exception from GetFiles becomes a Lua error carrying the exception message plus
			// traceback.
			if (error != null)
			{
				LuaStatic.traceback(L, error);
				LuaDLL.lua_error(L);
				return 1;
			}
			int i = 0;
			LuaDLL.lua_newtable(L);
			// Builds a 1-based array: for two paths a and b the table ends as {[1]=a, [2]=b}.
			foreach (string iter in result)
			{
			    LuaDLL.lua_pushstring(L, iter);
			    i++;
			    LuaDLL.lua_pushnumber(L, i);
			    // Moves the index below the path so settable sees table, key, value and pops both.
			    LuaDLL.lua_insert(L, -2);
			    LuaDLL.lua_settable(L, -3);
			}
	
		    return 1;
		}
        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
            case LuaInitializeType.LUA_REGISTER:
                 Register(L);
                 break;
            case LuaInitializeType.LUA_SET_MTLINK:
                 SetMtLink(L);
                 break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(System.IO.Directory));
                break;
            }
        }

		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);

			
			LuaDLL.lua_pushcfunction(L, Exists);
			LuaDLL.lua_setfield(L, -2, "Exists");

			LuaDLL.lua_pushcfunction(L, GetFiles);
			LuaDLL.lua_setfield(L, -2, "GetFiles");

			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");

	        LuaStatic.RegisterClassTable(L, typeof(System.IO.Directory));
			// Pops the function table so Register leaves the stack as it found it.
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(System.IO.Directory));
		    if (LuaStatic.GetClassMetatable(L, typeof(System.IO.Directory))) {
		    	LuaDLL.lua_setmetatable(L, -2);
		    }

			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, typeof(System.IO.Directory).Name);
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");

			LuaDLL.lua_newtable(L); // cstable metatable
			LuaDLL.lua_getglobal(L, "createcstable");
			// Each -4 copy lands on the next original, so createcstable receives the class table,
			// the new table and the metatable in that order.
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0); // call createcstable
			// Makes the metatable built above the metatable of the name/__gc table, popping it.
			LuaDLL.lua_setmetatable(L, -2);

			// add LuaReg to "package.loaded"
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// Index -3 here is the name/__gc table, not the class table, so that table is what
			// gets published.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "System.IO.Directory");

			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("Directory")) {
				// add LuaReg to _G as Directory
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "Directory");
			}

			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(System.IO.Directory));
			
			// The five are the class table, the name/__gc table, package, package.loaded and the
			// copy pushed before RegisterUserdataMetatable.
			LuaDLL.lua_pop(L, 5);
		}
		#endregion
    }
}
