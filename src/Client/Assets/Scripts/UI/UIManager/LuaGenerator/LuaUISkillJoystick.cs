/*
 * Exposes a UISkillJoystick's vector, transform and percentage fields and its mode, input, hide
 * and disable methods to Lua as C functions that take the object as their first argument. Each
 * wrapper resolves stack slot 1 through Funcs.GetObj and raises a Lua error if it is not a
 * UISkillJoystick. Otherwise it reads any further arguments from slot 2 and returns how many
 * values it pushed. Initialize runs in phases. Register builds a table of these functions and
 * stores it as the class table. SetMtLink later fetches that table and builds a named table with a
 * __gc handler that Lua can reach through require or a global. The type-name phase records the
 * type with LuaStringToTypeMapper. get_isnil bypasses GetObj and checks objs, the dictionary
 * shared with LuaStatic.
 */
namespace LuaGenerated
{
	using System;
	using System.Collections.Generic;
	public class LuaUISkillJoystick
	{
		/// <summary>
		/// Refers to the same dictionary object as LuaStatic.objs, not a copy; get_isnil looks
		/// userdata addresses up in it as Int64 keys.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
		public LuaUISkillJoystick(){}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_JoyStickValue(IntPtr L)
		{
			
			// Slot 1 is the Lua-side self; under the as cast, an object of another type becomes
			// null just like a null result from GetObj, so both reach the error branch.
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				// Reports the failure through traceback and lua_error instead of letting the
				// member access below throw a NullReferenceException inside a Lua callback.
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Returning 1 follows the lua_CFunction contract: the top stack value becomes the
			// single result seen by the Lua caller.
			LuaInterface.LuaStatic.WriteVector3ToLua(L, obj.JoyStickValue );
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_JoyStickValue(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 v_;
			// The new value is read from slot 2, as in set_JoyStickValue(obj, v); the setter
			// returns 0 because it pushes nothing.
			v_ = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			obj.JoyStickValue = v_;
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_handle(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// An unset handle is still passed on, as null, to AddGameObject2Lua so the getter
			// keeps its one-result contract.
			if(obj.handle == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.handle);
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_handle(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// A nil second argument clears the field; any other value goes through GetObj and a
			// hard cast, so an object that is not a Transform throws InvalidCastException instead
			// of being ignored.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				obj.handle = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.handle = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_dir(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Same null handling as get_handle: dir is handed to AddGameObject2Lua whether or not
			// it is set.
			if(obj.dir == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.dir);
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_dir(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Mirrors set_handle: nil clears dir, other values must resolve to a Transform.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				obj.dir = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.dir = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_movePercent(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The float widens to a double Lua number without loss.
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.movePercent);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_movePercent(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// lua_tonumber yields a double that is narrowed to float; in standard Lua a missing or
			// non-numeric slot 2 reads as 0, so set_movePercent(obj) stores 0.
			obj.movePercent = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SwitchJoyStickMode(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			System.Boolean v_;
			// lua_toboolean follows Lua truthiness: only nil and false give false, so passing 0
			// from Lua switches with true and omitting the argument switches with false.
			v_ = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			obj.SwitchJoyStickMode(v_);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int HideJoystickImmediately(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Wrappers without parameters read nothing past slot 1, so extra Lua arguments are
			// ignored.
			obj.HideJoystickImmediately();
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int OnPress(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			System.Boolean a_;
			// Same truthiness as SwitchJoyStickMode; calling OnPress(obj) with no flag forwards
			// false.
			a_ = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			obj.OnPress(a_);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int OnClick(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			obj.OnClick();
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Disable(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			obj.Disable();
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int OnDisable(IntPtr L)
		{
			
			UISkillJoystick obj = LuaInterface.Funcs.GetObj(L, 1) as UISkillJoystick;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			obj.OnDisable();
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr self;
			self = LuaInterface.LuaDLL.lua_touserdata(L, 1) ;
			UISkillJoystick returnValue=null;
			object o=null;
			// Unlike the other wrappers this reads the raw userdata address and never raises an
			// error: an address absent from objs, or one mapped to null, reports true; an entry of
			// another type would make the cast throw.
			if(objs.TryGetValue(self.ToInt64(), out o))
			{
				returnValue = (UISkillJoystick)o;
				LuaInterface.LuaDLL.lua_pushboolean(L,returnValue == null);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}
		public static void Initialize(IntPtr L,LuaInitializeType initializeType)
		{
			// Each phase is a separate call and unknown phases are ignored; SetMtLink fetches the
			// class table by the same type that Register stored it under.
			switch(initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UISkillJoystick));
					break;
				default:
					break;
			}
		}
		public static void Register(System.IntPtr L)
		{
			// The new table is at -1 while each function is pushed, which puts it at -2 for
			// lua_setfield; setfield pops the function, so the table returns to the top for the
			// next entry.
			LuaInterface.LuaDLL.lua_newtable(L);
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_JoyStickValue);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_JoyStickValue");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_JoyStickValue);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_JoyStickValue");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_handle);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_handle");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_handle);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_handle");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_dir);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_dir");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_dir);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_dir");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_movePercent);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_movePercent");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_movePercent);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_movePercent");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, SwitchJoyStickMode);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SwitchJoyStickMode");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, HideJoystickImmediately);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "HideJoystickImmediately");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, OnPress);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "OnPress");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, OnClick);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "OnClick");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, Disable);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Disable");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, OnDisable);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "OnDisable");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind maps to LuaStatic.dummyFunction rather than to a wrapper of this class.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			// The filled table is stored through RegisterClassTable keyed by type, then the
			// remaining stack copy is popped.
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UISkillJoystick));
			LuaInterface.LuaDLL.lua_pop(L,1);
		}
		public static void SetMtLink(System.IntPtr L)
		{
			// GetClassTable leaves the class table T on the stack; if a class metatable is found
			// it is pushed and set as T's metatable, which pops it again.
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UISkillJoystick));
			
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UISkillJoystick)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
			// A second table A gets the type name and __gc = GameObjectGC, then an empty table B
			// is pushed, giving T A B.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L,"UISkillJoystick");
			LuaInterface.LuaDLL.lua_setfield(L, -2,"name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2,"__gc");
			LuaInterface.LuaDLL.lua_newtable(L);
			
			// With createcstable on top, each pushvalue(-4) copies the next of T, A and B in turn,
			// so the call is createcstable(T, A, B) with no results, leaving T A B.
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// Makes B the metatable of A and pops B.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			// The stack is T A package loaded, so -3 is A; storing it in package.loaded under the
			// class name makes require("UISkillJoystick") return A.
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UISkillJoystick");
			
			// A global of the same name is set only when the mapper accepts the short name.
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("UISkillJoystick"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "UISkillJoystick");
			}
			// The last copy of A goes to RegisterUserdataMetatable; pop 5 then removes T, A,
			// package, loaded and that copy.
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UISkillJoystick));
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
