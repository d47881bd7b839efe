/*
 * Exposes a UIProgressBar component's properties and methods to Lua as a table of static C
 * callbacks. Each callback reads its arguments from the Lua stack: stack slot 1 is the bar
 * instance for every member except the static `current` pair. It converts the arguments to C#
 * types, touches the bar, and returns how many results it pushed. Initialize is called once per
 * setup phase. Register must run before SetMtLink, because SetMtLink fetches the class table that
 * Register stored. SetMtLink then wires that table into metatables, `package.loaded` and,
 * optionally, a global.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    /// <summary>
    /// Holds only static callbacks and setup routines. No instances are created, and every call
    /// works on whatever bar object Lua passes in.
    /// </summary>
    public class LuaUIProgressBar
    {
        /// <summary>
        /// Shares the dictionary object held by LuaStatic.objs, so entries added there are visible
        /// here. It is keyed by a userdata pointer converted to Int64, and get_isnil looks objects
        /// up in it directly.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        /// <summary>
        /// The attribute marks the method as a native-callable lua_CFunction, so its pointer can be
        /// handed to Lua by Register below.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_MinValue(IntPtr L)
        {
            // The `as` cast yields null both when slot 1 holds no object and when it holds an
            // object of another type, so both cases land in the same error branch.
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            // Every instance accessor below repeats this guard: if slot 1 is not a live
            // UIProgressBar, a traceback tagged "nullobj call" is produced and a Lua error is
            // raised instead of touching a missing object.
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The float property is widened to a Lua number; returning 1 tells Lua that one result
            // is on the stack.
            LuaInterface.LuaDLL.lua_pushnumber(L, obj.MinValue);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_MinValue(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Slot 2 holds the new value. lua_tonumber gives a double (0 for a non-number in
            // standard Lua), which is narrowed to float, so 0.1 is stored as the nearest float,
            // not exactly 0.1. Returning 0 means no results.
            obj.MinValue = (float)(LuaInterface.LuaDLL.lua_tonumber(L, 2));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_MaxValue(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushnumber(L, obj.MaxValue);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_MaxValue(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Same conversion as MinValue. No check here keeps MaxValue above MinValue, so any
            // pair Lua sends is stored as given.
            obj.MaxValue = (float)(LuaInterface.LuaDLL.lua_tonumber(L, 2));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_cachedTransform(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Both branches call AddGameObject2Lua. The explicit comparison makes Lua receive a
            // plain null whenever the property compares equal to null under its type's equality.
            if (obj.cachedTransform == null) { LuaInterface.LuaStatic.AddGameObject2Lua(L, null); }
            else { LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.cachedTransform); }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_cachedCamera(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The camera is read-only from Lua; Register installs no setter for cachedCamera or
            // cachedTransform.
            if (obj.cachedCamera == null) { LuaInterface.LuaStatic.AddGameObject2Lua(L, null); }
            else { LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.cachedCamera); }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_foregroundWidget(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.foregroundWidget == null) { LuaInterface.LuaStatic.AddGameObject2Lua(L, null); }
            else { LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.foregroundWidget); }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_foregroundWidget(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // A Lua nil clears the widget. Any other value goes through a direct cast, which
            // throws InvalidCastException if slot 2 holds an object that is not a UIWidget, unlike
            // the `as` check used for slot 1.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) { obj.foregroundWidget = (UIWidget)LuaInterface.Funcs.GetObj(L, 2); }
            else { obj.foregroundWidget = null; }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_backgroundWidget(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.backgroundWidget == null) { LuaInterface.LuaStatic.AddGameObject2Lua(L, null); }
            else { LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.backgroundWidget); }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_backgroundWidget(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Same nil-to-null rule and direct cast as set_foregroundWidget, applied to the
            // background widget.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) { obj.backgroundWidget = (UIWidget)LuaInterface.Funcs.GetObj(L, 2); }
            else { obj.backgroundWidget = null; }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_fillDirection(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The enum travels to Lua as its underlying integer, so Lua scripts compare against
            // numeric values rather than names.
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.fillDirection);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_fillDirection(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // C# enum casts do not validate, so an integer with no matching FillDirection member
            // is stored as is; for example, passing 99 stores (FillDirection)99.
            obj.fillDirection = (UIProgressBar.FillDirection)(LuaInterface.LuaDLL.lua_tointeger(L, 2));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_value(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushnumber(L, obj.value);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_value(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Writes go through the `value` property with a float narrowed from the Lua double;
            // any clamping or change notification is whatever the property itself does.
            obj.value = (float)(LuaInterface.LuaDLL.lua_tonumber(L, 2));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_normalizedValue(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Only a getter is registered for normalizedValue, so from Lua it can be read but not
            // assigned.
            LuaInterface.LuaDLL.lua_pushnumber(L, obj.normalizedValue);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_alpha(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushnumber(L, obj.alpha);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_alpha(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            obj.alpha = (float)(LuaInterface.LuaDLL.lua_tonumber(L, 2));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_current(IntPtr L)
        {
            // `current` is static, so unlike the other accessors this one reads no instance from
            // slot 1 and never raises the "nullobj call" error.
            if (UIProgressBar.current == null) { LuaInterface.LuaStatic.AddGameObject2Lua(L, null); }
            else { LuaInterface.LuaStatic.AddGameObject2Lua(L, UIProgressBar.current); }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_current(IntPtr L)
        {
            // With no instance argument, the new value sits in slot 1: Lua calls set_current(bar),
            // or set_current(nil) to clear it. A non-nil value of another type makes the direct
            // cast throw.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1)) { UIProgressBar.current = (UIProgressBar)LuaInterface.Funcs.GetObj(L, 1); }
            else { UIProgressBar.current = null; }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_thumb(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.thumb == null) { LuaInterface.LuaStatic.AddGameObject2Lua(L, null); }
            else { LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.thumb); }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_thumb(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // A nil clears the thumb; otherwise slot 2 must hold a UnityEngine.Transform, or the
            // direct cast throws.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) { obj.thumb = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2); }
            else { obj.thumb = null; }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_numberOfSteps(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.numberOfSteps);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_numberOfSteps(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // lua_tointeger's result is cast to int; a fractional Lua number such as 2.7 is
            // converted by lua_tointeger before this cast, so the stored count depends on that
            // conversion.
            obj.numberOfSteps = (int)(LuaInterface.LuaDLL.lua_tointeger(L, 2));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_autoprogress(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.autoprogress);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_autoprogress(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // lua_toboolean follows Lua truthiness: only nil and false give false, so a Lua 0 or
            // an empty string turns autoprogress on.
            obj.autoprogress = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_onChange(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Builds a fresh 1-based Lua array that copies the delegate list. Editing that table
            // in Lua does not change obj.onChange; set_onChange must be called to write changes
            // back.
            int top = 0;
            LuaInterface.LuaDLL.lua_newtable(L);
            // The list is read directly, so obj.onChange must be non-null here for Count to be
            // read.
            List<EventDelegate> ret = obj.onChange;
            for (int cs = 0; cs < ret.Count; cs++)
            {
                // Pushes one element onto the stack above the new table: stack is [table, value].
                if (ret[cs] == null) { LuaInterface.LuaStatic.AddGameObject2Lua(L, null); }
                else { LuaInterface.LuaStatic.AddGameObject2Lua(L, ret[cs]); }
                top++;
                // Pushes the key, giving [table, value, key]. For the first element, top is 1, so
                // Lua sees it at index 1, not 0.
                LuaInterface.LuaDLL.lua_pushnumber(L, top);
                // Moves the key below the value, giving [table, key, value], the order
                // lua_settable expects.
                LuaInterface.LuaDLL.lua_insert(L, -2);
                // Performs table[key] = value and pops both, leaving only the table, so each pass
                // starts from the same stack shape. A null element is pushed as nil, so it leaves
                // a gap in the table at that index.
                LuaInterface.LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_onChange(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Replaces the list object rather than clearing it, so code still holding the old list
            // keeps its old contents. Even a zero-length table leaves the bar with a new empty
            // list.
            obj.onChange = new List<EventDelegate>();
            // Uses the Lua length of the table in slot 2; for a table {d1, d2} this is 2, and the
            // loop reads indices 1 and 2.
            int count = LuaInterface.LuaDLL.lua_objlen(L, 2);
            for (int i = 0; i < count; i++)
            {
                EventDelegate __cs_temp = null;
                // Lua tables here are 1-based, so C# index i reads Lua key i + 1.
                LuaInterface.LuaDLL.lua_pushinteger(L, i + 1);
                // lua_gettable pops the pushed key and pushes table[key] in its place, so the
                // element is now at stack index -1.
                LuaInterface.LuaDLL.lua_gettable(L, 2);
                // A nil slot becomes a null entry, keeping list positions aligned with table
                // indices; any non-nil value must be an EventDelegate or the direct cast throws.
                if (!LuaInterface.LuaDLL.lua_isnil(L, -1)) { __cs_temp = (EventDelegate)LuaInterface.Funcs.GetObj(L, -1); }
                else { __cs_temp = null; }
                // Pops the element so the stack is back to its starting height before the next
                // index is read.
                LuaInterface.LuaDLL.lua_pop(L, 1);
                obj.onChange.Add(__cs_temp);
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int AutoProgress(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Arguments are positional: slot 2 is a bool and slots 3 to 5 are numbers. Missing
            // trailing arguments read as false and 0 under standard Lua conversion rules.
            System.Boolean arg0 = false;
            arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            System.Single arg1 = 0;
            arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
            System.Single arg2 = 0;
            arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
            System.Single arg3 = 0;
            arg3 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 5);

            // The four values are passed straight through in the same order they were read, with
            // no range checks of their own.
            obj.AutoProgress(arg0, arg1, arg2, arg3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Set(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            System.Single arg0 = 0;
            // Slot 2 is the value to set and slot 3 a boolean read with Lua truthiness, so
            // omitting it passes false.
            arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            System.Boolean arg1 = false;
            arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);

            obj.Set(arg0, arg1);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Start(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Lets Lua invoke the bar's Start method directly, with no arguments taken from the
            // stack.
            obj.Start();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int ForceUpdate(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Like Start, takes only the instance and pushes nothing, so Lua gets no return value.
            obj.ForceUpdate();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int OnPan(IntPtr L)
        {
            UIProgressBar obj = LuaInterface.Funcs.GetObj(L, 1) as UIProgressBar;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector2 arg0 = new UnityEngine.Vector2();
            // The Vector2 is decoded from slot 2 by ReadVector2FromLua. The default-constructed
            // arg0 above is always overwritten by this value.
            UnityEngine.Vector2 __cs_temp_var0 = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
            arg0 = __cs_temp_var0;

            obj.OnPan(arg0);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Reads the raw userdata pointer rather than calling GetObj, so checking a dead or
            // unknown object never raises the "nullobj call" error.
            IntPtr udata_value = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIProgressBar obj = null;
            object udata_obj = null;
            // A known pointer pushes whether the stored object compares equal to null; an unknown
            // pointer pushes true. The direct cast throws if the entry holds some other type.
            if (objs.TryGetValue(udata_value.ToInt64(), out udata_obj)) { obj = (UIProgressBar)udata_obj; LuaInterface.LuaDLL.lua_pushboolean(L, (obj == null)); }
            else { LuaInterface.LuaDLL.lua_pushboolean(L, true); }
            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // Each setup phase calls this once with its own phase value; values not listed here do
            // nothing for this class.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER: Register(L); break;
                case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;
                // Records the UIProgressBar type so later lookups by type name can resolve it; no
                // Lua stack work happens in this phase.
                case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(UIProgressBar)); break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // The new table becomes the class table: each callback is stored under the Lua name
            // scripts will call, with the table staying at stack index -2 while each function is
            // pushed.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_MinValue));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_MinValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_MinValue));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_MinValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_MaxValue));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_MaxValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_MaxValue));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_MaxValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_cachedTransform));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cachedTransform");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_cachedCamera));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cachedCamera");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_foregroundWidget));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_foregroundWidget");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_foregroundWidget));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_foregroundWidget");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_backgroundWidget));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_backgroundWidget");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_backgroundWidget));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_backgroundWidget");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_fillDirection));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_fillDirection");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_fillDirection));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_fillDirection");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_value));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_value");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_value));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_value");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_normalizedValue));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_normalizedValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_alpha));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_alpha");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_alpha));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_alpha");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_current));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_current");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_current));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_current");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_thumb));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_thumb");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_thumb));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_thumb");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_numberOfSteps));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_numberOfSteps");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_numberOfSteps));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_numberOfSteps");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_autoprogress));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_autoprogress");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_autoprogress));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_autoprogress");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_onChange));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_onChange");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_onChange));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_onChange");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(AutoProgress));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "AutoProgress");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(Set));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Set");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(Start));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Start");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(ForceUpdate));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ForceUpdate");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(OnPan));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "OnPan");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isnil));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // The "unbind" entry is filled with dummyFunction, so calling unbind on this class
            // runs that shared function.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            // Hands the filled table to LuaStatic keyed by type, so SetMtLink can fetch it later
            // with GetClassTable.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIProgressBar));
            // Pops the class table so Register leaves the stack at the height it found it.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // Pushes the class table that Register stored; it stays at the bottom of this
            // routine's working stack, called T below.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIProgressBar));
            // If a class metatable exists, lua_setmetatable pops it and attaches it to T.
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIProgressBar))) { LuaInterface.LuaDLL.lua_setmetatable(L, -2); }
            // New table M, which receives the name "UIProgressBar" and a __gc hook, so collected
            // userdata run GameObjectGC.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIProgressBar");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // New table N, stack [T, M, N]. After createcstable is pushed, each pushvalue(-4)
            // reaches three slots down: first T, then M, then N, giving [T, M, N, f, T, M, N].
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // Calls createcstable(T, M, N) with three arguments and no results, leaving [T, M, N].
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops N and installs it as M's metatable, leaving [T, M].
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            // Pushes package, then package.loaded, giving [T, M, package, loaded]; index -3 is now
            // M.
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            // Stores M as package.loaded.UIProgressBar, so a require of that name returns M
            // without loading anything.
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIProgressBar");
            // M is also published as the global UIProgressBar, but only when the mapper accepts
            // the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIProgressBar")) { LuaInterface.LuaDLL.lua_pushvalue(L, -3); LuaInterface.LuaDLL.lua_setglobal(L, "UIProgressBar"); }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            // A copy of M is pushed as the last value before RegisterUserdataMetatable is called
            // for the type, for use as the userdata metatable.
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIProgressBar));
            // Pops five slots: T, M, package, loaded and the copy of M. Any push added or removed
            // above must change this count, or the stack is left unbalanced.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
