/*
 * Exposes a UIScrollBar's scrollValue and barSize as Lua getter and setter functions, plus
 * ForceUpdate and a liveness check. Every accessor resolves stack slot 1 to a UIScrollBar and
 * raises a Lua error when that fails. Values cross between C# float and the Lua number type
 * through explicit conversions. Initialize is called once per phase. It registers the function
 * table, then builds and publishes a module table named UIScrollBar that is also handed to
 * RegisterUserdataMetatable.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaUIScrollBar
    {
	    /// <summary>
	    /// Refers to the shared LuaStatic.objs map rather than a copy, so entries added or removed
	    /// elsewhere show up here.
	    /// </summary>
	    public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_scrollValue(IntPtr L)
        {
            // Resolves slot 1; a null result covers a missing receiver as well as a wrong type.
            var obj = Funcs.GetObj(L,1) as UIScrollBar;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	                // The float is widened to a Lua number. 0.1f, for example, reads back in Lua
	                // as about 0.100000001490116, not 0.1.
	                LuaDLL.lua_pushnumber(L, obj.scrollValue);
	                return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_scrollValue(IntPtr L)
        {
            var obj = Funcs.GetObj(L,1) as UIScrollBar;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	                // The Lua number is narrowed from double to float, so precision is lost.
	                // Setting 0.1 stores the nearest float, 0.100000001490116. The value is
	                // assigned without range checking.
	                obj.scrollValue = (float)LuaDLL.lua_tonumber(L, 2);
	                return 0;
        }
        

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_barSize(IntPtr L)
        {
            var obj = Funcs.GetObj(L,1) as UIScrollBar;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	                // Widened from float in the same way as scrollValue.
	                LuaDLL.lua_pushnumber(L, obj.barSize);
	                return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_barSize(IntPtr L)
        {
            var obj = Funcs.GetObj(L,1) as UIScrollBar;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	                // Narrowed to float without clamping, exactly as in set_scrollValue.
	                obj.barSize = (float)LuaDLL.lua_tonumber(L, 2);
	                return 0;
        }
        

		[MonoPInvokeCallback(typeof(lua_CFunction))]
	    public static int ForceUpdate(IntPtr L)
	    {
            var obj = Funcs.GetObj(L,1) as UIScrollBar;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	            // Returns no values to Lua.
	            obj.ForceUpdate();
	            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Checks liveness by looking the userdata address up in objs, so a stale handle
            // returns true instead of raising the receiver error.
            IntPtr ip = LuaDLL.lua_touserdata(L, 1);
            UIScrollBar obj = null;
            object tmpobj;
            if (objs.TryGetValue(ip.ToInt64(), out tmpobj))
            {
                obj = (UIScrollBar)tmpobj;
                LuaDLL.lua_pushboolean(L, obj == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Unlisted phase values are ignored.
        /// </summary>
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            switch(initializeType) 
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIScrollBar));
                    break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // Seven entries go into this table: four accessors, ForceUpdate, get_isnil and
            // "unbind". RegisterClassTable receives it while it is on top, and the pop then
            // removes it.
            LuaDLL.lua_newtable(L);
			
            LuaDLL.lua_pushcfunction(L, get_scrollValue);
            LuaDLL.lua_setfield(L, -2, "get_scrollValue");
            
            LuaDLL.lua_pushcfunction(L, set_scrollValue);
            LuaDLL.lua_setfield(L, -2, "set_scrollValue");
            
            LuaDLL.lua_pushcfunction(L, get_barSize);
            LuaDLL.lua_setfield(L, -2, "get_barSize");
            
            LuaDLL.lua_pushcfunction(L, set_barSize);
            LuaDLL.lua_setfield(L, -2, "set_barSize");
            
            LuaDLL.lua_pushcfunction(L, ForceUpdate);
            LuaDLL.lua_setfield(L, -2, "ForceUpdate");
            

            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UIScrollBar));
            LuaDLL.lua_pop(L, 1);
        }  //Register


	    public static void SetMtLink(System.IntPtr L)
        {
            // Stack: T is the class table for UIScrollBar, with its class metatable attached only
            // when GetClassMetatable returns true.
            LuaStatic.GetClassTable(L, typeof(UIScrollBar));
            if (LuaStatic.GetClassMetatable(L, typeof(UIScrollBar)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIScrollBar");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
	        
            // createcstable(T, M, C) runs under pcall and its result count is 0. C then becomes
            // M's metatable, so the stack drops back to [T, M].
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
	        
            // With [T, M, package, loaded] on the stack, index -3 is M, which is stored as
            // package.loaded.UIScrollBar.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UIScrollBar");

            // The global is only an extra alias; require("UIScrollBar") still finds M when this
            // check fails.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIScrollBar")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIScrollBar");
            }
	        
            LuaDLL.lua_pushvalue(L, -3);
	        LuaStatic.RegisterUserdataMetatable(L, typeof(UIScrollBar));
            // Balances the stack by removing the five values left: T, M, package, loaded and the
            // copy of M passed to RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
	    } // SetMtLink
    } //class
} //namespace
