/*
 * Exposes the UIPlayTween component to Lua as a class table of C callbacks. Each callback reads
 * its arguments from the Lua stack at L, with the instance at index 1 and any new value at index
 * 2, and returns how many values it pushed back. Enum fields cross as integers, booleans as Lua
 * booleans, objects through Funcs.GetObj and LuaStatic.AddGameObject2Lua, and onFinished as a
 * 1-based array table. Initialize drives setup in phases: Register hands the table of callbacks to
 * LuaStatic.RegisterClassTable, and SetMtLink fetches the class table for the same type, wires
 * metatables and publishes a module table under package.loaded.
 */
#pragma warning disable 414
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaUIPlayTween
	{
		/// <summary>
		/// Shares LuaStatic.objs, keyed by userdata pointer as a long; only get_isnil reads it
		/// directly, to test an object without going through Funcs.GetObj.
		/// </summary>
		static public readonly Dictionary<long, object> objs = LuaStatic.objs;

		public LuaUIPlayTween()
		{
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_current(IntPtr L)
		{
			// Reads the static UIPlayTween.current, so no instance argument is needed; a null
			// value goes through the same helper with null instead of being skipped.
			if ( UIPlayTween.current == null )
			{
				LuaStatic.AddGameObject2Lua(L,null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L,UIPlayTween.current);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_current(IntPtr L)
		{
			// A nil at index 1 clears the static; any other value is cast, so an object of another
			// type makes the cast throw rather than being ignored.
			if(LuaDLL.lua_isnil(L,1))
			{
				UIPlayTween.current = null;
			}
			else
			{
				UIPlayTween.current = (UIPlayTween)Funcs.GetObj(L,1);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_tweenTarget(IntPtr L)
		{
			// Every instance accessor and Play opens with this guard: `as` gives null for a
			// missing or wrong-typed object, and the call then raises a Lua error carrying a
			// traceback instead of touching the object.
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			if ( obj.tweenTarget == null )
			{
				LuaStatic.AddGameObject2Lua(L,null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L,obj.tweenTarget);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_tweenTarget(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Nil clears the target; otherwise the object at index 2 must be a GameObject or the
			// cast throws.
			if(LuaDLL.lua_isnil(L,2))
			{
				obj.tweenTarget = null;
			}
			else
			{
				obj.tweenTarget = (UnityEngine.GameObject)Funcs.GetObj(L,2);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_tweenGroup(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// The value is pushed as a plain Lua integer; the getters for trigger, playDirection,
			// ifDisabledOnPlay and disableWhenFinished push their enums the same way.
			LuaDLL.lua_pushinteger(L,(int)obj.tweenGroup);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_tweenGroup(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// lua_tointeger gives 0 for a value that is not a number, so a bad argument sets the
			// group to 0 rather than failing.
			obj.tweenGroup = (int)LuaDLL.lua_tointeger(L,2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_trigger(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushinteger(L,(int)obj.trigger);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_trigger(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// The integer is cast to the enum with no range check, so a number outside the defined
			// members is stored as it is.
			obj.trigger = (AnimationOrTween.Trigger)LuaDLL.lua_tointeger(L,2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_playDirection(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushinteger(L,(int)obj.playDirection);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_playDirection(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			obj.playDirection = (AnimationOrTween.Direction)LuaDLL.lua_tointeger(L,2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_resetOnPlay(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushboolean(L,obj.resetOnPlay);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_resetOnPlay(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Lua truth rules apply: only nil and false give false, so passing 0 from Lua sets
			// true.
			obj.resetOnPlay = LuaDLL.lua_toboolean(L,2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_resetIfDisabled(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushboolean(L,obj.resetIfDisabled);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_resetIfDisabled(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			obj.resetIfDisabled = LuaDLL.lua_toboolean(L,2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_ifDisabledOnPlay(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushinteger(L,(int)obj.ifDisabledOnPlay);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_ifDisabledOnPlay(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			obj.ifDisabledOnPlay = (AnimationOrTween.EnableCondition)LuaDLL.lua_tointeger(L,2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_disableWhenFinished(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushinteger(L,(int)obj.disableWhenFinished);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_disableWhenFinished(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			obj.disableWhenFinished = (AnimationOrTween.DisableCondition)LuaDLL.lua_tointeger(L,2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_includeChildren(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushboolean(L,obj.includeChildren);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_includeChildren(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			obj.includeChildren = LuaDLL.lua_toboolean(L,2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_onFinished(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// Builds the array on top of the stack; index counts from 1 to match Lua's array
			// convention.
			int index = 0;
			LuaDLL.lua_newtable(L);
			// The list is walked in order, so the Lua table keeps the C# order, including null
			// entries.
			List<EventDelegate> list = obj.onFinished as List<EventDelegate>;
			for(int i = 0; i < list.Count; i++)
			{
				if ( list[i] == null )
				{
					LuaStatic.AddGameObject2Lua(L,null);
				}
				else
				{
					LuaStatic.AddGameObject2Lua(L,list[i]);
				}
				
				index++;
				LuaDLL.lua_pushnumber(L, index);
				// After pushing the value and then the key, lua_insert moves the key below the
				// value so the stack reads table, key, value; lua_settable at -3 then stores
				// table[key] = value and pops both, leaving the table on top. Two delegates give
				// {1 = d1, 2 = d2}.
				LuaDLL.lua_insert(L, -2);
				LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_onFinished(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// The old list is replaced by a new one, so entries are not merged; if a cast below
			// throws, the object keeps only the items added before it.
			obj.onFinished = new List<EventDelegate>();
			// lua_objlen gives the length of the table at index 2, so an empty table yields count
			// 0 and an empty list.
			int count = LuaDLL.lua_objlen(L, 2);
			for(int i = 1; i <= count; i++)
			{
				EventDelegate item = null;
				LuaDLL.lua_pushinteger(L, i);
				// Pushes t[i]; the pop after each read keeps the stack balanced across the loop. A
				// table {a, nil, b} whose length is reported as 3 gives [a, null, b].
				LuaDLL.lua_gettable(L, 2);
				if(LuaDLL.lua_isnil(L, -1))
				{
					item = null;
				}
				else
				{
					item = (EventDelegate)Funcs.GetObj(L, -1);
				}
				
				LuaDLL.lua_pop(L, 1);
				obj.onFinished.Add(item);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_isnil(IntPtr L)
		{
			// Works on the raw userdata pointer rather than Funcs.GetObj, so it answers true both
			// when the pointer has no entry in objs and when the stored value is null, without
			// raising an error.
			IntPtr pointer = LuaDLL.lua_touserdata(L, 1);
			UIPlayTween obj = null;
			object tt;
			if(objs.TryGetValue(pointer.ToInt64(),out tt))
			{
				obj = (UIPlayTween)tt;
				LuaDLL.lua_pushboolean(L, obj==null);
			}
			else
			{	
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int Play(IntPtr L)
		{
			UIPlayTween obj = Funcs.GetObj(L,1) as UIPlayTween;
			if (obj == null)
			{
				LuaStatic.traceback(L,"nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			Boolean b;			
			// lua_toboolean on an absent argument gives false, so calling Play with only the
			// instance passes false.
			b=LuaDLL.lua_toboolean(L,2);
			obj.Play(b);
			return 0;
		}


		static public void Initialize(IntPtr L,LuaInitializeType initializeType)
		{
			// Each phase is a separate call; any other initializeType value does nothing here.
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UIPlayTween));
					break;
			}
		}

		static public void Register(IntPtr L)
		{
			// The new table stays at index -1 throughout: each pushcfunction and setfield pair
			// stores one entry under its Lua name and pops the function.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_current);
			LuaDLL.lua_setfield(L, -2, "get_current");
			LuaDLL.lua_pushcfunction(L, set_current);
			LuaDLL.lua_setfield(L, -2, "set_current");
			LuaDLL.lua_pushcfunction(L, get_tweenTarget);
			LuaDLL.lua_setfield(L, -2, "get_tweenTarget");
			LuaDLL.lua_pushcfunction(L, set_tweenTarget);
			LuaDLL.lua_setfield(L, -2, "set_tweenTarget");
			LuaDLL.lua_pushcfunction(L, get_tweenGroup);
			LuaDLL.lua_setfield(L, -2, "get_tweenGroup");
			LuaDLL.lua_pushcfunction(L, set_tweenGroup);
			LuaDLL.lua_setfield(L, -2, "set_tweenGroup");
			LuaDLL.lua_pushcfunction(L, get_trigger);
			LuaDLL.lua_setfield(L, -2, "get_trigger");
			LuaDLL.lua_pushcfunction(L, set_trigger);
			LuaDLL.lua_setfield(L, -2, "set_trigger");
			LuaDLL.lua_pushcfunction(L, get_playDirection);
			LuaDLL.lua_setfield(L, -2, "get_playDirection");
			LuaDLL.lua_pushcfunction(L, set_playDirection);
			LuaDLL.lua_setfield(L, -2, "set_playDirection");
			LuaDLL.lua_pushcfunction(L, get_resetOnPlay);
			LuaDLL.lua_setfield(L, -2, "get_resetOnPlay");
			LuaDLL.lua_pushcfunction(L, set_resetOnPlay);
			LuaDLL.lua_setfield(L, -2, "set_resetOnPlay");
			LuaDLL.lua_pushcfunction(L, get_resetIfDisabled);
			LuaDLL.lua_setfield(L, -2, "get_resetIfDisabled");
			LuaDLL.lua_pushcfunction(L, set_resetIfDisabled);
			LuaDLL.lua_setfield(L, -2, "set_resetIfDisabled");
			LuaDLL.lua_pushcfunction(L, get_ifDisabledOnPlay);
			LuaDLL.lua_setfield(L, -2, "get_ifDisabledOnPlay");
			LuaDLL.lua_pushcfunction(L, set_ifDisabledOnPlay);
			LuaDLL.lua_setfield(L, -2, "set_ifDisabledOnPlay");
			LuaDLL.lua_pushcfunction(L, get_disableWhenFinished);
			LuaDLL.lua_setfield(L, -2, "get_disableWhenFinished");
			LuaDLL.lua_pushcfunction(L, set_disableWhenFinished);
			LuaDLL.lua_setfield(L, -2, "set_disableWhenFinished");
			LuaDLL.lua_pushcfunction(L, get_includeChildren);
			LuaDLL.lua_setfield(L, -2, "get_includeChildren");
			LuaDLL.lua_pushcfunction(L, set_includeChildren);
			LuaDLL.lua_setfield(L, -2, "set_includeChildren");
			LuaDLL.lua_pushcfunction(L, get_onFinished);
			LuaDLL.lua_setfield(L, -2, "get_onFinished");
			LuaDLL.lua_pushcfunction(L, set_onFinished);
			LuaDLL.lua_setfield(L, -2, "set_onFinished");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind is bound to LuaStatic.dummyFunction, so Lua code can call it on this type.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");			
			LuaDLL.lua_pushcfunction(L, Play);
			LuaDLL.lua_setfield(L, -2, "Play");

			
			LuaStatic.RegisterClassTable(L,typeof(UIPlayTween));

			// Removes the table pushed at the start of Register.
			LuaDLL.lua_pop(L,1);
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L,typeof(UIPlayTween));
			// When a metatable for the type exists, it is set on the class table at -2 and popped;
			// otherwise the class table stays bare.
			if (LuaStatic.GetClassMetatable(L,typeof(UIPlayTween)))
			{
				LuaDLL.lua_setmetatable(L,-2);
			}
			
			// Starts the module table: it carries the type name and a __gc handler,
			// LuaStatic.GameObjectGC.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L,"UIPlayTween");
			LuaDLL.lua_setfield(L,-2,"name");
			LuaDLL.lua_pushcfunction(L,LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L,-2,"__gc");
			LuaDLL.lua_newtable(L);
			// Stack is now class table, module table, new empty table, createcstable; the three
			// pushvalue(-4) calls copy those three tables in order as the arguments.
			LuaDLL.lua_getglobal(L,"createcstable");
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			// The pcall takes the function and its three arguments and expects no results; its
			// status is not checked.
			LuaDLL.lua_pcall(L,3,0,0);
			// Sets the empty table, as filled by createcstable, as the module table's metatable,
			// leaving the class table and module table on the stack.
			LuaDLL.lua_setmetatable(L,-2);
			//reg global table
			LuaDLL.lua_getglobal(L,"package");
			LuaDLL.lua_getfield(L,-1,"loaded");
			// -3 is the module table here, so package.loaded.UIPlayTween refers to the module
			// table, not the class table.
			LuaDLL.lua_pushvalue(L,-3);
			LuaDLL.lua_setfield(L,-2,"UIPlayTween");
			// The global name is set only when LuaStringToTypeMapper accepts the short name;
			// package.loaded is filled in either case.
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIPlayTween"))
			{
				LuaDLL.lua_pushvalue(L,-3);
		    	LuaDLL.lua_setglobal(L,"UIPlayTween");
			}
			LuaDLL.lua_pushvalue(L,-3);
			LuaStatic.RegisterUserdataMetatable(L,typeof(UIPlayTween));
			// Clears the class table, the module table, package, loaded and the copy pushed for
			// RegisterUserdataMetatable, assuming that call leaves its argument on the stack.
			LuaDLL.lua_pop(L,5);
		}

	}
}
