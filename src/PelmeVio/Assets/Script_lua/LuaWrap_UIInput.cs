/*
 * Makes UIInput objects usable from Lua through a set of native callbacks. Each callback reads its
 * arguments from the Lua stack and writes its results back there. Instance callbacks take the
 * UIInput from slot 1 and raise a Lua error when none is found, then read one member or assign it
 * from slot 2. Static members use slot 1 as the value instead. Initialize runs once per phase:
 * Register builds the method table, SetMtLink builds the userdata metatable and publishes it, and
 * the name phase adds UIInput to LuaStringToTypeMapper. get_isnil looks objects up in the
 * dictionary shared with LuaStatic.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
namespace LuaGenerated
{
	public class LuaUIInput
	{
		/// <summary>
		/// This holds the same dictionary instance as LuaStatic.objs, captured when this class is
		/// first initialized, so entries added through LuaStatic are visible here. Keys are
		/// userdata addresses converted with ToInt64. get_isnil is the only member of this class
		/// that reads it.
		/// </summary>
		public static readonly Dictionary<long,object> objs = LuaInterface.LuaStatic.objs;
		
		/// <summary>
		/// All getters follow one convention: slot 1 holds the UIInput, the member value is pushed,
		/// and 1 is returned as the lua_CFunction result count. Setters push nothing and return 0.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_defaultText(IntPtr L)
		{
			// The as cast turns a missing object and an object of another type alike into null, so
			// either one takes the error path below instead of throwing in C#.
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				// Every instance callback in this class uses the same text, so the message alone
				// does not say which member was called.
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushstring(L,o.defaultText);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_defaultText(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The string from slot 2 is assigned as given; no length or content check happens in
			// this wrapper.
			o.defaultText = LuaInterface.LuaDLL.lua_tostring(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_defaultColor(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Color is a struct, so it is boxed when handed to AddGameObject2Lua. set_defaultColor
			// unboxes the same kind of value, so a getter result can be passed straight back to
			// the setter.
			LuaInterface.LuaStatic.AddGameObject2Lua(L ,o.defaultColor);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_defaultColor(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// A nil argument resets the color to new Color(), whose four components are all zero,
			// instead of failing the unbox. Any other value must be a boxed UnityEngine.Color;
			// otherwise the unboxing cast throws InvalidCastException rather than raising a Lua
			// error.
			if (!LuaInterface.LuaDLL.lua_isnil(L,2)) {
			o.defaultColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L,2);
			}
			else
			{
				o.defaultColor = new UnityEngine.Color();
			}
			return 0;
		}
		/// <summary>
		/// inputShouldBeHidden is read-only from Lua: only this getter is registered, and no
		/// set_inputShouldBeHidden callback exists.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_inputShouldBeHidden(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushboolean(L,o.inputShouldBeHidden);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_text(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushstring(L,o.text);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_text(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.text = LuaInterface.LuaDLL.lua_tostring(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_value(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushstring(L,o.value);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_value(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.value = LuaInterface.LuaDLL.lua_tostring(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_selected(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushboolean(L,o.selected);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_selected(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// lua_toboolean applies Lua truthiness, where only nil and false count as false.
			// Passing 0 or an empty string from Lua therefore sets selected to true, and an
			// omitted argument sets it to false.
			o.selected = LuaInterface.LuaDLL.lua_toboolean(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_isSelected(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushboolean(L,o.isSelected);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_isSelected(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.isSelected = LuaInterface.LuaDLL.lua_toboolean(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_cursorPosition(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushinteger(L,o.cursorPosition);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_cursorPosition(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The int cast does no clamping, so the position reaches UIInput unchanged. Whatever
			// limits apply are up to UIInput itself.
			o.cursorPosition = (int)LuaInterface.LuaDLL.lua_tointeger(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_selectionStart(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushinteger(L,o.selectionStart);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_selectionStart(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Start and end of the selection are set by separate calls. Nothing here orders or
			// compares the two values, so Lua code that moves both must make two calls.
			o.selectionStart = (int)LuaInterface.LuaDLL.lua_tointeger(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_selectionEnd(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushinteger(L,o.selectionEnd);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_selectionEnd(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.selectionEnd = (int)LuaInterface.LuaDLL.lua_tointeger(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_caret(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Both branches hand the value to AddGameObject2Lua. A null caret is passed as a
			// literal null, so AddGameObject2Lua decides what Lua value stands for a missing
			// caret.
			if (o.caret == null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , o.caret);
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_current(IntPtr L)
		{
			// This is a static property, so unlike the instance getters it takes no self argument
			// and has no 'nullobj call' error path; nothing needs to be looked up first.
			if (UIInput.current == null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , UIInput.current);
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_current(IntPtr L)
		{
			// For static setters the value sits in slot 1, not slot 2. nil clears UIInput.current.
			// Any other value is hard-cast, so an object that is not a UIInput throws
			// InvalidCastException instead of raising the Lua error.
			if (!LuaInterface.LuaDLL.lua_isnil(L,1)) {
				UIInput.current = (UIInput)LuaInterface.Funcs.GetObj(L , 1);
			}
			else
			{
				UIInput.current = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_selection(IntPtr L)
		{
			if (UIInput.selection == null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , UIInput.selection);
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_selection(IntPtr L)
		{
			// This follows the same pattern as set_current, applied to UIInput.selection. The two
			// statics are assigned independently, and setting one does not touch the other.
			if (!LuaInterface.LuaDLL.lua_isnil(L,1)) {
				UIInput.selection = (UIInput)LuaInterface.Funcs.GetObj(L , 1);
			}
			else
			{
				UIInput.selection = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_label(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			if (o.label == null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , o.label);
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_label(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			if (!LuaInterface.LuaDLL.lua_isnil(L,2)) {
			// The new value is hard-cast to UILabel, so a wrong type throws. nil detaches the
			// label by assigning null.
			o.label = (UILabel)LuaInterface.Funcs.GetObj(L,2);
			}
			else
			{
				o.label = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_inputType(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Enums cross the boundary as their integer values. set_inputType casts back with no
			// range check, so an integer that matches no declared member is stored as that raw
			// number.
			LuaInterface.LuaDLL.lua_pushinteger(L,(int)o.inputType);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_inputType(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.inputType = (UIInput.InputType)LuaInterface.LuaDLL.lua_tointeger(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_onReturnKey(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// This uses the same integer round trip as inputType, so Lua code works with the
			// numeric member values of UIInput.OnReturnKey rather than names.
			LuaInterface.LuaDLL.lua_pushinteger(L,(int)o.onReturnKey);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_onReturnKey(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.onReturnKey = (UIInput.OnReturnKey)LuaInterface.LuaDLL.lua_tointeger(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_keyboardType(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushinteger(L,(int)o.keyboardType);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_keyboardType(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.keyboardType = (UIInput.KeyboardType)LuaInterface.LuaDLL.lua_tointeger(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_hideInput(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushboolean(L,o.hideInput);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_hideInput(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.hideInput = LuaInterface.LuaDLL.lua_toboolean(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_selectAllTextOnFocus(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushboolean(L,o.selectAllTextOnFocus);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_selectAllTextOnFocus(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.selectAllTextOnFocus = LuaInterface.LuaDLL.lua_toboolean(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_validation(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushinteger(L,(int)o.validation);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_validation(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.validation = (UIInput.Validation)LuaInterface.LuaDLL.lua_tointeger(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_characterLimit(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushinteger(L,o.characterLimit);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_characterLimit(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The limit is stored as given; this wrapper does not reject zero or negative numbers.
			o.characterLimit = (int)LuaInterface.LuaDLL.lua_tointeger(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_savedAs(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushstring(L,o.savedAs);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_savedAs(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Assigning savedAs here does not itself call SaveValue or LoadValue; those are
			// separate callbacks further down.
			o.savedAs = LuaInterface.LuaDLL.lua_tostring(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_activeTextColor(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaStatic.AddGameObject2Lua(L ,o.activeTextColor);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_activeTextColor(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			if (!LuaInterface.LuaDLL.lua_isnil(L,2)) {
			o.activeTextColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L,2);
			}
			else
			{
				// nil resets activeTextColor to all-zero components. defaultColor, caretColor and
				// selectionColor follow the same rule.
				o.activeTextColor = new UnityEngine.Color();
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_caretColor(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaStatic.AddGameObject2Lua(L ,o.caretColor);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_caretColor(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			if (!LuaInterface.LuaDLL.lua_isnil(L,2)) {
			o.caretColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L,2);
			}
			else
			{
				o.caretColor = new UnityEngine.Color();
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_selectionColor(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaStatic.AddGameObject2Lua(L ,o.selectionColor);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_selectionColor(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			if (!LuaInterface.LuaDLL.lua_isnil(L,2)) {
			o.selectionColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L,2);
			}
			else
			{
				o.selectionColor = new UnityEngine.Color();
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_onSubmit(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// A fresh Lua array is built from the list on every call. Adding or removing table
			// entries in Lua therefore does not change o.onSubmit until the table is written back
			// through set_onSubmit.
			int index=0;
			LuaInterface.LuaDLL.lua_newtable(L);
			System.Collections.Generic.List<EventDelegate> list = o.onSubmit ;
			for (int i=0; i< list.Count;i++) {
			// ReferenceEquals compares references only, so a null slot in the list is passed on as
			// AddGameObject2Lua(null) and its index is still counted.
			if (UnityEngine.Object.ReferenceEquals(list[i] , null)) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , list[i]);
			}
				// After the element is pushed, index goes on top, and lua_insert(-2) moves it
				// beneath the element. lua_settable(-3) then stores table[index] = element and
				// pops both, leaving the table on top again. A two-delegate list yields keys 1 and
				// 2, matching Lua's 1-based arrays.
				index++;
				LuaInterface.LuaDLL.lua_pushnumber(L,index);
				LuaInterface.LuaDLL.lua_insert(L,-2);
				LuaInterface.LuaDLL.lua_settable(L,-3);
			}
			// The one result is the table that lua_newtable pushed before the loop. It is an empty
			// table when the list has no entries.
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_onSubmit(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The old list is replaced before anything is read, so the new list holds only the
			// table's entries. If a cast below throws, o.onSubmit is left holding the entries read
			// up to that point.
			o.onSubmit = new System.Collections.Generic.List<EventDelegate>();
			// lua_objlen returns the length of the table in slot 2 as Lua's # would, so a
			// three-entry array gives 3 and the loop reads keys 1, 2 and 3. A nil argument gives 0
			// and leaves an empty list.
			int count=LuaInterface.LuaDLL.lua_objlen(L,2);
			for (int i=0;i<count;i++) {
				EventDelegate item=null;
				// Key i+1 is pushed, then lua_gettable replaces it with t[i+1]. The lua_pop after
				// the read restores the stack, so slot -1 refers to the next element on the next
				// pass.
				LuaInterface.LuaDLL.lua_pushinteger(L,i+1);
				LuaInterface.LuaDLL.lua_gettable(L, 2);
				if (!LuaInterface.LuaDLL.lua_isnil(L,-1)) {
					// Non-nil entries must be EventDelegate objects, and the hard cast throws for
					// anything else. nil entries become null items and keep their position in the
					// list.
					item = (EventDelegate)LuaInterface.Funcs.GetObj(L,-1);
				}
				else
				{
					item=null;
				}
				LuaInterface.LuaDLL.lua_pop(L,1);
				o.onSubmit.Add(item);
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_onChange(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			int index=0;
			LuaInterface.LuaDLL.lua_newtable(L);
			System.Collections.Generic.List<EventDelegate> list = o.onChange ;
			// This uses the same table-building steps as get_onSubmit but reads onChange. The two
			// handler lists are separate, so each needs its own get and set.
			for (int i=0; i< list.Count;i++) {
			if (UnityEngine.Object.ReferenceEquals(list[i] , null)) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L  , list[i]);
			}
				index++;
				LuaInterface.LuaDLL.lua_pushnumber(L,index);
				LuaInterface.LuaDLL.lua_insert(L,-2);
				LuaInterface.LuaDLL.lua_settable(L,-3);
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_onChange(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// onChange is replaced wholesale, like onSubmit. Passing an empty table or nil clears
			// every change handler.
			o.onChange = new System.Collections.Generic.List<EventDelegate>();
			int count=LuaInterface.LuaDLL.lua_objlen(L,2);
			for (int i=0;i<count;i++) {
				EventDelegate item=null;
				LuaInterface.LuaDLL.lua_pushinteger(L,i+1);
				LuaInterface.LuaDLL.lua_gettable(L, 2);
				if (!LuaInterface.LuaDLL.lua_isnil(L,-1)) {
					item = (EventDelegate)LuaInterface.Funcs.GetObj(L,-1);
				}
				else
				{
					item=null;
				}
				LuaInterface.LuaDLL.lua_pop(L,1);
				o.onChange.Add(item);
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_isFull(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushboolean(L,o.isFull);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_isFull(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.isFull = LuaInterface.LuaDLL.lua_toboolean(L,2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int Set(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			System.String val;
			// Slot 2 is the text and slot 3 the apply flag. An omitted third argument reads as
			// false under lua_toboolean. Nothing is returned to Lua, whatever Set does.
			val = LuaInterface.LuaDLL.lua_tostring(L, 2);
			System.Boolean apply;
			apply = LuaInterface.LuaDLL.lua_toboolean(L, 3);
			o.Set( val, apply );
			
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int Validate(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			System.String val;
			val = LuaInterface.LuaDLL.lua_tostring(L, 2);
			System.String result;
			// The string returned by UIInput.Validate is pushed back as the single result, so Lua
			// receives the validated text rather than the input.
			result = o.Validate( val );
			
			LuaInterface.LuaDLL.lua_pushstring(L,result);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int Start(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// This calls Start immediately, and the wrapper adds no guard against repeated calls.
			o.Start(  );
			
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int ProcessEvent(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Event ev;
			// A nil second argument passes a null Event to ProcessEvent. Otherwise the object must
			// be a UnityEngine.Event or the cast throws. The bool returned by ProcessEvent becomes
			// the single Lua result.
			if (!LuaInterface.LuaDLL.lua_isnil(L,2))
			{
				ev = (UnityEngine.Event)LuaInterface.Funcs.GetObj(L,2);
			}
			else
			{
				ev = null;
			}
			System.Boolean result;
			result = o.ProcessEvent( ev );
			
			LuaInterface.LuaDLL.lua_pushboolean(L,result);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int Submit(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.Submit(  );
			
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int UpdateLabel(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.UpdateLabel(  );
			
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int RemoveFocus(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.RemoveFocus(  );
			
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int SaveValue(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// SaveValue and LoadValue take no arguments beyond self, so Lua cannot pass a key or
			// value here. Whatever they use comes from the UIInput's own state.
			o.SaveValue(  );
			
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int LoadValue(IntPtr L)
		{
			UIInput o = LuaInterface.Funcs.GetObj(L,1) as UIInput;
			if (o == null)
			{
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.LoadValue(  );
			
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// The object is looked up by its userdata address rather than through Funcs.GetObj, so
			// this callback never raises the 'nullobj call' error. An address with no entry in
			// objs reports true.
			System.IntPtr p = LuaInterface.LuaDLL.lua_touserdata(L,1);
			UIInput self = null;
			object o;
			if (objs.TryGetValue(p.ToInt64(), out o))
			{
				// A found entry is hard-cast to UIInput, so an entry of another type throws. The
				// null test then uses UIInput's == operator, so an object that compares equal to
				// null reports true even while it is still stored in objs.
				self = (UIInput)o;
				LuaInterface.LuaDLL.lua_pushboolean(L, self == null);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}
		
		public static void Initialize(IntPtr L,LuaInitializeType initializeType)
		{
			// This is called once per phase. An initializeType not listed here matches no case and
			// does nothing. Register stores its table with RegisterClassTable and SetMtLink
			// fetches one with GetClassTable, both keyed on typeof(UIInput).
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
				{
					Register(L);
					break;
				}
				case LuaInitializeType.LUA_SET_MTLINK:
				{
					SetMtLink(L);
					break;
				}
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
				{
					// UIInput is added to the string-to-type mapper. SetMtLink consults the same
					// mapper through IsValidTypeShortName before it creates the global UIInput.
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UIInput));
					break;
				}
			}
		}
		
		public static void Register(IntPtr L)
		{
			// This builds the method table. Each pushcfunction leaves a callback on top, and
			// lua_setfield(-2, name) stores it in the table and pops it, so the table stays at -1
			// throughout. Lua names match the C# callback names, with get_ and set_ prefixes for
			// properties.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_defaultText));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_defaultText");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_defaultText));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_defaultText");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_defaultColor));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_defaultColor");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_defaultColor));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_defaultColor");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_inputShouldBeHidden));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_inputShouldBeHidden");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_text));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_text");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_text));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_text");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_value));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_value");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_value));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_value");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_selected));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_selected");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_selected));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_selected");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_isSelected));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isSelected");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_isSelected));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_isSelected");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_cursorPosition));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cursorPosition");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_cursorPosition));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_cursorPosition");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_selectionStart));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_selectionStart");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_selectionStart));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_selectionStart");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_selectionEnd));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_selectionEnd");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_selectionEnd));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_selectionEnd");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_caret));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_caret");
			// current and selection go into the same table as the instance members, but their
			// callbacks take no self argument and read the value from slot 1.
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_current));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_current");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_current));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_current");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_selection));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_selection");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_selection));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_selection");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_label));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_label");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_label));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_label");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_inputType));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_inputType");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_inputType));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_inputType");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_onReturnKey));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_onReturnKey");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_onReturnKey));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_onReturnKey");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_keyboardType));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_keyboardType");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_keyboardType));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_keyboardType");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_hideInput));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_hideInput");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_hideInput));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_hideInput");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_selectAllTextOnFocus));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_selectAllTextOnFocus");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_selectAllTextOnFocus));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_selectAllTextOnFocus");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_validation));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_validation");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_validation));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_validation");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_characterLimit));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_characterLimit");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_characterLimit));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_characterLimit");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_savedAs));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_savedAs");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_savedAs));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_savedAs");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_activeTextColor));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_activeTextColor");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_activeTextColor));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_activeTextColor");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_caretColor));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_caretColor");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_caretColor));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_caretColor");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_selectionColor));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_selectionColor");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_selectionColor));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_selectionColor");
			// Handler lists are exposed as get and set pairs, not add or remove methods. Adding
			// one handler from Lua means reading the table, changing it and writing it back
			// through set_onSubmit or set_onChange.
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_onSubmit));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_onSubmit");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_onSubmit));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_onSubmit");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_onChange));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_onChange");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_onChange));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_onChange");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_isFull));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isFull");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(set_isFull));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_isFull");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(Set));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Set");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(Validate));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Validate");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(Start));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Start");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(ProcessEvent));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ProcessEvent");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(Submit));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Submit");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(UpdateLabel));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UpdateLabel");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(RemoveFocus));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "RemoveFocus");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(SaveValue));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SaveValue");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(LoadValue));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "LoadValue");
			// get_isnil lets Lua ask whether the wrapped object is gone. unbind maps to
			// LuaStatic.dummyFunction, so calling it runs that shared function rather than
			// anything specific to UIInput.
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(get_isnil));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			// RegisterClassTable receives the finished table while it is still on top. The pop
			// afterwards removes the table that lua_newtable pushed, so the stack ends as it was
			// on entry.
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIInput));
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}
		
		public static void SetMtLink(IntPtr L)
		{
			// Call the class table C. GetClassTable pushes C. When GetClassMetatable returns true,
			// it pushes a metatable that lua_setmetatable(-2) pops and attaches to C. A false
			// result is treated as nothing pushed, which the count in the final pop relies on.
			LuaInterface.LuaStatic.GetClassTable(L, typeof (UIInput));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof (UIInput)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
			
			// T is the userdata metatable. Its name field is 'UIInput', and __gc is
			// LuaStatic.GameObjectGC, which Lua runs when a userdata that uses T is collected.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "UIInput");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L,new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			// This pushes an empty table M and then createcstable, giving [C, T, M,
			// createcstable]. Each pushvalue(-4) copies the value four below the top, which is C,
			// then T, then M. So createcstable(C, T, M) is called with no results kept, and M then
			// becomes T's metatable.
			LuaInterface.LuaDLL.lua_newtable(L);			
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			
			// With [C, T, package, loaded] on the stack, pushvalue(-3) copies T, and setfield
			// stores package.loaded.UIInput = T. Lua's require('UIInput') therefore returns T
			// without searching for a module file.
			LuaInterface.LuaDLL.lua_getglobal(L, "package");	
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UIInput"); 
			
			// T becomes the global UIInput only when the mapper accepts the short name. Otherwise
			// Lua code reaches it through package.loaded or require.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIInput"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			    LuaInterface.LuaDLL.lua_setglobal(L, "UIInput"); 
			}
			
			// A fifth copy of T is pushed for RegisterUserdataMetatable. The pop of 5 then clears
			// C, T, package, package.loaded and that copy, so adding or removing a push above
			// means changing this count.
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIInput));
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
