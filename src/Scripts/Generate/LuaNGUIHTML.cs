/*
 * Exposes the NGUIHTML component to Lua as a set of native callbacks, each reading its arguments
 * from the Lua stack and returning how many results it pushed. Instance callbacks take the
 * component at index 1, reject it when Unity considers it null, and then read or write one member
 * or call one method. Static members of NGUIHTML, such as currentRoot and currentDepth, get
 * accessors that take their value at index 1 and need no instance. Initialize drives setup in
 * phases: Register builds the name-to-function table, SetMtLink wires metatables and publishes the
 * module, and a third phase records the type name.
 */
namespace LuaGenerated
{
    using System;
    using LuaInterface;
    
    public class LuaNGUIHTML
    {
        /// <summary>
        /// Points at the same dictionary as LuaStatic.objs rather than holding a separate one, so
        /// get_isnil sees the entries LuaStatic keeps. Keys are the 64-bit value of a Lua userdata
        /// address and values are the managed objects behind them. readonly fixes only the
        /// reference; the contents can still change.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        
        /// <summary>
        /// Every callback and setup method is static, so Lua reaches them through the table built
        /// in Register without any instance of this class.
        /// </summary>
        public LuaNGUIHTML()
        {
        }
        
        /// <summary>
        /// The attribute lets native Lua code call this static method through a lua_CFunction
        /// delegate on ahead-of-time compiled builds. Lua calls it as a getter with the userdata at
        /// index 1; it pushes the html string and returns 1, the number of results Lua should take
        /// from the stack.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_html(System.IntPtr L)
        {
            // GetObj resolves index 1 to its managed object. The as cast yields null for an object
            // of another type instead of throwing, so a wrong argument takes the same error branch
            // as a missing one.
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            // Casting to UnityEngine.Object selects Unity's overloaded equality, which also
            // reports a destroyed component as null. A script holding a handle to a destroyed
            // NGUIHTML therefore gets an error here instead of reaching the dead object.
            if ((UnityEngine.Object)o == null)
            {
                // LuaStatic.traceback receives the fixed text "nullobj call" and lua_error then
                // raises an error back in the calling script, so the Lua caller sees a failure
                // rather than a nil result.
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushstring(L, o.html);
            return 1;
        }
        
        /// <summary>
        /// All instance setters here follow this layout: index 1 holds the target, index 2 the new
        /// value, and 0 is returned because nothing is pushed back to Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_html(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // As in the Lua C API, lua_tostring also accepts a number at index 2 and converts it
            // to its text form.
            o.html = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }
        
        /// <summary>
        /// A static accessor: currentRoot belongs to NGUIHTML itself, so no target object is read
        /// from the stack and the call works even when no NGUIHTML instance exists.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_currentRoot(System.IntPtr L)
        {
            // A destroyed UIRoot still passes a plain reference check but fails Unity's, so this
            // branch hands null to AddGameObject2Lua rather than the dead object.
            if (((UnityEngine.Object)(NGUIHTML.currentRoot)) == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, NGUIHTML.currentRoot);
            }
            return 1;
        }
        
        /// <summary>
        /// Static setters read the new value from index 1, not index 2, because no target object
        /// sits ahead of it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_currentRoot(System.IntPtr L)
        {
            // nil clears the shared root; any other value must resolve to a UIRoot, since the
            // explicit cast throws InvalidCastException for an object of another type.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                NGUIHTML.currentRoot = ((UIRoot)(LuaInterface.Funcs.GetObj(L, 1)));
            }
            else
            {
                NGUIHTML.currentRoot = null;
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_currentDepth(System.IntPtr L)
        {
            // currentDepth is shared by the whole type, so a change made through the setter below
            // is seen by every script that reads it afterwards.
            LuaInterface.LuaDLL.lua_pushinteger(L, NGUIHTML.currentDepth);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_currentDepth(System.IntPtr L)
        {
            // Whatever lua_tointeger returns is narrowed with an explicit int cast before it is
            // stored, so only whole-number depths are kept.
            NGUIHTML.currentDepth = ((int)(LuaInterface.LuaDLL.lua_tointeger(L, 1)));
            return 0;
        }
        
        /// <summary>
        /// Enums cross the boundary as integers: this getter casts UILabel.Overflow to int and the
        /// matching setter casts the number back, so scripts compare and assign numeric values, not
        /// names.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_currentLabelOverflow(System.IntPtr L)
        {
            LuaInterface.LuaDLL.lua_pushinteger(L, ((int)(NGUIHTML.currentLabelOverflow)));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_currentLabelOverflow(System.IntPtr L)
        {
            // The cast does not check the number against the members declared in UILabel.Overflow;
            // any integer is stored as it arrives.
            NGUIHTML.currentLabelOverflow = ((UILabel.Overflow)(LuaInterface.LuaDLL.lua_tointeger(L, 1)));
            return 0;
        }
        
        /// <summary>
        /// The same integer round trip as the overflow pair, applied to UILabel.Crispness.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_currentLabelCrispness(System.IntPtr L)
        {
            LuaInterface.LuaDLL.lua_pushinteger(L, ((int)(NGUIHTML.currentLabelCrispness)));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_currentLabelCrispness(System.IntPtr L)
        {
            // A number read from index 1 becomes a UILabel.Crispness value directly, with no
            // lookup by name.
            NGUIHTML.currentLabelCrispness = ((UILabel.Crispness)(LuaInterface.LuaDLL.lua_tointeger(L, 1)));
            return 0;
        }
        
        /// <summary>
        /// As with currentRoot, an unset or destroyed Font reaches Lua through
        /// AddGameObject2Lua(null), so scripts test the result instead of receiving a dead asset.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_currentDefaultFont(System.IntPtr L)
        {
            if (((UnityEngine.Object)(NGUIHTML.currentDefaultFont)) == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, NGUIHTML.currentDefaultFont);
            }
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_currentDefaultFont(System.IntPtr L)
        {
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                // The cast requires a UnityEngine.Font; a value that resolves to any other type
                // throws InvalidCastException.
                NGUIHTML.currentDefaultFont = ((UnityEngine.Font)(LuaInterface.Funcs.GetObj(L, 1)));
            }
            else
            {
                NGUIHTML.currentDefaultFont = null;
            }
            return 0;
        }
        
        /// <summary>
        /// Binds the underscore-prefixed _html member separately from html. The two pairs are read
        /// and written independently here, and any link between them lies inside NGUIHTML.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get__html(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushstring(L, o._html);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set__html(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            o._html = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }
        
        /// <summary>
        /// Reads one integer member of the component and pushes it as a Lua integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_maxLineWidth(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, o.maxLineWidth);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_maxLineWidth(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Narrowed to int like the depth values; no bound is applied here, so zero or negative
            // widths are passed straight to the component.
            o.maxLineWidth = ((int)(LuaInterface.LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_maxLineNumber(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, o.maxLineNumber);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_maxLineNumber(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The same narrowing as maxLineWidth; the number goes to the component with no range
            // check in this binding.
            o.maxLineNumber = ((int)(LuaInterface.LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        /// <summary>
        /// AutoScrollType is nested inside NGUIHTML and, like the label enums, travels as its
        /// integer value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_autoScroll(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, ((int)(o.autoScroll)));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_autoScroll(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Lua must pass the numeric value of the wanted AutoScrollType member; the cast
            // accepts any integer.
            o.autoScroll = ((NGUIHTML.AutoScrollType)(LuaInterface.LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        /// <summary>
        /// Instance depth, distinct from the static currentDepth: this pair reads and writes only
        /// the component at index 1.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_depth(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, o.depth);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_depth(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            o.depth = ((int)(LuaInterface.LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        /// <summary>
        /// The per-component counterpart of currentLabelOverflow, using the same integer encoding.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_labelOverflow(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, ((int)(o.labelOverflow)));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_labelOverflow(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Index 2 supplies the number here because index 1 holds the component, unlike the
            // static setter that reads index 1.
            o.labelOverflow = ((UILabel.Overflow)(LuaInterface.LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        /// <summary>
        /// Per-component crispness, encoded as an integer like the static version.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_labelCrispness(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, ((int)(o.labelCrispness)));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_labelCrispness(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            o.labelCrispness = ((UILabel.Crispness)(LuaInterface.LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        /// <summary>
        /// Two null checks run in order: a missing component raises an error, while a missing or
        /// destroyed font is returned to Lua as a null result, not an error.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_defaultFont(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (((UnityEngine.Object)(o.defaultFont)) == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o.defaultFont);
            }
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_defaultFont(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Only the value at index 2 is tested for nil; a non-nil value that is not a Font
            // throws at the cast.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                o.defaultFont = ((UnityEngine.Font)(LuaInterface.Funcs.GetObj(L, 2)));
            }
            else
            {
                o.defaultFont = null;
            }
            return 0;
        }
        
        /// <summary>
        /// Pushes the stored height as a Lua integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_height(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, o.height);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_height(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Narrowed to int, then stored with no check on its sign or size.
            o.height = ((int)(LuaInterface.LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        /// <summary>
        /// Pushes the stored width as a Lua integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_width(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, o.width);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_width(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            o.width = ((int)(LuaInterface.LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        /// <summary>
        /// Booleans go out through lua_pushboolean, so Lua sees true or false rather than 1 or 0.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_reverse(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, o.reverse);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_reverse(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness: only nil and false give false. Passing 0 or an
            // empty string sets reverse to true, and a missing second argument counts as nil and
            // clears it.
            o.reverse = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }
        
        /// <summary>
        /// target is a Transform; a destroyed or unset one reaches Lua through
        /// AddGameObject2Lua(null).
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_target(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (((UnityEngine.Object)(o.target)) == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o.target);
            }
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_target(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // nil clears target; otherwise the value must resolve to a Transform or the cast
            // throws.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                o.target = ((UnityEngine.Transform)(LuaInterface.Funcs.GetObj(L, 2)));
            }
            else
            {
                o.target = null;
            }
            return 0;
        }
        
        /// <summary>
        /// The same null handling as target, for the UIWidget reference.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_widget(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (((UnityEngine.Object)(o.widget)) == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o.widget);
            }
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_widget(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // A non-nil value must resolve to a UIWidget; nil stores null.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                o.widget = ((UIWidget)(LuaInterface.Funcs.GetObj(L, 2)));
            }
            else
            {
                o.widget = null;
            }
            return 0;
        }
        
        /// <summary>
        /// Pushes the resizeWidth flag as a Lua boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_resizeWidth(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, o.resizeWidth);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_resizeWidth(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Uses the same truthiness as reverse, so only nil or false clears the flag.
            o.resizeWidth = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }
        
        /// <summary>
        /// Pushes the resizeHeight flag as a Lua boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_resizeHeight(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, o.resizeHeight);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_resizeHeight(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Any value other than nil or false sets the flag.
            o.resizeHeight = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }
        
        /// <summary>
        /// Lua reaches this pair through the keys set for it in Register, spelled exactly as the
        /// method names here.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_forseUpdateNow(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, o.forseUpdateNow);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_forseUpdateNow(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Assigns the member directly; any effect beyond storing the boolean comes from
            // NGUIHTML's own code.
            o.forseUpdateNow = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }
        
        /// <summary>
        /// Binds an instance method rather than a member: index 1 is the component and index 2 the
        /// text, and 0 is returned because nothing is pushed back to Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int ForceHtmlText(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            System.String text;
            // Converted with lua_tostring, as in set_html, before being passed to the component.
            text = LuaInterface.LuaDLL.lua_tostring(L, 2);
            o.ForceHtmlText(text);
            return 0;
        }
        
        /// <summary>
        /// Reads only the component at index 1; any further arguments from Lua are ignored.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int ForceUpdate(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            o.ForceUpdate();
            return 0;
        }
        
        /// <summary>
        /// Calls the component's method on every invocation and pushes its Int32 result, so Lua
        /// receives exactly one integer; nothing is cached here.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int TotlaHeight(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            System.Int32 r = o.TotlaHeight();
            LuaInterface.LuaDLL.lua_pushinteger(L, r);
            return 1;
        }
        
        /// <summary>
        /// Same shape as TotlaHeight: one call to the component, one integer pushed.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int TotalWidth(System.IntPtr L)
        {
            NGUIHTML o = LuaInterface.Funcs.GetObj(L, 1) as NGUIHTML;
            if ((UnityEngine.Object)o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            System.Int32 r = o.TotalWidth();
            LuaInterface.LuaDLL.lua_pushinteger(L, r);
            return 1;
        }
        
        /// <summary>
        /// Unlike the other callbacks, this one skips GetObj: it takes the raw userdata address at
        /// index 1 and looks it up in objs, so it can answer for a handle whose component is gone
        /// without raising an error.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            // The address of the userdata block, converted with ToInt64, is the key into objs.
            IntPtr translatorIntPtr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            NGUIHTML o = null;
            Object oSingObj;
            // When an entry exists, its Unity null state is pushed, so a destroyed component
            // reports true. The explicit cast throws InvalidCastException if the entry holds an
            // object of another type.
            if (objs.TryGetValue(translatorIntPtr.ToInt64(), out oSingObj))
            {
                o = (NGUIHTML)oSingObj;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)o == null );
            }
            else
            {
                // An address with no entry in objs is reported as nil.
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }
        
        /// <summary>
        /// Performs one setup phase chosen by initializeType; any value other than the three
        /// handled cases does nothing. SetMtLink later asks LuaStringToTypeMapper whether
        /// "NGUIHTML" is a valid short name before setting a global, so that outcome depends on
        /// what the mapper holds when SetMtLink runs.
        /// </summary>
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(NGUIHTML));
                    break;
            }
        }
        
        /// <summary>
        /// Builds a single Lua table that maps names to the callbacks above and hands it to
        /// RegisterClassTable under typeof(NGUIHTML).
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Each pushcfunction and setfield pair that follows pushes a function, then stores it
            // in the table at -2 and pops it, so the new table stays on top throughout.
            LuaInterface.LuaDLL.lua_newtable(L);
            // The string key, not the C# method name, is the name Lua scripts use; the two are
            // matched line by line.
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_html);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_html");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_html);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_html");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_currentRoot);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_currentRoot");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_currentRoot);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_currentRoot");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_currentDepth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_currentDepth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_currentDepth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_currentDepth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_currentLabelOverflow);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_currentLabelOverflow");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_currentLabelOverflow);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_currentLabelOverflow");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_currentLabelCrispness);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_currentLabelCrispness");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_currentLabelCrispness);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_currentLabelCrispness");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_currentDefaultFont);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_currentDefaultFont");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_currentDefaultFont);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_currentDefaultFont");
            // These keys keep the leading underscore of _html, so they read get__html and
            // set__html.
            LuaInterface.LuaDLL.lua_pushcfunction(L, get__html);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get__html");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set__html);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set__html");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_maxLineWidth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_maxLineWidth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_maxLineWidth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_maxLineWidth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_maxLineNumber);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_maxLineNumber");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_maxLineNumber);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_maxLineNumber");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_autoScroll);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_autoScroll");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_autoScroll);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_autoScroll");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_depth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_depth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_depth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_depth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_labelOverflow);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_labelOverflow");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_labelOverflow);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_labelOverflow");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_labelCrispness);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_labelCrispness");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_labelCrispness);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_labelCrispness");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_defaultFont);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_defaultFont");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_defaultFont);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_defaultFont");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_height);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_height");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_height);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_height");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_width);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_width");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_width);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_width");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_reverse);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_reverse");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_reverse);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_reverse");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_target);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_target");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_target);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_target");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_widget);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_widget");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_widget);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_widget");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_resizeWidth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_resizeWidth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_resizeWidth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_resizeWidth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_resizeHeight);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_resizeHeight");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_resizeHeight);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_resizeHeight");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_forseUpdateNow);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_forseUpdateNow");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_forseUpdateNow);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_forseUpdateNow");
            // Methods are stored under their own names, without a get_ or set_ prefix.
            LuaInterface.LuaDLL.lua_pushcfunction(L, ForceHtmlText);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ForceHtmlText");
            LuaInterface.LuaDLL.lua_pushcfunction(L, ForceUpdate);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ForceUpdate");
            LuaInterface.LuaDLL.lua_pushcfunction(L, TotlaHeight);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TotlaHeight");
            LuaInterface.LuaDLL.lua_pushcfunction(L, TotalWidth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TotalWidth");
            // get_isnil lets scripts test a handle without triggering the "nullobj call" error
            // that the other callbacks raise.
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is mapped to the shared LuaStatic.dummyFunction rather than to a callback of
            // this class.
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            // RegisterClassTable receives the finished table while it is still on top of the
            // stack.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(NGUIHTML));
            // Removes the table pushed by lua_newtable at the start.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }
        
        
        /// <summary>
        /// Connects the type's Lua tables and publishes them. It puts the class metatable on the
        /// class table, builds a second table A carrying a name and __gc, lets the Lua function
        /// createcstable fill A's metatable, stores A in package.loaded and possibly as a global,
        /// and registers A as the userdata metatable for NGUIHTML.
        /// </summary>
        public static void SetMtLink(System.IntPtr L)
        {
            // The stack positions traced below count the class table from GetClassTable as one
            // value, written T.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(NGUIHTML));
            // When GetClassMetatable reports true, lua_setmetatable pops the value on top and
            // makes it T's metatable, leaving just T.
            if(LuaInterface.LuaStatic.GetClassMetatable(L, typeof(NGUIHTML)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            // Table A, whose name field and __gc entry are filled next; the stack is now T, A.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "NGUIHTML");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            // Because A later goes to RegisterUserdataMetatable, this __gc entry lets Lua call
            // LuaStatic.GameObjectGC when an NGUIHTML userdata using that metatable is collected.
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // Table B, which becomes A's metatable; the stack is T, A, B.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue -4 copies the value four below the top. With createcstable on top,
            // the first copies T, the next A, the next B, so the call below is createcstable(T, A,
            // B).
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // Three arguments, no results: lua_pcall pops the function and its arguments, so the
            // stack returns to T, A, B.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops B and makes it A's metatable, leaving T, A.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            // Fetches package and then package.loaded; the stack becomes T, A, package, loaded.
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // Storing A in package.loaded under "NGUIHTML" means require "NGUIHTML" returns A
            // directly, by the standard behaviour of Lua's require.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "NGUIHTML");
            // The global NGUIHTML is set only when the type mapper accepts the short name;
            // otherwise scripts reach A through require alone.
            if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("NGUIHTML"))
            {
                // -3 is A again, because the stack is T, A, package, loaded.
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "NGUIHTML");
            }
            // Pushes A once more as the value RegisterUserdataMetatable reads from the top.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(NGUIHTML));
            // Pops five values: T, A, package, loaded and the last copy of A. This matches the
            // pushes traced above when RegisterUserdataMetatable leaves the stack depth unchanged,
            // and any push added to this method needs the count raised to match.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
