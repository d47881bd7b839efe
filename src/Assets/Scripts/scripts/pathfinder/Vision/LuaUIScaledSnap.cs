/*
 * Exposes a UIScaledSnap component to Lua scripts as C functions that get and set its container
 * GameObject and its runOnlyOnce flag, call Reposition, and test whether a handle is still alive.
 * Each accessor takes the receiver from Lua stack slot 1 and raises a Lua error when that slot
 * does not resolve to a UIScaledSnap. Initialize runs in three phases. The register phase builds a
 * table of these functions and hands it to LuaStatic. The metatable-link phase builds the module
 * table that Lua code actually sees and publishes it in package.loaded and, when allowed, as a
 * global.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaUIScaledSnap
    {
	    /// <summary>
	    /// Same dictionary instance as LuaStatic.objs, keyed by the address of a Lua userdata,
	    /// shared with every other binding class that reads LuaStatic.objs.
	    /// </summary>
	    public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_container(IntPtr L)
        {
            // The "as" cast turns a missing receiver or a receiver of another type into null, so
            // both cases take the error branch below.
            var obj = Funcs.GetObj(L,1) as UIScaledSnap;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	                // A null container still produces one return value, because AddGameObject2Lua
	                // is called with null rather than skipped.
	                if (obj.container == null) {
	                    LuaStatic.AddGameObject2Lua(L, null);
	                } else {
	                    LuaStatic.AddGameObject2Lua(L, obj.container);
	                }
	                return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_container(IntPtr L)
        {
            var obj = Funcs.GetObj(L,1) as UIScaledSnap;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	                // Passing nil clears the field; any other value has to resolve to a
	                // GameObject, since the explicit cast throws for an object of a different
	                // type.
	                if (!LuaDLL.lua_isnil(L, 2)) {
	                    obj.container = ((UnityEngine.GameObject)Funcs.GetObj(L, 2));
	                } else {
	                    obj.container = null;
	                }
	                return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_runOnlyOnce(IntPtr L)
        {
            var obj = Funcs.GetObj(L,1) as UIScaledSnap;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	                LuaDLL.lua_pushboolean(L, obj.runOnlyOnce);
	                return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_runOnlyOnce(IntPtr L)
        {
            var obj = Funcs.GetObj(L,1) as UIScaledSnap;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	                // Lua truthiness applies here: every value except nil and false becomes true,
	                // so the number 0 or an empty string turns the flag on.
	                obj.runOnlyOnce = LuaDLL.lua_toboolean(L, 2);
	                return 0;
        }
        

        [MonoPInvokeCallback(typeof(lua_CFunction))]
	    public static int Reposition(IntPtr L)
	    {
            var obj = Funcs.GetObj(L,1) as UIScaledSnap;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	            // Returns 0, so the Lua call yields no values.
	            obj.Reposition();
	            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Reads the raw userdata address instead of going through Funcs.GetObj. A handle that
            // is no longer in objs therefore answers true instead of raising the "nullobj call"
            // error.
            IntPtr ip = LuaDLL.lua_touserdata(L, 1);
            UIScaledSnap obj = null;
            object tmpobj;
            if (objs.TryGetValue(ip.ToInt64(), out tmpobj))
            {
                obj = (UIScaledSnap)tmpobj;
                LuaDLL.lua_pushboolean(L, obj == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Initialize does nothing for any initializeType not listed here.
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIScaledSnap));
                    break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // Each pushcfunction/setfield pair consumes the function it pushed and stores it in
            // this new table at -2, so the table stays on top until the final pop.
            LuaDLL.lua_newtable(L);
			
            LuaDLL.lua_pushcfunction(L, get_container);
            LuaDLL.lua_setfield(L, -2, "get_container");
            
            LuaDLL.lua_pushcfunction(L, set_container);
            LuaDLL.lua_setfield(L, -2, "set_container");
            
            LuaDLL.lua_pushcfunction(L, get_runOnlyOnce);
            LuaDLL.lua_setfield(L, -2, "get_runOnlyOnce");
            
            LuaDLL.lua_pushcfunction(L, set_runOnlyOnce);
            LuaDLL.lua_setfield(L, -2, "set_runOnlyOnce");
            
            LuaDLL.lua_pushcfunction(L, Reposition);
            LuaDLL.lua_setfield(L, -2, "Reposition");
            

            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            // "unbind" is registered as LuaStatic.dummyFunction.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UIScaledSnap));
            // Removes the function table that RegisterClassTable was given, which leaves the stack
            // as Register found it.
            LuaDLL.lua_pop(L, 1);
        }  //Register


	    public static void SetMtLink(System.IntPtr L)
        {
            // Works on a stack of T (the class table for this type, with its metatable attached
            // when GetClassMetatable reports one), M (the module table) and C (M's metatable). It
            // ends by popping exactly five slots.
            LuaStatic.GetClassTable(L, typeof(UIScaledSnap));
            if (LuaStatic.GetClassMetatable(L, typeof(UIScaledSnap)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIScaledSnap");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
	        
            // createcstable is called in protected mode with T, M and C and asked for no results.
            // The setmetatable that follows pops C and installs it as M's metatable, which leaves
            // [T, M].
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
	        
            // Stack is now [T, M, package, loaded], so -3 refers to M. That makes M the value of
            // package.loaded.UIScaledSnap, and require("UIScaledSnap") returns M.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UIScaledSnap");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIScaledSnap")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIScaledSnap");
            }
	        
            // A copy of M is pushed for RegisterUserdataMetatable. The pop of 5 then removes T, M,
            // package, loaded and that copy.
            LuaDLL.lua_pushvalue(L, -3);
	        LuaStatic.RegisterUserdataMetatable(L, typeof(UIScaledSnap));
            LuaDLL.lua_pop(L, 5);
	    } // SetMtLink
    } //class
} //namespace
