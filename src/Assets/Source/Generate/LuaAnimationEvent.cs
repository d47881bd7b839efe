/*
 * Exposes UnityEngine.AnimationEvent to Lua as static lua_CFunction callbacks: property getters
 * and setters, a constructor, and two registration routines. Each property callback takes its
 * target from Lua stack slot 1 through Funcs.GetObj and raises a Lua error with a traceback if
 * that is not an AnimationEvent. A getter then pushes one value and returns 1, and a setter reads
 * the new value from slot 2 and returns 0. Initialize runs one step per initialization phase.
 * Register stores the callback table with LuaStatic under the AnimationEvent type, and SetMtLink
 * later fetches the table by that same type, links metatables and publishes the result.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace LuaGenerated.LuaUnityEngine
{
public class LuaAnimationEvent
{

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int get_animationState(IntPtr L)
	{
		// The `as` cast gives null both when slot 1 holds no object and when it holds an object of
		// another type, so both cases take the error path below.
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		// Both branches push through AddGameObject2Lua; the null branch passes a literal null
		// instead of the property value.
		if (self.animationState == null)
		{
			LuaStatic.AddGameObject2Lua(L, null);
		}
		else
		{
			LuaStatic.AddGameObject2Lua(L, self.animationState);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int get_floatParameter(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		// lua_pushnumber is given the float widened to a double, so Lua sees the float's exact
		// value, e.g. 0.1f arrives as 0.100000001490116.
		LuaDLL.lua_pushnumber(L, self.floatParameter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int set_floatParameter(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		// Under the standard Lua API a non-numeric argument reads as 0, and the double is narrowed
		// to float, so 1.0000000001 is stored as 1.
		self.floatParameter = (float)LuaDLL.lua_tonumber(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int get_functionName(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		LuaDLL.lua_pushstring(L, self.functionName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int set_functionName(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		// lua_tostring also accepts numbers, which Lua converts to their string form, so passing 3
		// stores "3".
		self.functionName = LuaDLL.lua_tostring(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int get_intParameter(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		// Read back with lua_tointeger in set_intParameter, so a value set from Lua returns
		// unchanged.
		LuaDLL.lua_pushinteger(L, self.intParameter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int set_intParameter(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		self.intParameter = (int)LuaDLL.lua_tointeger(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int get_messageOptions(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		// The enum travels as its integer value, e.g. SendMessageOptions.DontRequireReceiver is
		// pushed as 1.
		LuaDLL.lua_pushinteger(L, (int)self.messageOptions);
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int set_messageOptions(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		// Any integer is cast without being checked against the defined members, so 0 becomes
		// RequireReceiver and 1 becomes DontRequireReceiver.
		self.messageOptions = (UnityEngine.SendMessageOptions)LuaDLL.lua_tointeger(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int get_objectReferenceParameter(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		// For a UnityEngine.Object this == uses Unity's overloaded equality, so a destroyed object
		// whose native side is gone takes the null branch.
		if (self.objectReferenceParameter == null)
		{
			LuaStatic.AddGameObject2Lua(L, null);
		}
		else
		{
			LuaStatic.AddGameObject2Lua(L, self.objectReferenceParameter);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int set_objectReferenceParameter(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		// Lua nil clears the reference. Any other value goes through Funcs.GetObj and a hard cast,
		// which throws InvalidCastException if the object is not a UnityEngine.Object.
		if (!LuaDLL.lua_isnil(L, 2))
		{
	        self.objectReferenceParameter = (UnityEngine.Object)Funcs.GetObj(L, 2);
		}
		else
		{
	        self.objectReferenceParameter = null;
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int get_stringParameter(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		LuaDLL.lua_pushstring(L, self.stringParameter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int set_stringParameter(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		self.stringParameter = LuaDLL.lua_tostring(L, 2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int get_time(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		LuaDLL.lua_pushnumber(L, self.time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int set_time(IntPtr L)
	{
		UnityEngine.AnimationEvent self = Funcs.GetObj(L, 1) as UnityEngine.AnimationEvent;
		if (self == null)
		{
			LuaStatic.traceback(L, "nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}

		self.time = (float)LuaDLL.lua_tonumber(L, 2);
		return 0;
	}

    [MonoPInvokeCallback(typeof(lua_CFunction))]
	static public int AnimationEvent(IntPtr L)
	{
		UnityEngine.AnimationEvent o;
        // Built with the parameterless constructor; no arguments are read from the Lua stack.
        o = new UnityEngine.AnimationEvent();
        // Pushes the new instance as the single return value to Lua.
        LuaStatic.AddGameObject2Lua(L, o);
		return 1;
	}

    public static void Initialize(IntPtr L, LuaInitializeType initializeType)
    {
        // Each phase runs one step; unknown phase values are ignored.
        switch (initializeType)
        {
            case LuaInitializeType.LUA_REGISTER:
                Register(L);
                break;

            case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);
                break;

            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                // Records the type so that SetMtLink can later check the short name
                // "AnimationEvent" with IsValidTypeShortName.
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.AnimationEvent));
                break;

            default:
                break;
        }
    }

    public static void Register(IntPtr L)
	{
		// The new table stays at -1. Each pushcfunction puts the table at -2, and setfield pops
		// the function into it, so the table is back on top after every pair.
		LuaDLL.lua_newtable(L);
		LuaDLL.lua_pushcfunction(L, get_animationState);
		LuaDLL.lua_setfield(L, -2, "get_animationState");
		LuaDLL.lua_pushcfunction(L, get_floatParameter);
		LuaDLL.lua_setfield(L, -2, "get_floatParameter");
		LuaDLL.lua_pushcfunction(L, set_floatParameter);
		LuaDLL.lua_setfield(L, -2, "set_floatParameter");
		LuaDLL.lua_pushcfunction(L, get_functionName);
		LuaDLL.lua_setfield(L, -2, "get_functionName");
		LuaDLL.lua_pushcfunction(L, set_functionName);
		LuaDLL.lua_setfield(L, -2, "set_functionName");
		LuaDLL.lua_pushcfunction(L, get_intParameter);
		LuaDLL.lua_setfield(L, -2, "get_intParameter");
		LuaDLL.lua_pushcfunction(L, set_intParameter);
		LuaDLL.lua_setfield(L, -2, "set_intParameter");
		LuaDLL.lua_pushcfunction(L, get_messageOptions);
		LuaDLL.lua_setfield(L, -2, "get_messageOptions");
		LuaDLL.lua_pushcfunction(L, set_messageOptions);
		LuaDLL.lua_setfield(L, -2, "set_messageOptions");
		LuaDLL.lua_pushcfunction(L, get_objectReferenceParameter);
		LuaDLL.lua_setfield(L, -2, "get_objectReferenceParameter");
		LuaDLL.lua_pushcfunction(L, set_objectReferenceParameter);
		LuaDLL.lua_setfield(L, -2, "set_objectReferenceParameter");
		LuaDLL.lua_pushcfunction(L, get_stringParameter);
		LuaDLL.lua_setfield(L, -2, "get_stringParameter");
		LuaDLL.lua_pushcfunction(L, set_stringParameter);
		LuaDLL.lua_setfield(L, -2, "set_stringParameter");
		LuaDLL.lua_pushcfunction(L, get_time);
		LuaDLL.lua_setfield(L, -2, "get_time");
		LuaDLL.lua_pushcfunction(L, set_time);
		LuaDLL.lua_setfield(L, -2, "set_time");
		LuaDLL.lua_pushcfunction(L, AnimationEvent);
		LuaDLL.lua_setfield(L, -2, "AnimationEvent");
		// The name "unbind" maps to LuaStatic.dummyFunction.
		LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
		LuaDLL.lua_setfield(L, -2, "unbind");
        LuaStatic.RegisterClassTable(L, typeof(UnityEngine.AnimationEvent));
		// Removes the one table this method pushed with lua_newtable.
		LuaDLL.lua_pop(L, 1);
	}

	public static void SetMtLink(IntPtr L)
	{
        // Pushes the class table stored by Register. Only when GetClassMetatable reports true is
        // the pushed metatable popped onto that table by lua_setmetatable.
        LuaStatic.GetClassTable(L, typeof(UnityEngine.AnimationEvent));
        if(LuaStatic.GetClassMetatable(L, typeof(UnityEngine.AnimationEvent)))
        {
            LuaDLL.lua_setmetatable(L, -2);
        }

		// A second table holds a name and a __gc handler; this is the table published below.
		LuaDLL.lua_newtable(L);
		LuaDLL.lua_pushstring(L, "AnimationEvent");
		LuaDLL.lua_setfield(L, -2, "name");

		LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
		LuaDLL.lua_setfield(L, -2, "__gc");
        
        LuaDLL.lua_newtable(L);

        // After the three pushes the stack is class table, named table, empty table,
        // createcstable, and then copies of the three tables in that order. The function is called
        // with those three as arguments.
        LuaDLL.lua_getglobal(L, "createcstable");
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);

        // pcall with 0 results consumes the function and its three arguments.
        LuaDLL.lua_pcall(L, 3, 0, 0);
        // The empty table, possibly filled by createcstable, becomes the metatable of the named
        // table.
        LuaDLL.lua_setmetatable(L, -2);

        LuaDLL.lua_getglobal(L, "package");
        LuaDLL.lua_getfield(L, -1, "loaded");
        // With package and package.loaded on top, -3 is the named table. It is stored as
        // package.loaded["UnityEngine.AnimationEvent"], so require of that name returns it.
        LuaDLL.lua_pushvalue(L, -3);
        LuaDLL.lua_setfield(L, -2, "UnityEngine.AnimationEvent");
        
        // Sets the global AnimationEvent only if the type mapper accepts the short name.
        if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AnimationEvent"))
        {
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setglobal(L, "AnimationEvent");
        }

	    // Another copy of the named table is pushed for RegisterUserdataMetatable.
	    LuaDLL.lua_pushvalue(L, -3);
        LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.AnimationEvent));
        // The count 5 matches the class table, the named table, package, package.loaded and the
        // last copy, on the condition that RegisterUserdataMetatable leaves the stack as it found
        // it.
        LuaDLL.lua_pop(L, 5);
	}
    /// <summary>
    /// Holds the dictionary that LuaStatic.objs yields at class initialization; readonly fixes this
    /// reference, not the dictionary's contents.
    /// </summary>
    public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;
}
}
