/*
 * Exposes StreamingAssetHelper's static methods SetDebugBaseDir, MakePath and ReadFileText to Lua.
 * Each reads a string from stack index 1 and pushes any string result back. No instance is
 * involved, so there is no object check and no isnil callback. Initialize dispatches three setup
 * phases: Register builds the callback table, SetMtLink publishes the StreamingAssetHelper table
 * in package.loaded and possibly as a global, and LUA_ADD_TYPE_NAME records the type with
 * LuaStringToTypeMapper.
 */
using System;
using System.Collections.Generic;
namespace LuaGenerated
{
    public class LuaStreamingAssetHelper
    {
        /// <summary>
        /// Shares the dictionary instance of LuaStatic.objs; no method here reads it.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int SetDebugBaseDir(IntPtr L)
		{
			// The string argument is at index 1, since a static call has no object first; nothing
			// is pushed, so 0 results.
			string arg0 = LuaInterface.LuaDLL.lua_tostring(L, 1);
			StreamingAssetHelper.SetDebugBaseDir(arg0);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int MakePath(IntPtr L)
		{
			string arg0 = LuaInterface.LuaDLL.lua_tostring(L, 1);
			string o = StreamingAssetHelper.MakePath(arg0);
			// The string from MakePath is returned to Lua as the single result.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int ReadFileText(IntPtr L)
		{
			string arg0 = LuaInterface.LuaDLL.lua_tostring(L, 1);
			// ReadFileText's string result goes back as one Lua string.
			string o = StreamingAssetHelper.ReadFileText(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
        	// initializeType values without a case here do nothing.
        	switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(StreamingAssetHelper));
					break;
			}
        }
        public static void Register(IntPtr L)
        {
            // Each setfield at -2 stores the function just pushed into the new table and pops it;
            // unbind maps to LuaStatic.dummyFunction.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, SetDebugBaseDir);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetDebugBaseDir");
			LuaInterface.LuaDLL.lua_pushcfunction(L, MakePath);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "MakePath");
			LuaInterface.LuaDLL.lua_pushcfunction(L, ReadFileText);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ReadFileText");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            
            // The pop removes the table pushed by lua_newtable once RegisterClassTable has it.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(StreamingAssetHelper));
           	LuaInterface.LuaDLL.lua_pop(L, 1); 
        }
        
        public static void SetMtLink(IntPtr L)
        {
        	// The class table is fetched, a new named table with a __gc handler and an empty table
        	// are built, and all three go to createcstable before the empty table becomes the
        	// named table's metatable.
        	LuaInterface.LuaStatic.GetClassTable(L, typeof(StreamingAssetHelper));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(StreamingAssetHelper)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "StreamingAssetHelper");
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
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "StreamingAssetHelper");
            					
            // The global is set only when the short name is accepted; package.loaded always
            // receives the table.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("StreamingAssetHelper"))
            {
            	LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            	LuaInterface.LuaDLL.lua_setglobal(L, "StreamingAssetHelper");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(StreamingAssetHelper));
            // Pops the class table, named table, package, package.loaded and the copy passed to
            // RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
