/*
 * Exposes UnityEngine.Color to a Lua state through static callbacks that follow the Lua C function
 * convention: each reads its arguments from the Lua stack, calls the matching Color member or
 * operator, pushes its results and returns how many it pushed. Colors go to Lua through
 * LuaStatic.AddGameObject2Lua and come back through Funcs.GetObj, and because Color is a struct
 * every read gives a local copy. Initialize runs setup in phases: Register builds a table of named
 * callbacks for the Color type, then SetMtLink looks that table up again, builds a metatable with
 * the arithmetic, equality and collection hooks, and publishes it. The Color callback acts as the
 * constructor from Lua.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Object = UnityEngine.Object;

namespace LuaGenerated.LuaUnityEngine
{
    /// <summary>
    /// Holds only static callbacks and one shared dictionary reference, so it keeps no per-state
    /// data of its own; everything it touches lives on the Lua stack or in LuaStatic.
    /// </summary>
    public class LuaColor
    {
        /// <summary>
        /// Each static colour getter takes no arguments, pushes a fresh Color value built from the
        /// matching UnityEngine.Color property, and returns 1 because it leaves exactly one result
        /// on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_black(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.black );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_blue(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.blue );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_clear(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.clear );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_cyan(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.cyan );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_gray(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.gray );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_green(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.green );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_grey(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.grey );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_magenta(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.magenta );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_red(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.red );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_white(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.white );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_yellow(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua( L, UnityEngine.Color.yellow );
            return 1;
        }

        /// <summary>
        /// Expects the Color at stack slot 1 and pushes its alpha as a Lua number; the channel
        /// getters below work the same way for r, g and b.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_a(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            LuaDLL.lua_pushnumber(L, v.a);
            return 1;
        }

        /// <summary>
        /// The cast unboxes a copy, so assigning v.a changes only this local value; the ModifyValue
        /// call hands the edited copy back for slot 1, and without it the change would be lost. It
        /// returns 0 because a setter pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_a(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            // lua_tonumber yields 0 when slot 2 is not convertible to a number, so a non-numeric
            // argument sets the channel to 0 rather than raising an error.
            v.a = (float)LuaDLL.lua_tonumber(L, 2);
            Funcs.ModifyValue(L, 1, v);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_r(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            LuaDLL.lua_pushnumber(L, v.r);
            return 1;
        }

        /// <summary>
        /// Same copy, edit and write-back sequence as set_a, applied to the red channel; set_g and
        /// set_b below repeat it for green and blue.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_r(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            v.r = (float)LuaDLL.lua_tonumber(L, 2);
            Funcs.ModifyValue(L, 1, v);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_g(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            LuaDLL.lua_pushnumber(L, v.g);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_g(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            v.g = (float)LuaDLL.lua_tonumber(L, 2);
            Funcs.ModifyValue(L, 1, v);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_b(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            LuaDLL.lua_pushnumber(L, v.b);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_b(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            v.b = (float)LuaDLL.lua_tonumber(L, 2);
            Funcs.ModifyValue(L, 1, v);
            return 0;
        }

        /// <summary>
        /// gamma and linear return whole Color values and so are pushed through AddGameObject2Lua,
        /// while grayscale below is a single float and is pushed as a plain number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_gamma(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            LuaStatic.AddGameObject2Lua( L, v.gamma );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_grayscale(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            LuaDLL.lua_pushnumber(L, v.grayscale);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_linear(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            LuaStatic.AddGameObject2Lua( L, v.linear );
            return 1;
        }

        /// <summary>
        /// Registered under the key ToString, which takes only the colour; ToString_2 is the
        /// overload that also takes a format string from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ToString(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            var ret = v.ToString();
            LuaDLL.lua_pushstring(L, ret);
            Funcs.ModifyValue(L, 1, v);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ToString_2(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            System.String arg0 = null;
            // The format string is read as given and passed straight to Color.ToString, so its
            // handling is whatever that overload does.
            arg0 = LuaDLL.lua_tostring(L, 2);
            var ret = v.ToString( arg0 );
            LuaDLL.lua_pushstring(L, ret);
            Funcs.ModifyValue(L, 1, v);
            return 1;
        }

        /// <summary>
        /// The hash is pushed as a Lua integer; the colour is read from slot 1 and handed back
        /// unchanged afterwards, as in the other instance methods.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetHashCode(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            var ret = v.GetHashCode();
            LuaDLL.lua_pushinteger(L, ret);
            Funcs.ModifyValue(L, 1, v);
            return 1;
        }

        /// <summary>
        /// Compares the Color in slot 1 with any value in slot 2 through Color.Equals(object),
        /// pushing the boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Equals(IntPtr L)
        {
            UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L, 1);
            System.Object arg0 = null;
            // A nil second argument is passed on as null rather than read through GetObj, so
            // GetObj only ever sees a non-nil slot here.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                arg0 = Funcs.GetObj(L, 2);
            }
            else
            {
                arg0 = null;
            }
            bool ret = v.Equals( arg0 );
            LuaDLL.lua_pushboolean(L, ret);
            Funcs.ModifyValue(L, 1, v);
            return 1;
        }

        /// <summary>
        /// Serves as the __add metamethod; either operand may be nil and is then replaced by
        /// default(Color), all four components zero, so nil + Color(1,0,0,1) gives (1,0,0,1).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int __add(IntPtr L)
        {
            UnityEngine.Color a;
            a = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                a = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                a = default(UnityEngine.Color);
            }
            UnityEngine.Color b;
            b = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 2))
            {
                b = (UnityEngine.Color)Funcs.GetObj(L, 2);
            }
            else
            {
                b = default(UnityEngine.Color);
            }
            // Adds component by component, alpha included, and the sum is pushed without any
            // clamping in this code, so (0.6,0,0,1) + (0.6,0,0,1) gives (1.2,0,0,2).
            var c = a + b;
            LuaStatic.AddGameObject2Lua( L, c );
            return 1;
        }

        /// <summary>
        /// The __sub metamethod follows the same nil-to-zero rule, so nil - Color(1,1,1,1) gives
        /// (-1,-1,-1,-1); the result is not clamped here.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int __sub(IntPtr L)
        {
            UnityEngine.Color a;
            a = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                a = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                a = default(UnityEngine.Color);
            }
            UnityEngine.Color b;
            b = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 2))
            {
                b = (UnityEngine.Color)Funcs.GetObj(L, 2);
            }
            else
            {
                b = default(UnityEngine.Color);
            }
            var c = a - b;
            LuaStatic.AddGameObject2Lua( L, c );
            return 1;
        }

        /// <summary>
        /// The __mul metamethod only handles Color * Color, multiplying the matching components;
        /// scaling by a number is reachable only through the op_Multiply_2 and op_Multiply_3
        /// fields, not through the * operator.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int __mul(IntPtr L)
        {
            UnityEngine.Color a;
            a = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                a = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                a = default(UnityEngine.Color);
            }
            UnityEngine.Color b;
            b = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 2))
            {
                b = (UnityEngine.Color)Funcs.GetObj(L, 2);
            }
            else
            {
                b = default(UnityEngine.Color);
            }
            var c = a * b;
            LuaStatic.AddGameObject2Lua( L, c );
            return 1;
        }

        /// <summary>
        /// Colour in slot 1 times the number in slot 2; every component is scaled, so
        /// Color(0.5,0.25,0,1) with 2 gives (1,0.5,0,2).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int op_Multiply_2(IntPtr L)
        {
            UnityEngine.Color a;
            a = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                a = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                a = default(UnityEngine.Color);
            }
            float b = 0.0f;
            b = (float)LuaDLL.lua_tonumber(L, 2);
            var c = a * b;
            LuaStatic.AddGameObject2Lua( L, c );
            return 1;
        }

        /// <summary>
        /// Same scaling with the operands swapped: the number is read from slot 1 and the colour
        /// from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int op_Multiply_3(IntPtr L)
        {
            float a = 0.0f;
            a = (float)LuaDLL.lua_tonumber(L, 1);
            UnityEngine.Color b;
            b = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 2))
            {
                b = (UnityEngine.Color)Funcs.GetObj(L, 2);
            }
            else
            {
                b = default(UnityEngine.Color);
            }
            var c = a * b;
            LuaStatic.AddGameObject2Lua( L, c );
            return 1;
        }

        /// <summary>
        /// The __div metamethod divides each component by the number in slot 2; a missing or
        /// non-numeric divisor reads as 0, so the float division gives infinities, or NaN for zero
        /// components.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int __div(IntPtr L)
        {
            UnityEngine.Color a;
            a = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                a = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                a = default(UnityEngine.Color);
            }
            float b = 0.0f;
            b = (float)LuaDLL.lua_tonumber(L, 2);
            var c = a / b;
            LuaStatic.AddGameObject2Lua( L, c );
            return 1;
        }

        /// <summary>
        /// The __eq metamethod applies the Color == operator after the same nil-to-zero
        /// substitution, so a nil operand compares as (0,0,0,0).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int __eq(IntPtr L)
        {
            UnityEngine.Color a;
            a = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                a = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                a = default(UnityEngine.Color);
            }
            UnityEngine.Color b;
            b = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 2))
            {
                b = (UnityEngine.Color)Funcs.GetObj(L, 2);
            }
            else
            {
                b = default(UnityEngine.Color);
            }
            bool c = a == b;
            LuaDLL.lua_pushboolean(L, c);
            return 1;
        }

        /// <summary>
        /// Registered as a plain field, not a metamethod, because Lua derives ~= from __eq; this is
        /// reachable only by calling op_Inequality explicitly.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int op_Inequality(IntPtr L)
        {
            UnityEngine.Color a;
            a = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                a = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                a = default(UnityEngine.Color);
            }
            UnityEngine.Color b;
            b = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 2))
            {
                b = (UnityEngine.Color)Funcs.GetObj(L, 2);
            }
            else
            {
                b = default(UnityEngine.Color);
            }
            bool c = a != b;
            LuaDLL.lua_pushboolean(L, c);
            return 1;
        }

        /// <summary>
        /// Blends slot 1 towards slot 2 by the factor in slot 3; Color.Lerp clamps the factor to
        /// 0..1, so black to white at 0.25 gives (0.25,0.25,0.25,1) and at 1.5 gives plain white.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Lerp(IntPtr L)
        {
            UnityEngine.Color a;
            a = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                a = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                a = default(UnityEngine.Color);
            }
            UnityEngine.Color b;
            b = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 2))
            {
                b = (UnityEngine.Color)Funcs.GetObj(L, 2);
            }
            else
            {
                b = default(UnityEngine.Color);
            }
            float c = 0.0f;
            c = (float)LuaDLL.lua_tonumber(L, 3);
            var ret = UnityEngine.Color.Lerp( a, b, c );
            LuaStatic.AddGameObject2Lua( L, ret );
            return 1;
        }

        /// <summary>
        /// Same blend without clamping the factor, so black to white at 1.5 gives (1.5,1.5,1.5,1).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int LerpUnclamped(IntPtr L)
        {
            UnityEngine.Color a;
            a = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                a = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                a = default(UnityEngine.Color);
            }
            UnityEngine.Color b;
            b = default(UnityEngine.Color);
            if (!LuaDLL.lua_isnil(L, 2))
            {
                b = (UnityEngine.Color)Funcs.GetObj(L, 2);
            }
            else
            {
                b = default(UnityEngine.Color);
            }
            float c = 0.0f;
            c = (float)LuaDLL.lua_tonumber(L, 3);
            var ret = UnityEngine.Color.LerpUnclamped( a, b, c );
            LuaStatic.AddGameObject2Lua( L, ret );
            return 1;
        }

        /// <summary>
        /// Reads hue, saturation and value from slots 1 to 3 and pushes the resulting Color.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int HSVToRGB(IntPtr L)
        {
            float a = 0.0f;
            a = (float)LuaDLL.lua_tonumber(L, 1);
            float b = 0.0f;
            b = (float)LuaDLL.lua_tonumber(L, 2);
            float c = 0.0f;
            c = (float)LuaDLL.lua_tonumber(L, 3);
            var ret = UnityEngine.Color.HSVToRGB( a, b, c );
            LuaStatic.AddGameObject2Lua( L, ret );
            return 1;
        }

        /// <summary>
        /// The four-argument overload; it is reached under a separate key because Lua callbacks are
        /// looked up by name, not by argument count.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int HSVToRGB_2(IntPtr L)
        {
            float a = 0.0f;
            a = (float)LuaDLL.lua_tonumber(L, 1);
            float b = 0.0f;
            b = (float)LuaDLL.lua_tonumber(L, 2);
            float c = 0.0f;
            c = (float)LuaDLL.lua_tonumber(L, 3);
            bool d = false;
            // Lua truthiness applies, so only nil and false give false; any number, including 0,
            // gives true.
            d = LuaDLL.lua_toboolean(L, 4);
            var ret = UnityEngine.Color.HSVToRGB( a, b, c, d );
            LuaStatic.AddGameObject2Lua( L, ret );
            return 1;
        }

        /// <summary>
        /// Called once per setup phase; any phase value not listed falls through the switch and
        /// does nothing.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
            	case LuaInitializeType.LUA_REGISTER:
                // Builds the callback table; SetMtLink later fetches it by the same type, so this
                // phase must come first for a given state.
                LuaColor.Register(L);
                break;
            	case LuaInitializeType.LUA_SET_MTLINK:
                LuaColor.SetMtLink(L);
                break;
            	case LuaInitializeType.LUA_ADD_TYPE_NAME:
                // Records Color with the type-name mapper, which SetMtLink queries for the short
                // name before setting the global.
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Color));
                break;
            }
        }

        public static void Register(IntPtr L)
        {
            // Each pushcfunction and setfield pair stores one callback in the new table at -2 and
            // pops the function, so the table stays on top between pairs.
            LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_black);
			LuaDLL.lua_setfield(L, -2, "get_black");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_blue);
			LuaDLL.lua_setfield(L, -2, "get_blue");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_clear);
			LuaDLL.lua_setfield(L, -2, "get_clear");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_cyan);
			LuaDLL.lua_setfield(L, -2, "get_cyan");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_gray);
			LuaDLL.lua_setfield(L, -2, "get_gray");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_green);
			LuaDLL.lua_setfield(L, -2, "get_green");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_grey);
			LuaDLL.lua_setfield(L, -2, "get_grey");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_magenta);
			LuaDLL.lua_setfield(L, -2, "get_magenta");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_red);
			LuaDLL.lua_setfield(L, -2, "get_red");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_white);
			LuaDLL.lua_setfield(L, -2, "get_white");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_yellow);
			LuaDLL.lua_setfield(L, -2, "get_yellow");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_a);
			LuaDLL.lua_setfield(L, -2, "get_a");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)set_a);
			LuaDLL.lua_setfield(L, -2, "set_a");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_r);
			LuaDLL.lua_setfield(L, -2, "get_r");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)set_r);
			LuaDLL.lua_setfield(L, -2, "set_r");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_g);
			LuaDLL.lua_setfield(L, -2, "get_g");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)set_g);
			LuaDLL.lua_setfield(L, -2, "set_g");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_b);
			LuaDLL.lua_setfield(L, -2, "get_b");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)set_b);
			LuaDLL.lua_setfield(L, -2, "set_b");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_gamma);
			LuaDLL.lua_setfield(L, -2, "get_gamma");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_grayscale);
			LuaDLL.lua_setfield(L, -2, "get_grayscale");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_linear);
			LuaDLL.lua_setfield(L, -2, "get_linear");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)ToString);
			LuaDLL.lua_setfield(L, -2, "ToString");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)ToString_2);
			LuaDLL.lua_setfield(L, -2, "ToString_2");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)GetHashCode);
			LuaDLL.lua_setfield(L, -2, "GetHashCode");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)Equals);
			LuaDLL.lua_setfield(L, -2, "Equals");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)op_Multiply_2);
			LuaDLL.lua_setfield(L, -2, "op_Multiply_2");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)op_Multiply_3);
			LuaDLL.lua_setfield(L, -2, "op_Multiply_3");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)op_Inequality);
			LuaDLL.lua_setfield(L, -2, "op_Inequality");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)Lerp);
			LuaDLL.lua_setfield(L, -2, "Lerp");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)LerpUnclamped);
			LuaDLL.lua_setfield(L, -2, "LerpUnclamped");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)HSVToRGB);
			LuaDLL.lua_setfield(L, -2, "HSVToRGB");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)HSVToRGB_2);
			LuaDLL.lua_setfield(L, -2, "HSVToRGB_2");
			// unbind is bound to a shared no-op callback from LuaStatic rather than to anything in
			// this class.
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			// The constructor is stored under the key Color alongside the other callbacks.
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)Color);
			LuaDLL.lua_setfield(L, -2, "Color");
			// Hands the filled table to LuaStatic under the Color type key; the following pop
			// removes only this function's own reference from the stack.
			LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Color));
			LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Must run after Register, since it starts from the class table registered for the same
        /// type and ends by balancing every value it pushed.
        /// </summary>
        public static void SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Color));
			
			// When a class metatable exists for Color, it sits above the class table and is
			// attached to it, which pops it and leaves the class table on top again.
			if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Color))) {
				LuaDLL.lua_setmetatable(L, -2);
			}
			// This new table becomes the metatable for Color values: it records the name and
			// carries the arithmetic and equality metamethods plus the __gc hook from LuaStatic.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "Color");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)__add);
			LuaDLL.lua_setfield(L, -2, "__add");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)__sub);
			LuaDLL.lua_setfield(L, -2, "__sub");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)__mul);
			LuaDLL.lua_setfield(L, -2, "__mul");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)__div);
			LuaDLL.lua_setfield(L, -2, "__div");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)__eq);
			LuaDLL.lua_setfield(L, -2, "__eq");
			LuaDLL.lua_pushcfunction(L, (lua_CFunction)LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			// A third, empty table; after the createcstable call it is attached as the metatable
			// of the table just built.
			LuaDLL.lua_newtable(L);
			
			// Layout here is class table, new metatable, empty table, function; each pushvalue(-4)
			// reaches past the values just pushed, so the three arguments are those tables in that
			// order.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			// Calls createcstable with the three copies and requests no results, so the function
			// and its arguments are all removed, leaving class table, metatable and empty table.
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// Sets the empty table as the metatable of the new metatable and pops it, leaving the
			// class table and the metatable.
			LuaDLL.lua_setmetatable(L, -2);
			// Fetches package and then package.loaded, so the metatable is now third from the top.
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			// Storing the metatable in package.loaded under UnityEngine.Color lets require return
			// it.
			LuaDLL.lua_setfield(L, -2, "UnityEngine.Color");
            // The bare global Color is set only when the type mapper accepts the short name, so
            // scripts may have to use the full module name instead.
            if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("Color")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Color");
            }
			// Pushes the metatable once more for RegisterUserdataMetatable, which links it to
			// Color userdata.
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Color));
			// Pops the five values counted from the layout above: class table, metatable, package,
			// package.loaded and the last copy of the metatable; changing any push above means
			// changing this count.
			LuaDLL.lua_pop(L, 5);
        }

        /// <summary>
        /// Constructor callback: copies an existing Color userdata, or builds a Color from up to
        /// four numbers; any failure ends in a Lua error carrying a traceback.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Color(IntPtr L) 
        {
            string msg;
            try
            {
                UnityEngine.Color av;
                // A userdata argument is looked up in LuaStatic.objs by its pointer value, so only
                // colours already handed to Lua can be copied this way.
                if (LuaDLL.lua_isuserdata(L, 1))
                {
                    var ret = LuaDLL.lua_touserdata(L, 1);
                    UnityEngine.Color ret_value;
                    ret_value = default(UnityEngine.Color);
                    System.Object ret_obj;
                    // A stored object that is not a Color makes the cast throw, and that exception
                    // is reported through the catch block below.
                    if (LuaStatic.objs.TryGetValue(ret.ToInt64(), out ret_obj))
                    {
                        ret_value = (UnityEngine.Color)ret_obj;
                    } else
                    {
                        // An unknown userdata pointer is raised as a Lua error with a traceback
                        // instead of producing a colour.
                        LuaStatic.traceback(L, "Lua traceback:");
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                    // Builds a new Color from the found value's four channels, so the result is a
                    // separate value from the stored one.
                    av = new UnityEngine.Color(ret_value.r, ret_value.g, ret_value.b, ret_value.a);
                }
                else
                {
                    // Numbers are read from stack slots 1 to 4; extra arguments beyond four are
                    // ignored.
                    int argnum = LuaDLL.lua_gettop(L);
                    var arg = new float[4];
                    // Slots beyond the given arguments copy the previous channel: Color(0.5) gives
                    // (0.5,0.5,0.5,0.5) and Color(0.2,0.4) gives (0.2,0.4,0.4,0.4); with no
                    // arguments the loop is skipped and all four stay 0.
                    for (int i = 0; i < 4 && argnum > 0; ++i)
                    {
                        if (i >= argnum)
                        {
                            arg[i] = arg[i - 1];
                            continue;
                        }
                        arg[i] = LuaDLL.lua_tofloat(L, i + 1);
                    }
                    // With exactly three numbers the copied alpha is replaced by 1, so
                    // Color(1,0,0) gives opaque red (1,0,0,1) instead of (1,0,0,0).
                    if (argnum == 3)
                    {
                        arg[3] = 1;
                    }
                    av = new UnityEngine.Color(arg[0], arg[1], arg[2], arg[3]);
                }
                LuaStatic.AddGameObject2Lua( L, av );
                return 1;
            }
            catch (Exception e)
            {
                // Keeps the exception text so the error is raised after the catch block, through
                // the same traceback and lua_error path used above.
                msg = e.ToString();
            }
            LuaStatic.traceback(L, msg);
            LuaDLL.lua_error(L);
            return 1;
        }

	    /// <summary>
	    /// Holds the same dictionary instance as LuaStatic.objs, since only the reference is
	    /// copied; entries added through either name are visible through both.
	    /// </summary>
	    public static readonly Dictionary<long, object> objs = LuaStatic.objs;
    }
}
