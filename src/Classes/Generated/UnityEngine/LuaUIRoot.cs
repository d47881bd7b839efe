/*
 * Lets Lua scripts use UIRoot. It reads and writes the scaling and height settings and the DPI and
 * portrait flags, and reads activeHeight and pixelSizeAdjustment. It also calls the two
 * GetPixelSizeAdjustment overloads and the two static Broadcast overloads, and checks whether a
 * handle is still live. Each C# overload gets its own Lua name with a parameter-type suffix, so
 * scripts pick the overload by name. Initialize is called once per phase: Register fills the
 * callback table, and SetMtLink wraps it in a module table published through package.loaded and,
 * when the short name is accepted, as a global.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaGenerated
{
	public class LuaUIRoot
	{
/// <summary>
/// Same dictionary instance as LuaStatic.objs, shared with the other bindings; get_isnil looks
/// handles up here by userdata address.
/// </summary>
public static readonly Dictionary<long, object> objs = LuaStatic.objs;
        static LuaInterface.lua_CFunction getScalingStyleFunction = null;
        static LuaInterface.lua_CFunction setScalingStyleFunction = null;
        static LuaInterface.lua_CFunction getManualHeightFunction = null;
        static LuaInterface.lua_CFunction setManualHeightFunction = null;
        static LuaInterface.lua_CFunction getMinimumHeightFunction = null;
        static LuaInterface.lua_CFunction setMinimumHeightFunction = null;
        static LuaInterface.lua_CFunction getMaximumHeightFunction = null;
        static LuaInterface.lua_CFunction setMaximumHeightFunction = null;
        static LuaInterface.lua_CFunction getAdjustByDPIFunction = null;
        static LuaInterface.lua_CFunction setAdjustByDPIFunction = null;
        static LuaInterface.lua_CFunction getShrinkPortraitUIFunction = null;
        static LuaInterface.lua_CFunction setShrinkPortraitUIFunction = null;
        static LuaInterface.lua_CFunction getActiveHeightFunction = null;
        static LuaInterface.lua_CFunction getPixelSizeAdjustmentFunction = null;
        static LuaInterface.lua_CFunction getPixelSizeAdjustmentGameObjectFunction = null;
        static LuaInterface.lua_CFunction getPixelSizeAdjustmentIntFunction = null;
        static LuaInterface.lua_CFunction broadcastStringFunction = null;
        static LuaInterface.lua_CFunction broadcastStringObjectFunction = null;
        static LuaInterface.lua_CFunction getIsNilFunction = null;
        static LuaInterface.lua_CFunction unbindFunction = null;
        static LuaInterface.lua_CFunction gcFunction = null;
        /// <summary>
        /// Pushes the Scaling enum as its underlying integer, so scripts compare against numbers,
        /// not names.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_scalingStyle(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    LuaDLL.lua_pushinteger(L, (int)res.scalingStyle);
		    return 1;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_scalingStyle(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    // Any integer is cast to UIRoot.Scaling, even one with no named member; a non-number
		    // argument reads as 0 through lua_tointeger.
		    res.scalingStyle = (UIRoot.Scaling)LuaDLL.lua_tointeger(L, 2);
		    return 0;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_manualHeight(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    LuaDLL.lua_pushinteger(L, res.manualHeight);
		    return 1;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_manualHeight(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    // Heights arrive as Lua integers and are cast to int; minimumHeight and maximumHeight
		    // below follow the same pattern.
		    res.manualHeight = (int)LuaDLL.lua_tointeger(L, 2);
		    return 0;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_minimumHeight(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    LuaDLL.lua_pushinteger(L, res.minimumHeight);
		    return 1;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_minimumHeight(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    res.minimumHeight = (int)LuaDLL.lua_tointeger(L, 2);
		    return 0;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_maximumHeight(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    LuaDLL.lua_pushinteger(L, res.maximumHeight);
		    return 1;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_maximumHeight(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    res.maximumHeight = (int)LuaDLL.lua_tointeger(L, 2);
		    return 0;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_adjustByDPI(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    LuaDLL.lua_pushboolean(L, res.adjustByDPI);
		    return 1;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_adjustByDPI(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    // nil and false give false; every other Lua value, including 0, gives true.
		    res.adjustByDPI = LuaDLL.lua_toboolean(L, 2);
		    return 0;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_shrinkPortraitUI(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    LuaDLL.lua_pushboolean(L, res.shrinkPortraitUI);
		    return 1;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_shrinkPortraitUI(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    res.shrinkPortraitUI = LuaDLL.lua_toboolean(L, 2);
		    return 0;
		}

        /// <summary>
        /// activeHeight is read-only from Lua: Register adds a getter but no setter for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_activeHeight(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    LuaDLL.lua_pushinteger(L, res.activeHeight);
		    return 1;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_pixelSizeAdjustment(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    // The float is pushed as a Lua number.
		    LuaDLL.lua_pushnumber(L, res.pixelSizeAdjustment);
		    return 1;
		}

        /// <summary>
        /// Static overload: slot 1 is a GameObject or nil, not a UIRoot, so there is no null-object
        /// check; nil is passed through as a null GameObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetPixelSizeAdjustment_GameObject(IntPtr L)
		{
		    GameObject obj = null;
		    if (!LuaDLL.lua_isnil(L, 1))
		    {
		        obj = (GameObject)LuaInterface.Funcs.GetObj(L, 1);
		    }
		    else
		    {
		        obj = null;
		    }
		    float ret = UIRoot.GetPixelSizeAdjustment(obj);
		    LuaDLL.lua_pushnumber(L, ret);
		    return 1;
		}

        /// <summary>
        /// Instance overload: the UIRoot comes from slot 1 and the height from slot 2. A non-number
        /// height reads as 0, so a call with only the object computes with h = 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetPixelSizeAdjustment_int(IntPtr L)
		{
		    UIRoot res = LuaInterface.Funcs.GetObj(L, 1) as UIRoot;
		    if (res == null)
		    {
		        LuaStatic.traceback(L, "nullobj call");
    			LuaDLL.lua_error(L);
    			return 1;
		    }
		    int h = 0;
		    h = (int)LuaDLL.lua_tointeger(L, 2);
		    float ret = res.GetPixelSizeAdjustment(h);
		    LuaDLL.lua_pushnumber(L, ret);
		    return 1;
		}

        /// <summary>
        /// Static call: the function name comes from slot 1, and no UIRoot instance is read from
        /// the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Broadcast_string(IntPtr L)
		{
		    string funcName = null;
		    funcName = LuaDLL.lua_tostring(L, 1);
		    UIRoot.Broadcast(funcName);
		    return 0;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Broadcast_string_object(IntPtr L)
		{
		    string funcName = null;
		    funcName = LuaDLL.lua_tostring(L, 1);
		    object param = null;
		    // The optional second argument becomes null when it is nil; any other value is
		    // unwrapped through Funcs.GetObj and passed on as an object without a type check.
		    if (!LuaDLL.lua_isnil(L, 2))
		    {
		        param = LuaInterface.Funcs.GetObj(L, 2);
		    }
		    else
		    {
		        param = null;
		    }
		    UIRoot.Broadcast(funcName, param);
		    return 0;
		}

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
		    // Returns false only when the address is found in objs and the stored UIRoot does not
		    // compare equal to null. An unknown address returns true, and an entry of another type
		    // makes the cast throw.
		    IntPtr udata = LuaDLL.lua_touserdata(L, 1);
		    UIRoot res = null;
		    object obj = null;
		    if (objs.TryGetValue(udata.ToInt64(), out obj))
		    {
		        res = (UIRoot)obj;
		        LuaDLL.lua_pushboolean(L, res == null);
		        return 1;
		    }
		    LuaDLL.lua_pushboolean(L, true);
		    return 1;
		}

	    public static void Initialize(IntPtr L, LuaInitializeType initializeType)
	    {
        // Only the three listed phases do anything; another LuaInitializeType value leaves this
        // type untouched.
        switch (initializeType)
        {
            case LuaInitializeType.LUA_REGISTER:
                Register(L);
                break;
            case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);
                break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UIRoot));
                break;
        }	    
	    }

		public static void Register(IntPtr L)
		{
			// Each callback is pushed and stored under its Lua name with setfield(-2). The
			// finished table goes to RegisterClassTable and is then popped, leaving the stack as
			// it was on entry.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_scalingStyle);
			LuaDLL.lua_setfield(L, -2, "get_scalingStyle");
			LuaDLL.lua_pushcfunction(L, set_scalingStyle);
			LuaDLL.lua_setfield(L, -2, "set_scalingStyle");
			LuaDLL.lua_pushcfunction(L, get_manualHeight);
			LuaDLL.lua_setfield(L, -2, "get_manualHeight");
			LuaDLL.lua_pushcfunction(L, set_manualHeight);
			LuaDLL.lua_setfield(L, -2, "set_manualHeight");
			LuaDLL.lua_pushcfunction(L, get_minimumHeight);
			LuaDLL.lua_setfield(L, -2, "get_minimumHeight");
			LuaDLL.lua_pushcfunction(L, set_minimumHeight);
			LuaDLL.lua_setfield(L, -2, "set_minimumHeight");
			LuaDLL.lua_pushcfunction(L, get_maximumHeight);
			LuaDLL.lua_setfield(L, -2, "get_maximumHeight");
			LuaDLL.lua_pushcfunction(L, set_maximumHeight);
			LuaDLL.lua_setfield(L, -2, "set_maximumHeight");
			LuaDLL.lua_pushcfunction(L, get_adjustByDPI);
			LuaDLL.lua_setfield(L, -2, "get_adjustByDPI");
			LuaDLL.lua_pushcfunction(L, set_adjustByDPI);
			LuaDLL.lua_setfield(L, -2, "set_adjustByDPI");
			LuaDLL.lua_pushcfunction(L, get_shrinkPortraitUI);
			LuaDLL.lua_setfield(L, -2, "get_shrinkPortraitUI");
			LuaDLL.lua_pushcfunction(L, set_shrinkPortraitUI);
			LuaDLL.lua_setfield(L, -2, "set_shrinkPortraitUI");
			LuaDLL.lua_pushcfunction(L, get_activeHeight);
			LuaDLL.lua_setfield(L, -2, "get_activeHeight");
			LuaDLL.lua_pushcfunction(L, get_pixelSizeAdjustment);
			LuaDLL.lua_setfield(L, -2, "get_pixelSizeAdjustment");
			LuaDLL.lua_pushcfunction(L, GetPixelSizeAdjustment_GameObject);
			LuaDLL.lua_setfield(L, -2, "GetPixelSizeAdjustment_GameObject");
			LuaDLL.lua_pushcfunction(L, GetPixelSizeAdjustment_int);
			LuaDLL.lua_setfield(L, -2, "GetPixelSizeAdjustment_int");
			LuaDLL.lua_pushcfunction(L, Broadcast_string);
			LuaDLL.lua_setfield(L, -2, "Broadcast_string");
			LuaDLL.lua_pushcfunction(L, Broadcast_string_object);
			LuaDLL.lua_setfield(L, -2, "Broadcast_string_object");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind maps to LuaStatic.dummyFunction rather than a callback in this class.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(UIRoot));
            LuaDLL.lua_pop(L, 1);
		}

        public static void SetMtLink(IntPtr L)
        {

            // The stack starts as [class table]. If GetClassMetatable reports a metatable,
            // setmetatable(-2) attaches it to the class table and pops it.
            LuaStatic.GetClassTable(L, typeof(UIRoot));

            if (LuaStatic.GetClassMetatable(L, typeof(UIRoot)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // The module table carries the type name and GameObjectGC as __gc. The same table is
            // later handed to RegisterUserdataMetatable, so these fields sit on the table given to
            // it.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIRoot");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
			// The stack is [class, module, fresh, createcstable, class, module, fresh]. The call
			// consumes the function and its three arguments and keeps no results, so [class,
			// module, fresh] remains.
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// The fresh table, as left by createcstable, becomes the module table's metatable and
			// is popped.
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// After package and package.loaded are pushed, -3 points at the module table, so
			// package.loaded["UIRoot"] is set to it.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIRoot");
			// The global is set only when LuaStringToTypeMapper accepts "UIRoot" as a short type
			// name; require works in either case.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIRoot"))
			{
			    LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIRoot");
			}
			// A copy of the module table is pushed as the argument for RegisterUserdataMetatable.
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIRoot));
            // Pops the class table, module table, package, package.loaded and that copy, returning
            // the stack to its entry height.
            LuaDLL.lua_pop(L, 5);		    
        }
	}
}
