/*
 * Lets Lua scripts work with a UIResizedSnap: read and write its container and runOnlyOnce
 * members, call Reposition, and check whether a wrapped handle still maps to an object. Initialize
 * runs one setup phase per call. Register builds the table of callbacks, and SetMtLink builds the
 * module table with its metatable and publishes it. In every callback the wrapped object sits at
 * stack slot 1 and any argument at slot 2.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaGenerated
{
	public class LuaUIResizedSnap
	{
/// <summary>
/// Same dictionary instance as LuaStatic.objs; keys are userdata addresses, values the C# objects
/// they wrap.
/// </summary>
public static readonly Dictionary<long, object> objs = LuaStatic.objs;
        static LuaInterface.lua_CFunction getContainerFunction = null;
        static LuaInterface.lua_CFunction setContainerFunction = null;
        static LuaInterface.lua_CFunction getRunOnlyOnceFunction = null;
        static LuaInterface.lua_CFunction setRunOnlyOnceFunction = null;
        static LuaInterface.lua_CFunction repositionFunction = null;
        static LuaInterface.lua_CFunction getIsNilFunction = null;
        static LuaInterface.lua_CFunction unbindFunction = null;
        static LuaInterface.lua_CFunction gcFunction = null;
        /// <summary>
        /// If slot 1 does not unwrap to a UIResizedSnap, it writes a traceback and raises a Lua
        /// error rather than pushing a result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_container(IntPtr L)
		{
		    UIResizedSnap res = LuaInterface.Funcs.GetObj(L, 1) as UIResizedSnap;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    GameObject ret = res.container;
            if (ret == null)
		    {
		        LuaStatic.AddGameObject2Lua(L, null);
		        return 1;
		    }
		    LuaStatic.AddGameObject2Lua(L, ret);
		    return 1;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_container(IntPtr L)
		{
		    UIResizedSnap res = LuaInterface.Funcs.GetObj(L, 1) as UIResizedSnap;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    // A Lua nil clears the reference; any other value must unwrap to a GameObject, or the
		    // cast throws InvalidCastException.
		    if (!LuaDLL.lua_isnil(L, 2))
		    {
		        res.container = (GameObject)LuaInterface.Funcs.GetObj(L, 2);
		    }
		    else
		    {
		        res.container = null;
		    }
		    return 0;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_runOnlyOnce(IntPtr L)
		{
		    UIResizedSnap res = LuaInterface.Funcs.GetObj(L, 1) as UIResizedSnap;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    LuaDLL.lua_pushboolean(L, res.runOnlyOnce);
		    return 1;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_runOnlyOnce(IntPtr L)
		{
		    UIResizedSnap res = LuaInterface.Funcs.GetObj(L, 1) as UIResizedSnap;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    // Lua truthiness applies: nil and false give false, while every other value, including
		    // 0, gives true.
		    res.runOnlyOnce = LuaDLL.lua_toboolean(L, 2);
		    return 0;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Reposition(IntPtr L)
		{
		    UIResizedSnap res = LuaInterface.Funcs.GetObj(L, 1) as UIResizedSnap;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    res.Reposition();
		    return 0;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
		    // Returns true when the userdata address is absent from objs, and otherwise when the
		    // stored reference compares equal to null; an entry of another type makes the cast
		    // throw.
		    IntPtr udata = LuaDLL.lua_touserdata(L, 1);
		    UIResizedSnap res = null;
		    object obj = null;
		    if (objs.TryGetValue(udata.ToInt64(), out obj))
		    {
		        res = (UIResizedSnap)obj;
		        LuaDLL.lua_pushboolean(L, res == null);
		        return 1;
		    }
		    LuaDLL.lua_pushboolean(L, true);
		    return 1;
		}

	    public static void Initialize(IntPtr L, LuaInitializeType initializeType)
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
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UIResizedSnap));
                break;
        }	    
	    }

		public static void Register(IntPtr L)
		{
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
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(UIResizedSnap));
            LuaDLL.lua_pop(L, 1);
		}

        public static void SetMtLink(IntPtr L)
        {

            // The stack starts as [class table]. When a class metatable exists, setmetatable(-2)
            // attaches it and pops it, so the class table is alone again.
            LuaStatic.GetClassTable(L, typeof(UIResizedSnap));

            if (LuaStatic.GetClassMetatable(L, typeof(UIResizedSnap)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIResizedSnap");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
			// The three -4 copies hand the class table, module table and fresh table to the Lua
			// global createcstable. With nresults 0 the stack returns to [class, module, fresh].
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// package.loaded["UIResizedSnap"] now holds the module table, so require with that
			// name returns it.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIResizedSnap");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIResizedSnap"))
			{
			    LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIResizedSnap");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIResizedSnap));
            // Removes the class table, module table, package, package.loaded and the copy pushed
            // at 188.
            LuaDLL.lua_pop(L, 5);		    
        }
	}
}
