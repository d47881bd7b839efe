/*
 * Exposes UIToggleEx to Lua as C callbacks that follow the Lua C-function protocol, each returning
 * how many results it left on the stack. Per-instance accessors take the target object from stack
 * slot 1 and any new value from slot 2, while the static members list, current and GetActiveToggle
 * take their argument from slot 1. Initialize selects one setup phase per call: Register builds a
 * name-to-function table and hands it to LuaStatic, SetMtLink wires metatables and publishes the
 * type under package.loaded and possibly a global, and the type-name phase records UIToggleEx with
 * the string-to-type mapper. Liveness checks go through the objs dictionary shared with LuaStatic.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaUIToggleEx
	{
		#region register
		/// <summary>
		/// Getters push exactly one value and return 1; setters push nothing and return 0.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_value(IntPtr L)
		{
			// The as-cast turns a missing object or one of another type into null, which is
			// reported as a Lua error with a traceback instead of a NullReferenceException on the
			// property access.
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean(L, o.value);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_value(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// lua_toboolean uses Lua truthiness: only nil and false give false, so passing 0 sets
			// true, and an omitted second argument reads as nil and sets false.
			o.value = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_isChecked(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean(L, o.isChecked);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_isChecked(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			o.isChecked = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_list(IntPtr L)
		{
    		// Builds a new 1-based Lua array from the static list; count advances for null entries
    		// as well, so every later element keeps its original position.
    		int count = 0;
    		LuaDLL.lua_newtable(L);
			BetterList<UIToggleEx> o = UIToggleEx.list;

			for (int i = 0; i < o.size; i++) 
			{
    			if (o[i] == null) {
                	LuaStatic.AddGameObject2Lua(L, null);	
    			}
    			else {
				LuaStatic.AddGameObject2Lua(L, o[i]);
    			}

    			count++;
    			// Stack trace for one element: table, obj; pushing count gives table, obj, 1;
    			// lua_insert(-2) moves the key under the value giving table, 1, obj;
    			// lua_settable(-3) stores table[1] = obj and pops both, leaving the table on top
    			// for the next round.
    			LuaDLL.lua_pushnumber(L, count);
    			LuaDLL.lua_insert(L, -2);
    			LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_list(IntPtr L)
		{
			// The static list is replaced with a new BetterList rather than cleared; the source
			// table sits in slot 1 because the property is static and has no self argument.
			UIToggleEx.list = new BetterList<UIToggleEx>();
			// lua_objlen gives the table's border length, so for a table with gaps the elements
			// past the first gap may not be read.
			int len = LuaDLL.lua_objlen(L, 1);

			for (int i = 0; i < len; i++) 
			{
				UIToggleEx v = null;

				LuaDLL.lua_pushinteger(L, i + 1);
				LuaDLL.lua_gettable(L, 1);

				// Nil entries are kept as null items, so Lua index i+1 always maps to list index
				// i.
				if(!LuaDLL.lua_isnil(L, -1))
				{
					// The direct cast throws InvalidCastException if the element resolves to an
					// object that is not a UIToggleEx.
					v = (UIToggleEx)Funcs.GetObj(L, -1);
				}
				else
				{
					v = null;
				}
				// Popping the fetched element keeps the table at slot 1 and the stack depth
				// constant across iterations.
				LuaDLL.lua_pop(L, 1);

				UIToggleEx.list.Add(v);
			}

			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_current(IntPtr L)
		{
			// The null case is still pushed through AddGameObject2Lua, so Lua receives its null
			// representation rather than an empty result.
			if (UIToggleEx.current == null) {
				LuaStatic.AddGameObject2Lua(L, null);	
			}
			else {
				LuaStatic.AddGameObject2Lua(L, UIToggleEx.current);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_current(IntPtr L)
		{
			// Static setter: slot 1 holds the value; nil clears current, anything else is cast to
			// UIToggleEx.
			if(!LuaDLL.lua_isnil(L, 1))
			{
				UIToggleEx.current = (UIToggleEx)Funcs.GetObj(L, 1);
			}
			else
			{
				UIToggleEx.current = null;
			}

			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_group(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// group crosses to Lua as an integer.
			LuaDLL.lua_pushinteger(L, o.group);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_group(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// lua_tointeger yields 0 for an argument that is not a number or a numeric string, so
			// a bad argument silently moves the toggle to group 0.
			o.group = LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_activeSprite(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// A null reference is pushed explicitly as null rather than passed on as an object.
			if (o.activeSprite == null)  {
                LuaStatic.AddGameObject2Lua(L, null);	
                return 1;
			}
			LuaStatic.AddGameObject2Lua(L, o.activeSprite);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_activeSprite(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Nil in slot 2 clears the reference; any other value must resolve to a UIWidget or
			// the cast throws.
			if(!LuaDLL.lua_isnil(L, 2))
			{
				o.activeSprite = (UIWidget)Funcs.GetObj(L, 2);
			}
			else
			{
				o.activeSprite = null;
			}

			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_activeAnimation(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			if (o.activeAnimation == null)  {
                LuaStatic.AddGameObject2Lua(L, null);	
                return 1;
			}
			LuaStatic.AddGameObject2Lua(L, o.activeAnimation);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_activeAnimation(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Same nil-clears rule as the sprite setters, with the value cast to
			// UnityEngine.Animation.
			if(!LuaDLL.lua_isnil(L, 2))
			{
				o.activeAnimation = (UnityEngine.Animation)Funcs.GetObj(L, 2);
			}
			else
			{
				o.activeAnimation = null;
			}

			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_inactiveSprite(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			if (o.inactiveSprite == null)  {
                LuaStatic.AddGameObject2Lua(L, null);	
                return 1;
			}
			LuaStatic.AddGameObject2Lua(L, o.inactiveSprite);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_inactiveSprite(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			if(!LuaDLL.lua_isnil(L, 2))
			{
				o.inactiveSprite = (UIWidget)Funcs.GetObj(L, 2);
			}
			else
			{
				o.inactiveSprite = null;
			}

			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_inactiveAnimation(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			if (o.inactiveAnimation == null)  {
                LuaStatic.AddGameObject2Lua(L, null);	
                return 1;
			}
			LuaStatic.AddGameObject2Lua(L, o.inactiveAnimation);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_inactiveAnimation(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			if(!LuaDLL.lua_isnil(L, 2))
			{
				o.inactiveAnimation = (UnityEngine.Animation)Funcs.GetObj(L, 2);
			}
			else
			{
				o.inactiveAnimation = null;
			}

			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_startsActive(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean(L, o.startsActive);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_startsActive(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			o.startsActive = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_instantTween(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean(L, o.instantTween);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_instantTween(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Same truthiness rule as set_value: only nil and false switch the flag off.
			o.instantTween = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_optionCanBeNone(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean(L, o.optionCanBeNone);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_optionCanBeNone(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			o.optionCanBeNone = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_onChange(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

    		// Mirrors get_list, but reads the instance's onChange list and keeps null delegates in
    		// place.
    		int count = 0;
    		LuaDLL.lua_newtable(L);
			System.Collections.Generic.List<EventDelegate> onChange = o.onChange;

			for (int i = 0; i < onChange.Count; i++) 
			{
    			if (onChange[i] == null) {
                	LuaStatic.AddGameObject2Lua(L, null);	
    			}
    			else {
				LuaStatic.AddGameObject2Lua(L, onChange[i]);
    			}

    			count++;
    			LuaDLL.lua_pushnumber(L, count);
    			LuaDLL.lua_insert(L, -2);
    			LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_onChange(IntPtr L)
		{
			UIToggleEx o = Funcs.GetObj(L, 1) as UIToggleEx;
			if (o == null) 
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Replaces the delegate list with a new one, so every previously attached
			// EventDelegate is dropped; the source table is in slot 2 because slot 1 is the
			// toggle.
			o.onChange = new System.Collections.Generic.List<EventDelegate>();
			int len = LuaDLL.lua_objlen(L, 2);

			for (int i = 0; i < len; i++) 
			{
				EventDelegate v = null;

				LuaDLL.lua_pushinteger(L, i + 1);
				LuaDLL.lua_gettable(L, 2);

				if(!LuaDLL.lua_isnil(L, -1))
				{
					// Non-nil entries must resolve to EventDelegate objects, otherwise the cast
					// throws.
					v = (EventDelegate)Funcs.GetObj(L, -1);
				}
				else
				{
					v = null;
				}
				LuaDLL.lua_pop(L, 1);

				o.onChange.Add(v);
			}

			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int GetActiveToggle(IntPtr L)
		{
			// Static call: the group number comes from slot 1 and gets the same 0 default as
			// set_group when not numeric.
			int iGroup = 0;

			iGroup = LuaDLL.lua_tointeger(L, 1);
			// A null result becomes Lua's null representation, which lets scripts test for no
			// active toggle.
			UIToggleEx csReturnValue = UIToggleEx.GetActiveToggle(iGroup);
			if (csReturnValue == null) {
                LuaStatic.AddGameObject2Lua(L, null);	
			}
			else {
				LuaStatic.AddGameObject2Lua(L, csReturnValue);
			}

			return 1;
		}


		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// Reports true when the userdata's address is absent from objs or when the stored
			// entry is null, so scripts can detect a handle whose C# object is gone.
			IntPtr p = LuaDLL.lua_touserdata(L, 1);
			UIToggleEx o = null;
			object obj;
			// The userdata address, widened to long, is the key under which LuaStatic tracks the
			// C# object.
			if (objs.TryGetValue(p.ToInt64(), out obj)) {
				o = (UIToggleEx)obj;
				LuaDLL.lua_pushboolean(L, o == null);
			}
			else {
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		/// <summary>
		/// The dictionary is a reference type, so this field and LuaStatic.objs are the same
		/// instance and see the same entries.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			// Any other initializeType value does nothing here.
			switch(initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
				Register(L);
				break;
				
				case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink(L);
				break;
				
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UIToggleEx));
                break;
			}
		}

		public static void Register(IntPtr L)
		{
			// Builds the method table: each pushcfunction/setfield pair stores one callback under
			// its Lua name and pops the function, leaving the table on top.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_value);
			LuaDLL.lua_setfield(L, -2, "get_value");
			LuaDLL.lua_pushcfunction(L, set_value);
			LuaDLL.lua_setfield(L, -2, "set_value");
			LuaDLL.lua_pushcfunction(L, get_isChecked);
			LuaDLL.lua_setfield(L, -2, "get_isChecked");
			LuaDLL.lua_pushcfunction(L, set_isChecked);
			LuaDLL.lua_setfield(L, -2, "set_isChecked");
			LuaDLL.lua_pushcfunction(L, get_list);
			LuaDLL.lua_setfield(L, -2, "get_list");
			LuaDLL.lua_pushcfunction(L, set_list);
			LuaDLL.lua_setfield(L, -2, "set_list");
			LuaDLL.lua_pushcfunction(L, get_current);
			LuaDLL.lua_setfield(L, -2, "get_current");
			LuaDLL.lua_pushcfunction(L, set_current);
			LuaDLL.lua_setfield(L, -2, "set_current");
			LuaDLL.lua_pushcfunction(L, get_group);
			LuaDLL.lua_setfield(L, -2, "get_group");
			LuaDLL.lua_pushcfunction(L, set_group);
			LuaDLL.lua_setfield(L, -2, "set_group");
			LuaDLL.lua_pushcfunction(L, get_activeSprite);
			LuaDLL.lua_setfield(L, -2, "get_activeSprite");
			LuaDLL.lua_pushcfunction(L, set_activeSprite);
			LuaDLL.lua_setfield(L, -2, "set_activeSprite");
			LuaDLL.lua_pushcfunction(L, get_activeAnimation);
			LuaDLL.lua_setfield(L, -2, "get_activeAnimation");
			LuaDLL.lua_pushcfunction(L, set_activeAnimation);
			LuaDLL.lua_setfield(L, -2, "set_activeAnimation");
			LuaDLL.lua_pushcfunction(L, get_inactiveSprite);
			LuaDLL.lua_setfield(L, -2, "get_inactiveSprite");
			LuaDLL.lua_pushcfunction(L, set_inactiveSprite);
			LuaDLL.lua_setfield(L, -2, "set_inactiveSprite");
			LuaDLL.lua_pushcfunction(L, get_inactiveAnimation);
			LuaDLL.lua_setfield(L, -2, "get_inactiveAnimation");
			LuaDLL.lua_pushcfunction(L, set_inactiveAnimation);
			LuaDLL.lua_setfield(L, -2, "set_inactiveAnimation");
			LuaDLL.lua_pushcfunction(L, get_startsActive);
			LuaDLL.lua_setfield(L, -2, "get_startsActive");
			LuaDLL.lua_pushcfunction(L, set_startsActive);
			LuaDLL.lua_setfield(L, -2, "set_startsActive");
			LuaDLL.lua_pushcfunction(L, get_instantTween);
			LuaDLL.lua_setfield(L, -2, "get_instantTween");
			LuaDLL.lua_pushcfunction(L, set_instantTween);
			LuaDLL.lua_setfield(L, -2, "set_instantTween");
			LuaDLL.lua_pushcfunction(L, get_optionCanBeNone);
			LuaDLL.lua_setfield(L, -2, "get_optionCanBeNone");
			LuaDLL.lua_pushcfunction(L, set_optionCanBeNone);
			LuaDLL.lua_setfield(L, -2, "set_optionCanBeNone");
			LuaDLL.lua_pushcfunction(L, get_onChange);
			LuaDLL.lua_setfield(L, -2, "get_onChange");
			LuaDLL.lua_pushcfunction(L, set_onChange);
			LuaDLL.lua_setfield(L, -2, "set_onChange");
			LuaDLL.lua_pushcfunction(L, GetActiveToggle);
			LuaDLL.lua_setfield(L, -2, "GetActiveToggle");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind is bound to LuaStatic.dummyFunction for this type.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			// The closing pop of one implies RegisterClassTable leaves the table on the stack.
			LuaStatic.RegisterClassTable(L, typeof(UIToggleEx));
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			// Stack after this: class table C; when a class metatable is found it is attached to C
			// and popped by lua_setmetatable.
			LuaStatic.GetClassTable(L, typeof(UIToggleEx));
			if (LuaStatic.GetClassMetatable(L, typeof(UIToggleEx))) {
				LuaDLL.lua_setmetatable(L, -2);
			}

			// Second table M carries the type name and the __gc hook that routes collection
			// through LuaStatic.GameObjectGC.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIToggleEx");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");

			LuaDLL.lua_newtable(L);
			// Stack here is C, M, T, createcstable; each pushvalue(-4) reaches one slot further
			// because the previous push shifted indices, so the call receives (C, M, T) and pcall
			// with zero results leaves C, M, T.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);

			// T becomes the metatable of M and is popped, leaving C, M.
			LuaDLL.lua_setmetatable(L, -2);

			// Stores M as package.loaded.UIToggleEx so require returns it; the stack ends as C, M,
			// package, loaded.
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIToggleEx");

			// M is exposed as a global only when the mapper accepts the short name; the pushed
			// copy is consumed by lua_setglobal.
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIToggleEx"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIToggleEx");
			}

			// Passes a copy of M to RegisterUserdataMetatable for this type.
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIToggleEx));
			// The five pops match C, M, package, loaded and the copy pushed above, so
			// RegisterUserdataMetatable must leave the stack depth unchanged for this count to
			// balance.
			LuaDLL.lua_pop(L, 5);
		}
		#endregion
	}
}
