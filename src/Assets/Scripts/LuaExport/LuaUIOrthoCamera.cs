/*
 * Exposes UIOrthoCamera to Lua through a small class table and a metatable. Initialize runs one
 * setup phase at a time: Register builds the class table, SetMtLink wires metatables and publishes
 * the result, and LUA_ADD_TYPE_NAME records the type with the name mapper. get_isnil checks Lua
 * userdata against the object map it shares with LuaStatic.
 */
namespace LuaGenerated
{
    using System;
    using System.Collections.Generic;
    using LuaInterface;
    
    
    public class LuaUIOrthoCamera
    {

		/// <summary>
		/// This refers to the same dictionary as LuaStatic.objs, so entries added elsewhere are
		/// visible here.
		/// </summary>
		public static readonly Dictionary<Int64, object> objs = LuaStatic.objs;

        public LuaUIOrthoCamera()
        {
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            // The userdata address, converted to Int64, is the key into objs.
            System.IntPtr userdata = LuaDLL.lua_touserdata(L, 1);
			UIOrthoCamera obj = null;
            object o;
            // The result is true when the key is missing or when the stored object is null.
            if (objs.TryGetValue(userdata.ToInt64(), out o))
            {
 				obj = (UIOrthoCamera)o;
                LuaDLL.lua_pushboolean(L, obj == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // Any other initializeType value falls through and does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UIOrthoCamera));
					break;
            }
        }

        public static void Register(System.IntPtr L)
        {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(UIOrthoCamera));

			LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
			LuaStatic.GetClassTable(L, typeof(UIOrthoCamera));

			if(LuaStatic.GetClassMetatable(L, typeof(UIOrthoCamera))){
				LuaDLL.lua_setmetatable(L, -2);
			}

			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIOrthoCamera");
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
			LuaDLL.lua_setfield(L, -2, "UIOrthoCamera");
			
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIOrthoCamera"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIOrthoCamera");
			}

			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIOrthoCamera));
			LuaDLL.lua_pop(L, 5);
        }
    }
}
