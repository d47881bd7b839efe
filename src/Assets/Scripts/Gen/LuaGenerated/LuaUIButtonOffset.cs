/*
 * Exposes the fields of a UIButtonOffset component to Lua as native callbacks: each getter or
 * setter reads the component from stack slot 1, then pushes a field's value or writes slot 2 into
 * it. Register builds a table of these callbacks and hands it to LuaStatic as the class table for
 * the type. SetMtLink then fetches that table by type and builds a separate named table that is
 * published in package.loaded, and also as a global when the short name is valid. Initialize runs
 * these as separate phases, and the LUA_REGISTER phase must come before LUA_SET_MTLINK.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
public class LuaUIButtonOffset
{
    /// <summary>
    /// Same dictionary instance as LuaStatic.objs, keyed by the integer value of a userdata
    /// pointer; get_isnil looks up wrapped objects here.
    /// </summary>
    public static readonly Dictionary<long,object> objs = LuaStatic.objs;

	/// <summary>
	/// Each delegate is held in a static field so it stays reachable while native Lua holds its
	/// function pointer, and MonoPInvokeCallback lets AOT builds marshal it.
	/// </summary>
	static lua_CFunction _m_get_tweenTarget = new lua_CFunction(get_tweenTarget);

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_tweenTarget (IntPtr L)
	{
		int error = 0; 
		object obj = null;
		UIButtonOffset returnValue = null;

		obj = Funcs.GetObj(L,1);
		returnValue = obj as UIButtonOffset;
		// A missing or wrong-typed slot 1 gives null from the as-cast, which raises a Lua error
		// instead of reading a field.
		if(returnValue == null)
		{
			LuaStatic.traceback( L, "nullobj call" );
			error = error +1;

		}
		else
		{
			if(returnValue.tweenTarget == null)
			{
				LuaStatic.AddGameObject2Lua(L,null);
			} else {
				LuaStatic.AddGameObject2Lua(L,returnValue.tweenTarget);
			}
		}

		if(error > 0)
		{
			LuaDLL.lua_error(L);
			return 1;

		}
		// Getters report one result, the value just pushed.
		return 1;
	}

	static lua_CFunction _m_set_tweenTarget = new lua_CFunction(set_tweenTarget);

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set_tweenTarget(IntPtr L)
	{
			int error = 0;
		object obj = null;
		UIButtonOffset val0;

			obj = Funcs.GetObj(L,1);
		val0 = obj as UIButtonOffset;
			if(val0 == null)
			{
			LuaStatic.traceback( L, "nullobj call" );
			error = error +1;

			}
		else
			{
		if(!LuaDLL.lua_isnil(L,2))
		{
			// The direct cast throws InvalidCastException if slot 2 holds a non-Transform object;
			// nil is handled separately below.
			val0.tweenTarget=(UnityEngine.Transform)Funcs.GetObj(L, 2);
		}
		else
		{
			val0.tweenTarget=null;
		}

			}

			if(error > 0)
			{
			LuaDLL.lua_error(L);
			return 1;

			}
			// Setters push nothing, so they report zero results.
			return 0;
	}


	static lua_CFunction _m_get_hover = new lua_CFunction(get_hover);

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_hover (IntPtr L)
	{
		int error = 0; 
		object obj = null;
		UIButtonOffset returnValue = null;

		obj = Funcs.GetObj(L,1);
		returnValue = obj as UIButtonOffset;
		if(returnValue == null)
		{
			LuaStatic.traceback( L, "nullobj call" );
			error = error +1;

		}
		else
		{
			LuaStatic.WriteVector3ToLua(L,returnValue.hover);
		}

		if(error > 0)
		{
			LuaDLL.lua_error(L);
			return 1;

		}
		return 1;
	}

	static lua_CFunction _m_set_hover = new lua_CFunction(set_hover);

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set_hover(IntPtr L)
	{
			int error = 0;
		object obj = null;
		UIButtonOffset val0;

			obj = Funcs.GetObj(L,1);
		val0 = obj as UIButtonOffset;
			if(val0 == null)
			{
			LuaStatic.traceback( L, "nullobj call" );
			error = error +1;

			}
		else
			{
		UnityEngine.Vector3 vt0;
		vt0 = default(UnityEngine.Vector3);
		// The Vector3 comes from slot 2, right after the component in slot 1, as with
		// obj:set_hover(v).
		vt0 = LuaStatic.ReadVector3FromLua(L,2);

		val0.hover=vt0;

			}

			if(error > 0)
			{
			LuaDLL.lua_error(L);
			return 1;

			}
			return 0;
	}


	static lua_CFunction _m_get_pressed = new lua_CFunction(get_pressed);

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_pressed (IntPtr L)
	{
		int error = 0; 
		object obj = null;
		UIButtonOffset returnValue = null;

		obj = Funcs.GetObj(L,1);
		returnValue = obj as UIButtonOffset;
		if(returnValue == null)
		{
			LuaStatic.traceback( L, "nullobj call" );
			error = error +1;

		}
		else
		{
			LuaStatic.WriteVector3ToLua(L,returnValue.pressed);
		}

		if(error > 0)
		{
			LuaDLL.lua_error(L);
			return 1;

		}
		return 1;
	}

	static lua_CFunction _m_set_pressed = new lua_CFunction(set_pressed);

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set_pressed(IntPtr L)
	{
			int error = 0;
		object obj = null;
		UIButtonOffset val0;

			obj = Funcs.GetObj(L,1);
		val0 = obj as UIButtonOffset;
			if(val0 == null)
			{
			LuaStatic.traceback( L, "nullobj call" );
			error = error +1;

			}
		else
			{
		UnityEngine.Vector3 vt0;
		vt0 = default(UnityEngine.Vector3);
		vt0 = LuaStatic.ReadVector3FromLua(L,2);

		val0.pressed=vt0;

			}

			if(error > 0)
			{
			LuaDLL.lua_error(L);
			return 1;

			}
			return 0;
	}


	static lua_CFunction _m_get_duration = new lua_CFunction(get_duration);

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_duration (IntPtr L)
	{
		int error = 0; 
		object obj = null;
		UIButtonOffset returnValue = null;

		obj = Funcs.GetObj(L,1);
		returnValue = obj as UIButtonOffset;
		if(returnValue == null)
		{
			LuaStatic.traceback( L, "nullobj call" );
			error = error +1;

		}
		else
		{
			LuaDLL.lua_pushnumber(L,returnValue.duration);
		}

		if(error > 0)
		{
			LuaDLL.lua_error(L);
			return 1;

		}
		return 1;
	}

	static lua_CFunction _m_set_duration = new lua_CFunction(set_duration);

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int set_duration(IntPtr L)
	{
			int error = 0;
		object obj = null;
		UIButtonOffset val0;

			obj = Funcs.GetObj(L,1);
		val0 = obj as UIButtonOffset;
			if(val0 == null)
			{
			LuaStatic.traceback( L, "nullobj call" );
			error = error +1;

			}
		else
			{
		float vt0;

		// Standard lua_tonumber yields 0 for a non-numeric value, so a bad argument sets duration
		// to 0 rather than failing; the double is narrowed to float, so 0.1 is stored as about
		// 0.100000001.
		vt0=(float)LuaDLL.lua_tonumber(L,2);

		val0.duration=(float)vt0;

			}

			if(error > 0)
			{
			LuaDLL.lua_error(L);
			return 1;

			}
			return 0;
	}


	static lua_CFunction _m_get_isnil = new lua_CFunction(get_isnil);

	[MonoPInvokeCallback(typeof(lua_CFunction))]
	public static int get_isnil (IntPtr L)
	{
		var ptr = LuaDLL.lua_touserdata(L,1);
		UIButtonOffset obj = null;
		object cobj = null;


		// True is pushed both when the pointer was never recorded in objs and when the recorded
		// object compares equal to null.
		if(objs.TryGetValue( ptr.ToInt64(),out cobj))
		{
			obj = (UIButtonOffset)cobj;
			LuaDLL.lua_pushboolean(L, obj == null);
		}else{
			LuaDLL.lua_pushboolean(L,true);
		}

		return 1;
	}
	public static void Initialize( IntPtr L, LuaInitializeType initializeType )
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

				LuaStringToTypeMapper.Instance.AddClassType(typeof(global::UIButtonOffset));


				break;
		}
	}
	/// <summary>
	/// Builds the method table: each pushcfunction leaves the function on top, so setfield at -2
	/// stores it into the table just below. The unbind entry points at a shared dummy function.
	/// </summary>
	public static void Register(IntPtr L)
	{
			LuaDLL.lua_newtable(L);
			
			LuaDLL.lua_pushcfunction(L, _m_get_tweenTarget);
			LuaDLL.lua_setfield(L, -2, "get_tweenTarget");

			LuaDLL.lua_pushcfunction(L, _m_set_tweenTarget);
			LuaDLL.lua_setfield(L, -2, "set_tweenTarget");


			LuaDLL.lua_pushcfunction(L, _m_get_hover);
			LuaDLL.lua_setfield(L, -2, "get_hover");

			LuaDLL.lua_pushcfunction(L, _m_set_hover);
			LuaDLL.lua_setfield(L, -2, "set_hover");


			LuaDLL.lua_pushcfunction(L, _m_get_pressed);
			LuaDLL.lua_setfield(L, -2, "get_pressed");

			LuaDLL.lua_pushcfunction(L, _m_set_pressed);
			LuaDLL.lua_setfield(L, -2, "set_pressed");


			LuaDLL.lua_pushcfunction(L, _m_get_duration);
			LuaDLL.lua_setfield(L, -2, "get_duration");

			LuaDLL.lua_pushcfunction(L, _m_set_duration);
			LuaDLL.lua_setfield(L, -2, "set_duration");


			LuaDLL.lua_pushcfunction(L, _m_get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");

			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");



			LuaStatic.RegisterClassTable(L, typeof(UIButtonOffset));
			
			// Pops the method table after it is handed to RegisterClassTable, restoring the stack
			// depth.
			LuaDLL.lua_pop(L, 1);
	}


	public static void SetMtLink(IntPtr L)
	{
			
			LuaStatic.GetClassTable(L, typeof(UIButtonOffset));

			if( LuaStatic.GetClassMetatable ( L , typeof( UIButtonOffset ) ) )
			{
				// Applies the class metatable to the class table only when GetClassMetatable
				// reports one; the setmetatable call pops it.
				LuaDLL.lua_setmetatable(L,-2);
			}
			
			//粘贴一个元表1
			
			LuaDLL.lua_newtable(L);

			LuaDLL.lua_pushstring(L ,"UIButtonOffset");
			LuaDLL.lua_setfield(L ,-2  ,"name");
			
			LuaDLL.lua_pushcfunction(L ,LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L ,-2  ,"__gc");

			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L,"createcstable");

			// Each pushvalue -4 reaches three slots down as the stack grows, so createcstable
			// receives the class table, the named table and the empty table, in that order.
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			// The three arguments and the function are consumed; with zero results the empty table
			// is back on top.
			LuaDLL.lua_pcall(L, 3, 0, 0);

			// Makes that once-empty table the metatable of the named table, leaving the class
			// table and named table on the stack.
			LuaDLL.lua_setmetatable(L,-2);
			
			//粘贴类到全局表中去
			
			LuaDLL.lua_getglobal( L, "package");
			LuaDLL.lua_getfield( L, -1, "loaded");
			// With package and package.loaded pushed, -3 is the named table, so require
			// "UIButtonOffset" returns it.
			LuaDLL.lua_pushvalue(L,-3);
			LuaDLL.lua_setfield(L, -2, "UIButtonOffset");
					
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIButtonOffset"))
            {
				LuaDLL.lua_pushvalue(L,-3);
				LuaDLL.lua_setglobal(L,"UIButtonOffset");
			}


			LuaDLL.lua_pushvalue(L,-3);
			LuaStatic.RegisterUserdataMetatable(L,typeof(UIButtonOffset));
			// Five slots were added since entry: class table, named table, package, package.loaded
			// and the copy pushed for RegisterUserdataMetatable.
			LuaDLL.lua_pop(L,5);
	}
}
}
