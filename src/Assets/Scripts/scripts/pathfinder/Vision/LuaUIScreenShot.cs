/*
 * Binds UIScreenShot's two capture methods to Lua so that scripts can take a full-screen or
 * rectangular screenshot. Each call reads its arguments positionally from the Lua stack, passes
 * them to the component and pushes its one result back. The shared Initialize, Register and
 * SetMtLink sequence builds a function table for the register phase. It then creates a module
 * table named UIScreenShot, gives it a __gc handler and a createcstable-built metatable, and
 * exposes it through package.loaded and, when allowed, as a global.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaUIScreenShot
    {
	    /// <summary>
	    /// Alias of LuaStatic.objs; get_isnil uses it to look up handles by userdata address.
	    /// </summary>
	    public static readonly Dictionary<long, object> objs = LuaStatic.objs;

		[MonoPInvokeCallback(typeof(lua_CFunction))]
	    public static int SnapFullScreen(IntPtr L)
	    {
            // Slot 1 has to hold a UIScreenShot; anything else leads to a traceback and a Lua
            // error.
            var obj = Funcs.GetObj(L,1) as UIScreenShot;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	            // Lua argument layout: slot 2 is the string, slot 3 the integer, and slot 4 an
	            // optional callback.
	            string arg0 = null;
	            arg0 = LuaDLL.lua_tostring(L, 2);
	            int arg1 = 0;
	            arg1 = LuaDLL.lua_tointeger(L, 3);
	            UIScreenShot.CallbackDelegate arg2 = null;
	            // Nil in slot 4 means no callback. Any other value has to resolve to a
	            // UIScreenShot.CallbackDelegate, or the explicit cast throws.
	            if (!LuaDLL.lua_isnil(L, 4)) {
	                arg2 = ((UIScreenShot.CallbackDelegate)Funcs.GetObj(L, 4));
	            } else {
	                arg2 = null;
	            }
	            string o = obj.SnapFullScreen(arg0,arg1,arg2);
	            // Exactly one string is returned to Lua, whatever SnapFullScreen produced.
	            LuaDLL.lua_pushstring(L, o);
	            return 1;
        }
        

		[MonoPInvokeCallback(typeof(lua_CFunction))]
	    public static int SnapScreen(IntPtr L)
	    {
            var obj = Funcs.GetObj(L,1) as UIScreenShot;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
	            string arg0 = null;
	            arg0 = LuaDLL.lua_tostring(L, 2);
	            // The rectangle is taken from slot 3 by LuaStatic.ReadRectFromLua. Because Rect is
	            // a struct, arg1 ends up holding its own copy.
	            UnityEngine.Rect arg1 = default(UnityEngine.Rect);
	            UnityEngine.Rect rectArg = default(UnityEngine.Rect);
	            rectArg = LuaStatic.ReadRectFromLua(L, 3);
	            arg1 = rectArg;
	            int arg2 = 0;
	            arg2 = LuaDLL.lua_tointeger(L, 4);
	            UIScreenShot.CallbackDelegate arg3 = null;
	            // With the Rect in slot 3, the integer moves to slot 4 and the optional callback
	            // to slot 5, one position later than in SnapFullScreen.
	            if (!LuaDLL.lua_isnil(L, 5)) {
	                arg3 = ((UIScreenShot.CallbackDelegate)Funcs.GetObj(L, 5));
	            } else {
	                arg3 = null;
	            }
	            bool o = obj.SnapScreen(arg0,arg1,arg2,arg3);
	            // SnapScreen's bool result is returned as a Lua boolean.
	            LuaDLL.lua_pushboolean(L, o);
	            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // A handle that is absent from objs counts as nil, and so does one that maps to null.
            IntPtr ip = LuaDLL.lua_touserdata(L, 1);
            UIScreenShot obj = null;
            object tmpobj;
            if (objs.TryGetValue(ip.ToInt64(), out tmpobj))
            {
                obj = (UIScreenShot)tmpobj;
                LuaDLL.lua_pushboolean(L, obj == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Selects one setup step per phase; the LUA_ADD_TYPE_NAME phase registers the type with
        /// LuaStringToTypeMapper.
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIScreenShot));
                    break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // Builds the table of methods available to Lua, with "unbind" pointing at
            // LuaStatic.dummyFunction, and pops it after RegisterClassTable.
            LuaDLL.lua_newtable(L);
			
            LuaDLL.lua_pushcfunction(L, SnapFullScreen);
            LuaDLL.lua_setfield(L, -2, "SnapFullScreen");
            
            LuaDLL.lua_pushcfunction(L, SnapScreen);
            LuaDLL.lua_setfield(L, -2, "SnapScreen");
            

            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UIScreenShot));
            LuaDLL.lua_pop(L, 1);
        }  //Register


	    public static void SetMtLink(System.IntPtr L)
        {
            // SetMtLink looks up the class table under the same type that Register passes to
            // RegisterClassTable.
            LuaStatic.GetClassTable(L, typeof(UIScreenShot));
            if (LuaStatic.GetClassMetatable(L, typeof(UIScreenShot)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // The module table gets its name field and __gc = LuaStatic.GameObjectGC. The same
            // table is later passed to RegisterUserdataMetatable.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIScreenShot");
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
            LuaDLL.lua_setfield(L, -2, "UIScreenShot");

            // The global UIScreenShot is set only when LuaStringToTypeMapper accepts the short
            // name; package.loaded is set either way.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIScreenShot")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIScreenShot");
            }
	        
            LuaDLL.lua_pushvalue(L, -3);
	        LuaStatic.RegisterUserdataMetatable(L, typeof(UIScreenShot));
            // Pops T, the module table, package, loaded and the extra module copy.
            LuaDLL.lua_pop(L, 5);
	    } // SetMtLink
    } //class
} //namespace
