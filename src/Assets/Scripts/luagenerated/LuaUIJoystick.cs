/*
 * Exposes UIJoystick members to Lua. Each static function below takes the joystick from stack slot
 * 1, reads or assigns the matching member or calls the matching method, and returns how many
 * values it pushed for Lua. Register gathers these functions into a table keyed by name. SetMtLink
 * builds a metatable named UIJoystick, runs the Lua function createcstable on it, and publishes it
 * in package.loaded and, when the short name is valid, as a global. Initialize picks which of
 * these steps runs for a given setup phase.
 */
using System;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaUIJoystick
	{
		public LuaUIJoystick() {
		}
		/// <summary>
		/// Pushes LastJoyStickValue as a Vector3 and returns 1, the number of results Lua receives.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int get_LastJoyStickValue (IntPtr L)
		{
			// The as-cast gives null both when slot 1 maps to nothing and when it holds another
			// type. Either case raises a Lua error with a "nullobj call" traceback instead of
			// touching the member; every function below repeats this guard.
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
            LuaInterface.LuaStatic.WriteVector3ToLua(L, o.LastJoyStickValue);
			return 1;			
		}
		/// <summary>
		/// Reads a Vector3 from slot 2 into LastJoyStickValue and returns 0 because nothing is
		/// pushed back.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int set_LastJoyStickValue (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 		  
			UnityEngine.Vector3 v;
			v = default(UnityEngine.Vector3);
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            o.LastJoyStickValue = v;
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int get_JoyStickValue (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
            // JoyStickValue crosses the boundary through the same Vector3 helpers as
            // LastJoyStickValue.
            LuaInterface.LuaStatic.WriteVector3ToLua(L, o.JoyStickValue);
			return 1;			
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int set_JoyStickValue (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 		  
			UnityEngine.Vector3 v;
			v = default(UnityEngine.Vector3);
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            o.JoyStickValue = v;
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int get_handle (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
			// Both branches push a value, so the function yields exactly one result even when no
			// handle is set.
			if (o.handle == null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o.handle);
			}
			return 1;			
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int set_handle (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 		  
			// Lua nil in slot 2 clears handle. Any other value is fetched as an object and cast to
			// Transform.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
				o.handle = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				o.handle = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int get_dir (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
			// dir follows the same one-result rule as handle.
			if (o.dir == null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o.dir);
			}
			return 1;			
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int set_dir (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 		  
			// As with handle, nil clears dir and anything else is cast to Transform.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
				o.dir = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				o.dir = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int get_IsPressed (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
			// The C# bool becomes a Lua boolean, so Lua sees true or false rather than a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, o.IsPressed);
			return 1;			
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int set_IsPressed (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 		  
			bool v;
			// Lua truthiness applies: only nil and false give false. Passing 0 from Lua sets
			// IsPressed to true, and omitting the argument sets it to false.
			v = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			o.IsPressed = v;
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int SwitchJoyStickMode (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
			bool a1;
			// The mode flag uses the same conversion, so SwitchJoyStickMode(joystick) with no
			// second argument passes false.
			a1 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			o.SwitchJoyStickMode(a1);
			return 0;			
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int HideJoystickImmediately (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
			// Takes no arguments beyond the joystick and pushes nothing, so Lua gets no return
			// value.
			o.HideJoystickImmediately();
			return 0;			
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int OnPress (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
			bool a1;
			// Slot 2 is the pressed flag. It is forwarded to OnPress unchanged after the
			// truthiness conversion.
			a1 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			o.OnPress(a1);
			return 0;			
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int OnClick (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
			// OnClick, Disable and OnDisable are forwarded the same way: no arguments and no
			// results.
			o.OnClick();
			return 0;			
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int Disable (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
			o.Disable();
			return 0;			
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int OnDisable (IntPtr L)
		{
			UIJoystick o = LuaInterface.Funcs.GetObj(L, 1) as UIJoystick;
			if(o == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
	 	 	 	 
			o.OnDisable();
			return 0;			
		}
		[LuaInterface.MonoPInvokeCallback (typeof (LuaInterface.lua_CFunction))]
		public static int get_isnil (IntPtr L)
		{
			// The only function here that skips GetObj and the null guard. It uses the raw
			// userdata address in slot 1 as the key into objs.
			IntPtr p = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			UIJoystick o = null;
			object oo = null;
			// An address missing from objs and an entry holding null both push true. A value is
			// false only when a non-null UIJoystick is still stored under that address.
			if (objs.TryGetValue(p.ToInt64(), out oo)) {
				o = (UIJoystick)oo;
				LuaInterface.LuaDLL.lua_pushboolean(L, o == null);
			} else {
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}
		/// <summary>
		/// Runs one setup phase per call. LUA_REGISTER builds the function table, LUA_SET_MTLINK
		/// wires metatables and globals, and LUA_ADD_TYPE_NAME records the type with the name
		/// mapper; any other value does nothing.
		/// </summary>
		public static void Initialize(IntPtr L, LuaInitializeType initializeType){
			switch (initializeType) {
			case LuaInitializeType.LUA_REGISTER:
				Register (L);
				break;
			case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink (L);
				break;
			case LuaInitializeType.LUA_ADD_TYPE_NAME:
				LuaStringToTypeMapper.Instance.AddClassType (typeof(UIJoystick));
				break;
			default:
				break;
			}
		}
		/// <summary>
		/// Holds the same Dictionary instance as LuaStatic.objs, not a copy, so entries changed
		/// there are what get_isnil sees.
		/// </summary>
		public readonly static System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
		public static void Register(IntPtr L)
		{
			// Every pushcfunction below puts a function on top of the stack. setfield at -2 then
			// stores it into this table under its name and pops it, which keeps the table at the
			// top.
			LuaDLL.lua_newtable(L);
				
			LuaDLL.lua_pushcfunction(L, get_LastJoyStickValue);
			LuaDLL.lua_setfield(L, -2, "get_LastJoyStickValue");
			
			LuaDLL.lua_pushcfunction(L, set_LastJoyStickValue);
			LuaDLL.lua_setfield(L, -2, "set_LastJoyStickValue");
			
			LuaDLL.lua_pushcfunction(L, get_JoyStickValue);
			LuaDLL.lua_setfield(L, -2, "get_JoyStickValue");
			
			LuaDLL.lua_pushcfunction(L, set_JoyStickValue);
			LuaDLL.lua_setfield(L, -2, "set_JoyStickValue");
			
			LuaDLL.lua_pushcfunction(L, get_handle);
			LuaDLL.lua_setfield(L, -2, "get_handle");
			
			LuaDLL.lua_pushcfunction(L, set_handle);
			LuaDLL.lua_setfield(L, -2, "set_handle");
			
			LuaDLL.lua_pushcfunction(L, get_dir);
			LuaDLL.lua_setfield(L, -2, "get_dir");
			
			LuaDLL.lua_pushcfunction(L, set_dir);
			LuaDLL.lua_setfield(L, -2, "set_dir");
			
			LuaDLL.lua_pushcfunction(L, get_IsPressed);
			LuaDLL.lua_setfield(L, -2, "get_IsPressed");
			
			LuaDLL.lua_pushcfunction(L, set_IsPressed);
			LuaDLL.lua_setfield(L, -2, "set_IsPressed");
			
			LuaDLL.lua_pushcfunction(L, SwitchJoyStickMode);
			LuaDLL.lua_setfield(L, -2, "SwitchJoyStickMode");
			
			LuaDLL.lua_pushcfunction(L, HideJoystickImmediately);
			LuaDLL.lua_setfield(L, -2, "HideJoystickImmediately");
			
			LuaDLL.lua_pushcfunction(L, OnPress);
			LuaDLL.lua_setfield(L, -2, "OnPress");
			
			LuaDLL.lua_pushcfunction(L, OnClick);
			LuaDLL.lua_setfield(L, -2, "OnClick");
			
			LuaDLL.lua_pushcfunction(L, Disable);
			LuaDLL.lua_setfield(L, -2, "Disable");
			
			LuaDLL.lua_pushcfunction(L, OnDisable);
			LuaDLL.lua_setfield(L, -2, "OnDisable");
			// get_isnil is stored under its own name like the others, for Lua code that checks
			// whether a joystick is still present.
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// The name unbind is bound to LuaStatic.dummyFunction rather than to a function from
			// this class.
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			// The filled table is handed to RegisterClassTable under the UIJoystick type. The
			// following pop removes the table this method pushed.
			LuaStatic.RegisterClassTable(L, typeof(UIJoystick));
			LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UIJoystick));
			// When a class metatable exists, it is pushed and then attached to the class table at
			// -2, which pops it again.
			if (LuaStatic.GetClassMetatable(L, typeof(UIJoystick))) {
				LuaDLL.lua_setmetatable(L, -2);
			}
			// This new table becomes the module. It carries its name and a __gc handler,
			// LuaStatic.GameObjectGC.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIJoystick"); 
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
				// The stack is class table, module, fresh table, createcstable. Each pushvalue at
				// -4 copies the next of the first three, so the call receives (class table,
				// module, fresh table) and returns nothing.
				LuaDLL.lua_getglobal(L, "createcstable");
				LuaDLL.lua_pushvalue(L, -4);
				LuaDLL.lua_pushvalue(L, -4);
				LuaDLL.lua_pushvalue(L, -4);
				LuaDLL.lua_pcall(L,3,0,0);
			// The fresh table, which createcstable has just received, becomes the module's
			// metatable.
			LuaDLL.lua_setmetatable(L, -2);

			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// Index -3 is the module, under package and loaded, so require("UIJoystick") returns
			// it.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIJoystick");
			
			// The global UIJoystick is set only when the mapper accepts the short name; otherwise
			// the module is reachable only through package.loaded.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIJoystick")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIJoystick");
			}
            
            // A further copy of the module is pushed for RegisterUserdataMetatable. Popping 5 then
            // clears class table, module, package, loaded and that copy, provided
            // RegisterUserdataMetatable leaves the stack as it found it.
            LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIJoystick));
			LuaDLL.lua_pop(L, 5);
		}
	}
}
