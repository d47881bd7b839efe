/*
 * Exposes TextureHolder's instance methods AddTexture, RemoveTexture and GetTexture to Lua, with
 * the holder at stack index 1 and a string key at index 2. Each call resolves the holder through
 * GetObj and raises a Lua error when it is null or of another type. Each then pushes one result: a
 * boolean for add and remove, the texture for get. get_isnil answers from the shared objs
 * registry. Initialize runs the register, metatable-link and type-name phases.
 */
using System;
using System.Collections.Generic;
namespace LuaGenerated
{
    public class LuaTextureHolder
    {
        /// <summary>
        /// Same dictionary instance as LuaStatic.objs, consulted by get_isnil.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int AddTexture(IntPtr L)
		{
			// as turns a null result or an object of another type into null, which ends in the Lua
			// error below; the return after lua_error only satisfies C#.
			TextureHolder _this = (LuaInterface.Funcs.GetObj(L, 1) as TextureHolder);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			string arg0 = LuaInterface.LuaDLL.lua_tostring(L, 2);
			UnityEngine.Texture arg1 = null;
			// A nil texture at index 3 is passed as null; any other value is cast explicitly and
			// throws InvalidCastException if it is not a Texture.
			if(!LuaInterface.LuaDLL.lua_isnil(L, 3)) 
			{
                arg1 = (UnityEngine.Texture)LuaInterface.Funcs.GetObj(L, 3);
			}
			else
			{
                arg1 = null;
			}
			// The boolean from AddTexture is the only result pushed.
			bool o = _this.AddTexture(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int RemoveTexture(IntPtr L)
		{
			TextureHolder _this = (LuaInterface.Funcs.GetObj(L, 1) as TextureHolder);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			string arg0 = LuaInterface.LuaDLL.lua_tostring(L, 2);
			// RemoveTexture's boolean is pushed as the single result.
			bool o = _this.RemoveTexture(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int GetTexture(IntPtr L)
		{
			TextureHolder _this = (LuaInterface.Funcs.GetObj(L, 1) as TextureHolder);
			if (_this == null) 
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			string arg0 = LuaInterface.LuaDLL.lua_tostring(L, 2);
			UnityEngine.Texture o = _this.GetTexture(arg0);
			// Texture is a UnityEngine.Object, whose == treats a destroyed object as null, so a
			// destroyed texture reaches Lua as a plain null rather than as the dead object.
			if(o == null) 
			{
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
			}
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
		{
			// The userdata address at index 1 is the objs key; an unknown address or a null entry
			// both push true.
			IntPtr self = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			
			TextureHolder obj = null;
			object outObj = null;
			if (objs.TryGetValue(self.ToInt64(), out outObj))
			{
				obj = (TextureHolder)outObj;
				LuaInterface.LuaDLL.lua_pushboolean(L, obj == null);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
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
					LuaStringToTypeMapper.Instance.AddClassType(typeof(TextureHolder));
					break;
			}
        }
        public static void Register(IntPtr L)
        {
            // Each setfield at -2 stores the function just pushed into this table and pops it;
            // unbind maps to LuaStatic.dummyFunction.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, AddTexture);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "AddTexture");
			LuaInterface.LuaDLL.lua_pushcfunction(L, RemoveTexture);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "RemoveTexture");
			LuaInterface.LuaDLL.lua_pushcfunction(L, GetTexture);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "GetTexture");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            
            // The pop removes the table pushed by lua_newtable once RegisterClassTable has it.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(TextureHolder));
           	LuaInterface.LuaDLL.lua_pop(L, 1); 
        }
        
        public static void SetMtLink(IntPtr L)
        {
        	// The class table is fetched, a TextureHolder table with name and __gc is built, and
        	// createcstable is called on the class table, that table and an empty table before the
        	// empty table becomes its metatable.
        	LuaInterface.LuaStatic.GetClassTable(L, typeof(TextureHolder));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(TextureHolder)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "TextureHolder");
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
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TextureHolder");
            					
            // package.loaded always gets the table; the global only when the short name is
            // accepted.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TextureHolder"))
            {
            	LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            	LuaInterface.LuaDLL.lua_setglobal(L, "TextureHolder");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(TextureHolder));
            // Pops the class table, named table, package, package.loaded and the copy passed to
            // RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
