/*
 * Exposes the static text-layout fields and helper methods of NGUIText to Lua as native callbacks.
 * Each static field gets a get_/set_ pair that moves one value between the Lua stack and the
 * field. Each method gets a wrapper that reads its arguments from stack slots 1, 2 and 3, calls
 * NGUIText and pushes at most one result. Initialize runs one of three phases chosen by its
 * argument. Register builds a table of every callback keyed by name and gives it to LuaStatic.
 * SetMtLink links metatables and publishes the module in package.loaded and, when allowed, as a
 * global.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

namespace LuaGenerated
{
    /// <summary>
    /// Holds only static members. Every callback reads or writes NGUIText's static state, so a
    /// value set from Lua stays in place for every later caller, on either side, until it is set
    /// again.
    /// </summary>
    public class LuaNGUIText
    {
        /// <summary>
        /// Pushes the current bitmap font through AddGameObject2Lua. The MonoPInvokeCallback
        /// attribute marks this static method as one that native code may call through a
        /// lua_CFunction pointer, which ahead-of-time Mono builds require of every callback here.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_bitmapFont(IntPtr L)
        {
            if (NGUIText.bitmapFont == null)
            {
                // The null branch passes a literal null to the same helper, so how nil reaches Lua
                // depends on AddGameObject2Lua alone.
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, NGUIText.bitmapFont);
            }

            // A lua_CFunction returns the number of values it pushed; 1 tells Lua to take the font
            // as the single result.
            return 1;
        }

        /// <summary>
        /// Static property setters find the new value at stack index 1, because there is no self
        /// object before it. Each returns 0, since nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_bitmapFont(IntPtr L)
        {
            // A nil argument takes the else branch and clears the font, instead of being passed to
            // Funcs.GetObj.
            if (!LuaDLL.lua_isnil(L, 1))
            {
                // This is a reference cast, so if GetObj returns an object that is not a UIFont,
                // C# throws InvalidCastException.
                NGUIText.bitmapFont = (UIFont)Funcs.GetObj(L, 1);
            }
            else
            {
                NGUIText.bitmapFont = null;
            }

            return 0;
        }

        /// <summary>
        /// Same pattern as get_bitmapFont, for the Unity Font that NGUIText holds separately from
        /// the bitmap font.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_dynamicFont(IntPtr L)
        {
            if (NGUIText.dynamicFont == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, NGUIText.dynamicFont);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_dynamicFont(IntPtr L)
        {
            if (!LuaDLL.lua_isnil(L, 1))
            {
                // A reference cast again: the object must be a UnityEngine.Font or null.
                NGUIText.dynamicFont = (UnityEngine.Font)Funcs.GetObj(L, 1);
            }
            else
            {
                NGUIText.dynamicFont = null;
            }

            return 0;
        }

        /// <summary>
        /// Pushes NGUIText.glyph. It is compared with null, so GlyphInfo is handled here as an
        /// object reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_glyph(IntPtr L)
        {
            if (NGUIText.glyph == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, NGUIText.glyph);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_glyph(IntPtr L)
        {
            if (!LuaDLL.lua_isnil(L, 1))
            {
                // Assigns whatever GlyphInfo object Lua passes, as NGUIText holds it; nothing here
                // copies or validates it.
                NGUIText.glyph = (NGUIText.GlyphInfo)Funcs.GetObj(L, 1);
            }
            else
            {
                NGUIText.glyph = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_fontSize(IntPtr L)
        {
            // Integer fields are pushed with lua_pushinteger, so Lua receives a number, never a
            // boxed object.
            LuaDLL.lua_pushinteger(L, NGUIText.fontSize);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_fontSize(IntPtr L)
        {
            // Lua's integer conversion gives 0 for a value that is not a number. A fractional
            // value such as 12.7 is converted by Lua itself, and this code does no rounding.
            NGUIText.fontSize = LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_fontScale(IntPtr L)
        {
            // The float is widened to a Lua number, a double, on the way out.
            LuaDLL.lua_pushnumber(L, NGUIText.fontScale);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_fontScale(IntPtr L)
        {
            // lua_tonumber yields a double; the cast narrows it, so 0.1 is stored as the nearest
            // float, not exactly 0.1.
            NGUIText.fontScale = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_pixelDensity(IntPtr L)
        {
            // Float getters and setters follow the same push-as-double, narrow-to-float path as
            // fontScale.
            LuaDLL.lua_pushnumber(L, NGUIText.pixelDensity);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_pixelDensity(IntPtr L)
        {
            NGUIText.pixelDensity = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_fontStyle(IntPtr L)
        {
            // The enum goes out as its underlying int, so Lua code compares against numbers, not
            // member names.
            LuaDLL.lua_pushinteger(L, (int)NGUIText.fontStyle);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_fontStyle(IntPtr L)
        {
            // A C# cast from int to an enum accepts any integer. A value with no named FontStyle
            // member is stored as it is.
            NGUIText.fontStyle = (FontStyle)LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_alignment(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, (int)NGUIText.alignment);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_alignment(IntPtr L)
        {
            // Same int-to-enum conversion as fontStyle, for NGUIText.Alignment.
            NGUIText.alignment = (NGUIText.Alignment)LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_tint(IntPtr L)
        {
            // Color is a struct, so there is no null branch. The value is boxed and handed to
            // AddGameObject2Lua.
            LuaStatic.AddGameObject2Lua(L, NGUIText.tint);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_tint(IntPtr L)
        {
            if (!LuaDLL.lua_isnil(L, 1))
            {
                // Unboxing needs the object to be a boxed UnityEngine.Color exactly, or C# throws
                // InvalidCastException.
                NGUIText.tint = (Color)Funcs.GetObj(L, 1);
            }
            else
            {
                // nil resets the tint to default(Color), which is all four components zero:
                // transparent black, not white.
                NGUIText.tint = default(Color);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_rectWidth(IntPtr L)
        {
            // rectWidth, rectHeight, regionWidth, regionHeight and maxLines all use the same
            // integer push and read.
            LuaDLL.lua_pushinteger(L, NGUIText.rectWidth);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_rectWidth(IntPtr L)
        {
            // Takes stack slot 1 as an int, with the same conversion rules as set_fontSize.
            NGUIText.rectWidth = LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_rectHeight(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, NGUIText.rectHeight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_rectHeight(IntPtr L)
        {
            NGUIText.rectHeight = LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_regionWidth(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, NGUIText.regionWidth);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_regionWidth(IntPtr L)
        {
            // No range check is made here; a negative width from Lua is stored as given.
            NGUIText.regionWidth = LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_regionHeight(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, NGUIText.regionHeight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_regionHeight(IntPtr L)
        {
            NGUIText.regionHeight = LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_maxLines(IntPtr L)
        {
            // Pushes the line limit as an integer; the meaning of 0 or negative values is up to
            // NGUIText.
            LuaDLL.lua_pushinteger(L, NGUIText.maxLines);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_maxLines(IntPtr L)
        {
            NGUIText.maxLines = LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_gradient(IntPtr L)
        {
            // Booleans go out with lua_pushboolean, so Lua sees true or false, not 1 or 0.
            LuaDLL.lua_pushboolean(L, NGUIText.gradient);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_gradient(IntPtr L)
        {
            // lua_toboolean treats only nil and false as false. The number 0 and the empty string
            // both set gradient to true, unlike in C.
            NGUIText.gradient = LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_gradientBottom(IntPtr L)
        {
            // Pushed the same way as tint: boxed, with no null branch.
            LuaStatic.AddGameObject2Lua(L, NGUIText.gradientBottom);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_gradientBottom(IntPtr L)
        {
            if (!LuaDLL.lua_isnil(L, 1))
            {
                NGUIText.gradientBottom = (Color)Funcs.GetObj(L, 1);
            }
            else
            {
                // As with tint, nil gives a fully transparent black color, not an unset value.
                NGUIText.gradientBottom = default(Color);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_gradientTop(IntPtr L)
        {
            LuaStatic.AddGameObject2Lua(L, NGUIText.gradientTop);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_gradientTop(IntPtr L)
        {
            if (!LuaDLL.lua_isnil(L, 1))
            {
                // The top gradient color follows the same unboxing rule; a table that is not a
                // boxed Color throws.
                NGUIText.gradientTop = (Color)Funcs.GetObj(L, 1);
            }
            else
            {
                NGUIText.gradientTop = default(Color);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_encoding(IntPtr L)
        {
            LuaDLL.lua_pushboolean(L, NGUIText.encoding);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_encoding(IntPtr L)
        {
            // Same Lua truthiness as set_gradient: any value other than nil or false turns
            // encoding on.
            NGUIText.encoding = LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_spacingX(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, NGUIText.spacingX);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_spacingX(IntPtr L)
        {
            // Horizontal spacing is narrowed from double to float like the other float fields.
            NGUIText.spacingX = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_spacingY(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, NGUIText.spacingY);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_spacingY(IntPtr L)
        {
            NGUIText.spacingY = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_premultiply(IntPtr L)
        {
            LuaDLL.lua_pushboolean(L, NGUIText.premultiply);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_premultiply(IntPtr L)
        {
            // Same truthiness rule as the other boolean setters.
            NGUIText.premultiply = LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_symbolStyle(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, (int)NGUIText.symbolStyle);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_symbolStyle(IntPtr L)
        {
            // Integer cast to NGUIText.SymbolStyle with no check for a named member.
            NGUIText.symbolStyle = (NGUIText.SymbolStyle)LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_finalSize(IntPtr L)
        {
            // The final* fields and baseline are exposed for writing as well as reading, so Lua
            // can change them directly.
            LuaDLL.lua_pushinteger(L, NGUIText.finalSize);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_finalSize(IntPtr L)
        {
            // finalSize is taken as an integer, in line with fontSize.
            NGUIText.finalSize = LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_finalSpacingX(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, NGUIText.finalSpacingX);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_finalSpacingX(IntPtr L)
        {
            NGUIText.finalSpacingX = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_finalLineHeight(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, NGUIText.finalLineHeight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_finalLineHeight(IntPtr L)
        {
            // The line height is narrowed to float like the other float setters.
            NGUIText.finalLineHeight = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_baseline(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, NGUIText.baseline);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_baseline(IntPtr L)
        {
            // baseline is stored as a float from the Lua number at slot 1.
            NGUIText.baseline = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_useSymbols(IntPtr L)
        {
            LuaDLL.lua_pushboolean(L, NGUIText.useSymbols);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_useSymbols(IntPtr L)
        {
            // Same truthiness rule as the other boolean setters.
            NGUIText.useSymbols = LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        /// <summary>
        /// Wraps the parameterless NGUIText.Update. It reads no arguments and pushes nothing, so it
        /// returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Update(IntPtr L)
        {
            {
                // The extra braces only open a block scope and change nothing.
                NGUIText.Update();
            }

            return 0;
        }

        /// <summary>
        /// Lua table keys cannot carry C# overloads, so the one-argument Update is registered under
        /// a separate name with a _2 suffix.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Update_2(IntPtr L)
        {
            System.Boolean arg0 = default(Boolean);
            // The default assignment above is overwritten at once. Lua truthiness decides the
            // flag, so a missing argument (nil) passes false.
            arg0 = LuaDLL.lua_toboolean(L, 1);
            NGUIText.Update(arg0);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Prepare(IntPtr L)
        {
            System.String arg0 = default(String);
            // Lua's string conversion turns a number at slot 1 into its text form; other types
            // produce no string.
            arg0 = LuaDLL.lua_tostring(L, 1);
            NGUIText.Prepare(arg0);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetSymbol(IntPtr L)
        {
            // Arguments are read by fixed positions 1, 2 and 3, so the Lua call must give the
            // string first and then the two integers.
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            System.Int32 arg1 = default(Int32);
            arg1 = LuaDLL.lua_tointeger(L, 2);
            System.Int32 arg2 = default(Int32);
            arg2 = LuaDLL.lua_tointeger(L, 3);
            // A BMSymbol result, or null, goes back through AddGameObject2Lua, so Lua gets a
            // single value either way.
            BMSymbol resultGetSymbol = NGUIText.GetSymbol(arg0, arg1, arg2);
            if (resultGetSymbol == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, resultGetSymbol);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetGlyphWidth(IntPtr L)
        {
            System.Int32 arg0 = default(Int32);
            arg0 = LuaDLL.lua_tointeger(L, 1);
            System.Int32 arg1 = default(Int32);
            arg1 = LuaDLL.lua_tointeger(L, 2);
            // The float width is pushed as a Lua number. Returning 1 matches that single push.
            float o = NGUIText.GetGlyphWidth(arg0, arg1);
            LuaDLL.lua_pushnumber(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetGlyph(IntPtr L)
        {
            System.Int32 arg0 = default(Int32);
            arg0 = LuaDLL.lua_tointeger(L, 1);
            System.Int32 arg1 = default(Int32);
            arg1 = LuaDLL.lua_tointeger(L, 2);
            // GetGlyph takes two integers from slots 1 and 2. As in GetSymbol, a null result still
            // counts as one pushed value.
            NGUIText.GlyphInfo resultGetGlyph = NGUIText.GetGlyph(arg0, arg1);
            if (resultGetGlyph == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, resultGetGlyph);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ParseAlpha(IntPtr L)
        {
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            System.Int32 arg1 = default(Int32);
            arg1 = LuaDLL.lua_tointeger(L, 2);
            // The string and integer index go to NGUIText unchanged, and the float result is
            // returned as a Lua number.
            float o = NGUIText.ParseAlpha(arg0, arg1);
            LuaDLL.lua_pushnumber(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ParseColor(IntPtr L)
        {
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            System.Int32 arg1 = default(Int32);
            arg1 = LuaDLL.lua_tointeger(L, 2);
            // The Color is boxed and pushed with no null check, because a struct result is never
            // null.
            Color resultParseColor = NGUIText.ParseColor(arg0, arg1);
            LuaStatic.AddGameObject2Lua(L, resultParseColor);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ParseColor24(IntPtr L)
        {
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            System.Int32 arg1 = default(Int32);
            arg1 = LuaDLL.lua_tointeger(L, 2);
            // ParseColor24 and ParseColor32 have the same argument layout as ParseColor: text at
            // slot 1, start index at slot 2.
            Color resultParseColor24 = NGUIText.ParseColor24(arg0, arg1);
            LuaStatic.AddGameObject2Lua(L, resultParseColor24);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ParseColor32(IntPtr L)
        {
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            System.Int32 arg1 = default(Int32);
            arg1 = LuaDLL.lua_tointeger(L, 2);
            Color resultParseColor32 = NGUIText.ParseColor32(arg0, arg1);
            LuaStatic.AddGameObject2Lua(L, resultParseColor32);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EncodeColor(IntPtr L)
        {
            // The default initializer is overwritten on both branches. The nil branch makes clear
            // that nil encodes an all-zero color.
            UnityEngine.Color arg0 = default(Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                arg0 = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                arg0 = default(Color);
            }

            // The encoded string comes back with lua_pushstring; whether it is empty or null
            // depends on NGUIText.
            System.String o = NGUIText.EncodeColor(arg0);
            LuaDLL.lua_pushstring(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EncodeColor_2(IntPtr L)
        {
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            UnityEngine.Color arg1 = default(Color);
            // Slot 2 is tested separately, so passing only the text leaves the color at
            // default(Color).
            if (!LuaDLL.lua_isnil(L, 2))
            {
                arg1 = (UnityEngine.Color)Funcs.GetObj(L, 2);
            }
            else
            {
                arg1 = default(Color);
            }

            System.String o = NGUIText.EncodeColor(arg0, arg1);
            LuaDLL.lua_pushstring(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EncodeAlpha(IntPtr L)
        {
            float arg0 = default(float);
            // The alpha is narrowed from double to float before encoding.
            arg0 = (float)LuaDLL.lua_tonumber(L, 1);
            System.String o = NGUIText.EncodeAlpha(arg0);
            LuaDLL.lua_pushstring(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EncodeColor24(IntPtr L)
        {
            // Color arguments are unboxed in the same way as in EncodeColor; a non-Color object
            // throws.
            UnityEngine.Color arg0 = default(Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                arg0 = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                arg0 = default(Color);
            }

            System.String o = NGUIText.EncodeColor24(arg0);
            LuaDLL.lua_pushstring(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EncodeColor32(IntPtr L)
        {
            // Same nil-to-default handling as EncodeColor24.
            UnityEngine.Color arg0 = default(Color);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                arg0 = (UnityEngine.Color)Funcs.GetObj(L, 1);
            }
            else
            {
                arg0 = default(Color);
            }

            System.String o = NGUIText.EncodeColor32(arg0);
            LuaDLL.lua_pushstring(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int IsHex(IntPtr L)
        {
            // A char has no direct Lua type, so this relies on GetObj returning a boxed char.
            // Unboxing anything else, including a boxed string or a number, throws
            // InvalidCastException.
            System.Char arg0 = default(char);
            if (!LuaDLL.lua_isnil(L, 1))
            {
                arg0 = (char)Funcs.GetObj(L, 1);
            }
            else
            {
                // nil becomes default(char), which is '\0'.
                arg0 = default(char);
            }

            System.Boolean o = NGUIText.IsHex(arg0);
            LuaDLL.lua_pushboolean(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int StripSymbols(IntPtr L)
        {
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            // One string in, one string out, with no other stack traffic.
            System.String o = NGUIText.StripSymbols(arg0);
            LuaDLL.lua_pushstring(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetExactCharacterIndex(IntPtr L)
        {
            // Rebuilds the Lua array at slot 1 as a BetterList of Vector3. Reading it by positive
            // index keeps slot 1 valid while values are pushed and popped above it.
            BetterList<UnityEngine.Vector3> arg0 = new BetterList<UnityEngine.Vector3>();
            // lua_objlen gives the array length, so an empty table yields an empty list and the
            // loop never calls gettable.
            int _e_count_arg0 = LuaDLL.lua_objlen(L, 1);
            for (int _e = 0; _e < _e_count_arg0; _e++)
            {
                UnityEngine.Vector3 _cnt0 = default(Vector3);
                // Lua arrays start at 1, so loop index 0 fetches key 1. For {v1,v2,v3} the keys
                // fetched are 1, 2, 3.
                LuaDLL.lua_pushinteger(L, _e + 1);
                // lua_gettable pops the key and pushes t[key], leaving the element at -1 for the
                // reader below.
                LuaDLL.lua_gettable(L, 1);
                _cnt0 = LuaStatic.ReadVector3FromLua(L, -1);
                // Popping the element returns the stack to its height before the loop, so the next
                // round's pushinteger and -1 refer to the right slots.
                LuaDLL.lua_pop(L, 1);
                arg0.Add(_cnt0);
            }

            // The second argument, an array of integers at slot 2, is read with the same push,
            // get, read and pop cycle.
            BetterList<System.Int32> arg1 = new BetterList<Int32>();
            int _e_count_arg1 = LuaDLL.lua_objlen(L, 2);
            for (int _e = 0; _e < _e_count_arg1; _e++)
            {
                System.Int32 _cnt0 = default(Int32);
                LuaDLL.lua_pushinteger(L, _e + 1);
                LuaDLL.lua_gettable(L, 2);
                // Each element is converted with lua_tointeger, so a non-number element becomes 0,
                // not an error.
                _cnt0 = LuaDLL.lua_tointeger(L, -1);
                LuaDLL.lua_pop(L, 1);
                arg1.Add(_cnt0);
            }

            UnityEngine.Vector2 arg2 = default(Vector2);
            // The point is read from slot 3 through ReadVector2FromLua, after both arrays, whose
            // loops leave the stack as they found it.
            arg2 = (Vector2)LuaStatic.ReadVector2FromLua(L, 3);
            // Only the int index is returned; the two lists built above are discarded after the
            // call.
            int o = NGUIText.GetExactCharacterIndex(arg0, arg1, arg2);
            LuaDLL.lua_pushinteger(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetApproximateCharacterIndex(IntPtr L)
        {
            // Same three-argument layout as GetExactCharacterIndex: vertex array, index array,
            // point.
            BetterList<UnityEngine.Vector3> arg0 = new BetterList<UnityEngine.Vector3>();
            int _e_count_arg0 = LuaDLL.lua_objlen(L, 1);
            for (int _e = 0; _e < _e_count_arg0; _e++)
            {
                UnityEngine.Vector3 _cnt0 = default(Vector3);
                LuaDLL.lua_pushinteger(L, _e + 1);
                LuaDLL.lua_gettable(L, 1);
                _cnt0 = LuaStatic.ReadVector3FromLua(L, -1);
                LuaDLL.lua_pop(L, 1);
                arg0.Add(_cnt0);
            }

            BetterList<System.Int32> arg1 = new BetterList<Int32>();
            // The integer array at slot 2 is read with the same 1-based cycle as in
            // GetExactCharacterIndex.
            int _e_count_arg1 = LuaDLL.lua_objlen(L, 2);
            for (int _e = 0; _e < _e_count_arg1; _e++)
            {
                System.Int32 _cnt0 = default(Int32);
                LuaDLL.lua_pushinteger(L, _e + 1);
                LuaDLL.lua_gettable(L, 2);
                _cnt0 = LuaDLL.lua_tointeger(L, -1);
                LuaDLL.lua_pop(L, 1);
                arg1.Add(_cnt0);
            }

            UnityEngine.Vector2 arg2 = default(Vector2);
            arg2 = (Vector2)LuaStatic.ReadVector2FromLua(L, 3);
            // Returns the approximate character index as an integer.
            int o = NGUIText.GetApproximateCharacterIndex(arg0, arg1, arg2);
            LuaDLL.lua_pushinteger(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CalculatePrintedSize(IntPtr L)
        {
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            // The Vector2 result is written with WriteVector2ToLua, not AddGameObject2Lua, unlike
            // the Color results above.
            UnityEngine.Vector2 o = NGUIText.CalculatePrintedSize(arg0);
            LuaStatic.WriteVector2ToLua(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CalculateOffsetToFit(IntPtr L)
        {
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            // The fitting offset comes back as an integer.
            int o = NGUIText.CalculateOffsetToFit(arg0);
            LuaDLL.lua_pushinteger(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetEndOfLineThatFits(IntPtr L)
        {
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            // Returns the trimmed line as a Lua string.
            System.String o = NGUIText.GetEndOfLineThatFits(arg0);
            LuaDLL.lua_pushstring(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PrintApproximateCharacterPositions(IntPtr L)
        {
            // Arguments shift by one here: the text is at slot 1, so the vertex array is at 2 and
            // the index array at 3.
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            BetterList<UnityEngine.Vector3> arg1 = new BetterList<UnityEngine.Vector3>();
            int _e_count_arg1 = LuaDLL.lua_objlen(L, 2);
            for (int _e = 0; _e < _e_count_arg1; _e++)
            {
                UnityEngine.Vector3 _cnt0 = default(Vector3);
                LuaDLL.lua_pushinteger(L, _e + 1);
                LuaDLL.lua_gettable(L, 2);
                _cnt0 = LuaStatic.ReadVector3FromLua(L, -1);
                LuaDLL.lua_pop(L, 1);
                arg1.Add(_cnt0);
            }

            BetterList<System.Int32> arg2 = new BetterList<Int32>();
            int _e_count_arg2 = LuaDLL.lua_objlen(L, 3);
            for (int _e = 0; _e < _e_count_arg2; _e++)
            {
                System.Int32 _cnt0 = default(Int32);
                LuaDLL.lua_pushinteger(L, _e + 1);
                LuaDLL.lua_gettable(L, 3);
                _cnt0 = LuaDLL.lua_tointeger(L, -1);
                LuaDLL.lua_pop(L, 1);
                arg2.Add(_cnt0);
            }

            // The lists are local to this wrapper, and it returns 0, so anything NGUIText adds to
            // them is not passed back to Lua.
            NGUIText.PrintApproximateCharacterPositions(arg0, arg1, arg2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PrintExactCharacterPositions(IntPtr L)
        {
            System.String arg0 = default(String);
            arg0 = LuaDLL.lua_tostring(L, 1);
            BetterList<UnityEngine.Vector3> arg1 = new BetterList<UnityEngine.Vector3>();
            int _e_count_arg1 = LuaDLL.lua_objlen(L, 2);
            for (int _e = 0; _e < _e_count_arg1; _e++)
            {
                UnityEngine.Vector3 _cnt0 = default(Vector3);
                LuaDLL.lua_pushinteger(L, _e + 1);
                LuaDLL.lua_gettable(L, 2);
                _cnt0 = LuaStatic.ReadVector3FromLua(L, -1);
                LuaDLL.lua_pop(L, 1);
                arg1.Add(_cnt0);
            }

            BetterList<System.Int32> arg2 = new BetterList<Int32>();
            int _e_count_arg2 = LuaDLL.lua_objlen(L, 3);
            for (int _e = 0; _e < _e_count_arg2; _e++)
            {
                System.Int32 _cnt0 = default(Int32);
                LuaDLL.lua_pushinteger(L, _e + 1);
                LuaDLL.lua_gettable(L, 3);
                _cnt0 = LuaDLL.lua_tointeger(L, -1);
                LuaDLL.lua_pop(L, 1);
                arg2.Add(_cnt0);
            }

            // Same as PrintApproximateCharacterPositions: the filled lists stay on the C# side and
            // nothing is pushed.
            NGUIText.PrintExactCharacterPositions(arg0, arg1, arg2);
            return 0;
        }

        /// <summary>
        /// Assigned from LuaStatic.objs when the type initializes, so it refers to the same
        /// dictionary instance, not a copy.
        /// </summary>
        public static readonly Dictionary<System.Int64, System.Object> objs = LuaStatic.objs;

        /// <summary>
        /// Dispatches one setup phase per call. A value other than the three listed does nothing.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                        // Register builds the callback table. SetMtLink reads a class table for
                        // typeof(NGUIText) back through GetClassTable, and this is the phase here
                        // that hands one to RegisterClassTable.
                        Register(L);
                        break;
                case LuaInitializeType.LUA_SET_MTLINK:
                        SetMtLink(L);
                        break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                        // Records NGUIText in the type-name mapper, whose IsValidTypeShortName
                        // check in SetMtLink decides whether a global is created.
                        LuaStringToTypeMapper.Instance.AddClassType(typeof(NGUIText));
                        break;
            }
        }

        /// <summary>
        /// Builds one table mapping Lua-visible names to the callbacks above. Properties appear as
        /// get_/set_ pairs, and overloads use _2 suffixes.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // The new table sits at -1. Each pushcfunction puts the function above it, at -1 with
            // the table at -2, and setfield pops the function. The table is back at -1 before
            // every pair.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_bitmapFont);
            // For example, get_bitmapFont is stored under the key "get_bitmapFont", so the Lua
            // name and the C# name match exactly.
            LuaDLL.lua_setfield(L, -2, "get_bitmapFont");

            LuaDLL.lua_pushcfunction(L, set_bitmapFont);
            LuaDLL.lua_setfield(L, -2, "set_bitmapFont");

            LuaDLL.lua_pushcfunction(L, get_dynamicFont);
            LuaDLL.lua_setfield(L, -2, "get_dynamicFont");

            LuaDLL.lua_pushcfunction(L, set_dynamicFont);
            LuaDLL.lua_setfield(L, -2, "set_dynamicFont");

            LuaDLL.lua_pushcfunction(L, get_glyph);
            LuaDLL.lua_setfield(L, -2, "get_glyph");

            LuaDLL.lua_pushcfunction(L, set_glyph);
            LuaDLL.lua_setfield(L, -2, "set_glyph");

            LuaDLL.lua_pushcfunction(L, get_fontSize);
            LuaDLL.lua_setfield(L, -2, "get_fontSize");

            LuaDLL.lua_pushcfunction(L, set_fontSize);
            LuaDLL.lua_setfield(L, -2, "set_fontSize");

            LuaDLL.lua_pushcfunction(L, get_fontScale);
            LuaDLL.lua_setfield(L, -2, "get_fontScale");

            LuaDLL.lua_pushcfunction(L, set_fontScale);
            LuaDLL.lua_setfield(L, -2, "set_fontScale");

            LuaDLL.lua_pushcfunction(L, get_pixelDensity);
            LuaDLL.lua_setfield(L, -2, "get_pixelDensity");

            LuaDLL.lua_pushcfunction(L, set_pixelDensity);
            LuaDLL.lua_setfield(L, -2, "set_pixelDensity");

            LuaDLL.lua_pushcfunction(L, get_fontStyle);
            LuaDLL.lua_setfield(L, -2, "get_fontStyle");

            LuaDLL.lua_pushcfunction(L, set_fontStyle);
            LuaDLL.lua_setfield(L, -2, "set_fontStyle");

            LuaDLL.lua_pushcfunction(L, get_alignment);
            LuaDLL.lua_setfield(L, -2, "get_alignment");

            LuaDLL.lua_pushcfunction(L, set_alignment);
            LuaDLL.lua_setfield(L, -2, "set_alignment");

            LuaDLL.lua_pushcfunction(L, get_tint);
            LuaDLL.lua_setfield(L, -2, "get_tint");

            LuaDLL.lua_pushcfunction(L, set_tint);
            LuaDLL.lua_setfield(L, -2, "set_tint");

            LuaDLL.lua_pushcfunction(L, get_rectWidth);
            LuaDLL.lua_setfield(L, -2, "get_rectWidth");

            LuaDLL.lua_pushcfunction(L, set_rectWidth);
            LuaDLL.lua_setfield(L, -2, "set_rectWidth");

            LuaDLL.lua_pushcfunction(L, get_rectHeight);
            LuaDLL.lua_setfield(L, -2, "get_rectHeight");

            LuaDLL.lua_pushcfunction(L, set_rectHeight);
            LuaDLL.lua_setfield(L, -2, "set_rectHeight");

            LuaDLL.lua_pushcfunction(L, get_regionWidth);
            LuaDLL.lua_setfield(L, -2, "get_regionWidth");

            LuaDLL.lua_pushcfunction(L, set_regionWidth);
            LuaDLL.lua_setfield(L, -2, "set_regionWidth");

            LuaDLL.lua_pushcfunction(L, get_regionHeight);
            LuaDLL.lua_setfield(L, -2, "get_regionHeight");

            LuaDLL.lua_pushcfunction(L, set_regionHeight);
            LuaDLL.lua_setfield(L, -2, "set_regionHeight");

            LuaDLL.lua_pushcfunction(L, get_maxLines);
            LuaDLL.lua_setfield(L, -2, "get_maxLines");

            LuaDLL.lua_pushcfunction(L, set_maxLines);
            LuaDLL.lua_setfield(L, -2, "set_maxLines");

            LuaDLL.lua_pushcfunction(L, get_gradient);
            LuaDLL.lua_setfield(L, -2, "get_gradient");

            LuaDLL.lua_pushcfunction(L, set_gradient);
            LuaDLL.lua_setfield(L, -2, "set_gradient");

            LuaDLL.lua_pushcfunction(L, get_gradientBottom);
            LuaDLL.lua_setfield(L, -2, "get_gradientBottom");

            LuaDLL.lua_pushcfunction(L, set_gradientBottom);
            LuaDLL.lua_setfield(L, -2, "set_gradientBottom");

            LuaDLL.lua_pushcfunction(L, get_gradientTop);
            LuaDLL.lua_setfield(L, -2, "get_gradientTop");

            LuaDLL.lua_pushcfunction(L, set_gradientTop);
            LuaDLL.lua_setfield(L, -2, "set_gradientTop");

            LuaDLL.lua_pushcfunction(L, get_encoding);
            LuaDLL.lua_setfield(L, -2, "get_encoding");

            LuaDLL.lua_pushcfunction(L, set_encoding);
            LuaDLL.lua_setfield(L, -2, "set_encoding");

            LuaDLL.lua_pushcfunction(L, get_spacingX);
            LuaDLL.lua_setfield(L, -2, "get_spacingX");

            LuaDLL.lua_pushcfunction(L, set_spacingX);
            LuaDLL.lua_setfield(L, -2, "set_spacingX");

            LuaDLL.lua_pushcfunction(L, get_spacingY);
            LuaDLL.lua_setfield(L, -2, "get_spacingY");

            LuaDLL.lua_pushcfunction(L, set_spacingY);
            LuaDLL.lua_setfield(L, -2, "set_spacingY");

            LuaDLL.lua_pushcfunction(L, get_premultiply);
            LuaDLL.lua_setfield(L, -2, "get_premultiply");

            LuaDLL.lua_pushcfunction(L, set_premultiply);
            LuaDLL.lua_setfield(L, -2, "set_premultiply");

            LuaDLL.lua_pushcfunction(L, get_symbolStyle);
            LuaDLL.lua_setfield(L, -2, "get_symbolStyle");

            LuaDLL.lua_pushcfunction(L, set_symbolStyle);
            LuaDLL.lua_setfield(L, -2, "set_symbolStyle");

            LuaDLL.lua_pushcfunction(L, get_finalSize);
            LuaDLL.lua_setfield(L, -2, "get_finalSize");

            LuaDLL.lua_pushcfunction(L, set_finalSize);
            LuaDLL.lua_setfield(L, -2, "set_finalSize");

            LuaDLL.lua_pushcfunction(L, get_finalSpacingX);
            LuaDLL.lua_setfield(L, -2, "get_finalSpacingX");

            LuaDLL.lua_pushcfunction(L, set_finalSpacingX);
            LuaDLL.lua_setfield(L, -2, "set_finalSpacingX");

            LuaDLL.lua_pushcfunction(L, get_finalLineHeight);
            LuaDLL.lua_setfield(L, -2, "get_finalLineHeight");

            LuaDLL.lua_pushcfunction(L, set_finalLineHeight);
            LuaDLL.lua_setfield(L, -2, "set_finalLineHeight");

            LuaDLL.lua_pushcfunction(L, get_baseline);
            LuaDLL.lua_setfield(L, -2, "get_baseline");

            LuaDLL.lua_pushcfunction(L, set_baseline);
            LuaDLL.lua_setfield(L, -2, "set_baseline");

            LuaDLL.lua_pushcfunction(L, get_useSymbols);
            LuaDLL.lua_setfield(L, -2, "get_useSymbols");

            LuaDLL.lua_pushcfunction(L, set_useSymbols);
            LuaDLL.lua_setfield(L, -2, "set_useSymbols");

            // Update and Update_2 are separate keys, so Lua chooses the overload by name, not by
            // argument count.
            LuaDLL.lua_pushcfunction(L, Update);
            LuaDLL.lua_setfield(L, -2, "Update");

            LuaDLL.lua_pushcfunction(L, Update_2);
            LuaDLL.lua_setfield(L, -2, "Update_2");

            LuaDLL.lua_pushcfunction(L, Prepare);
            LuaDLL.lua_setfield(L, -2, "Prepare");

            LuaDLL.lua_pushcfunction(L, GetSymbol);
            LuaDLL.lua_setfield(L, -2, "GetSymbol");

            LuaDLL.lua_pushcfunction(L, GetGlyphWidth);
            LuaDLL.lua_setfield(L, -2, "GetGlyphWidth");

            LuaDLL.lua_pushcfunction(L, GetGlyph);
            LuaDLL.lua_setfield(L, -2, "GetGlyph");

            LuaDLL.lua_pushcfunction(L, ParseAlpha);
            LuaDLL.lua_setfield(L, -2, "ParseAlpha");

            LuaDLL.lua_pushcfunction(L, ParseColor);
            LuaDLL.lua_setfield(L, -2, "ParseColor");

            LuaDLL.lua_pushcfunction(L, ParseColor24);
            LuaDLL.lua_setfield(L, -2, "ParseColor24");

            LuaDLL.lua_pushcfunction(L, ParseColor32);
            LuaDLL.lua_setfield(L, -2, "ParseColor32");

            LuaDLL.lua_pushcfunction(L, EncodeColor);
            LuaDLL.lua_setfield(L, -2, "EncodeColor");

            LuaDLL.lua_pushcfunction(L, EncodeColor_2);
            LuaDLL.lua_setfield(L, -2, "EncodeColor_2");

            LuaDLL.lua_pushcfunction(L, EncodeAlpha);
            LuaDLL.lua_setfield(L, -2, "EncodeAlpha");

            LuaDLL.lua_pushcfunction(L, EncodeColor24);
            LuaDLL.lua_setfield(L, -2, "EncodeColor24");

            LuaDLL.lua_pushcfunction(L, EncodeColor32);
            LuaDLL.lua_setfield(L, -2, "EncodeColor32");

            LuaDLL.lua_pushcfunction(L, IsHex);
            LuaDLL.lua_setfield(L, -2, "IsHex");

            LuaDLL.lua_pushcfunction(L, StripSymbols);
            LuaDLL.lua_setfield(L, -2, "StripSymbols");

            LuaDLL.lua_pushcfunction(L, GetExactCharacterIndex);
            LuaDLL.lua_setfield(L, -2, "GetExactCharacterIndex");

            LuaDLL.lua_pushcfunction(L, GetApproximateCharacterIndex);
            LuaDLL.lua_setfield(L, -2, "GetApproximateCharacterIndex");

            LuaDLL.lua_pushcfunction(L, CalculatePrintedSize);
            LuaDLL.lua_setfield(L, -2, "CalculatePrintedSize");

            LuaDLL.lua_pushcfunction(L, CalculateOffsetToFit);
            LuaDLL.lua_setfield(L, -2, "CalculateOffsetToFit");

            LuaDLL.lua_pushcfunction(L, GetEndOfLineThatFits);
            LuaDLL.lua_setfield(L, -2, "GetEndOfLineThatFits");

            LuaDLL.lua_pushcfunction(L, PrintApproximateCharacterPositions);
            LuaDLL.lua_setfield(L, -2, "PrintApproximateCharacterPositions");

            LuaDLL.lua_pushcfunction(L, PrintExactCharacterPositions);
            LuaDLL.lua_setfield(L, -2, "PrintExactCharacterPositions");

            // unbind is mapped to LuaStatic.dummyFunction, so the key exists in this table.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // The table is still at -1 when passed to RegisterClassTable with the type it belongs
            // to.
            LuaStatic.RegisterClassTable(L, typeof(NGUIText));
            // Pops the table so Register leaves the stack as it found it.
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Gives the class table its metatable, builds the module table, runs the Lua global
        /// createcstable on them, and publishes the result. The final pop of 5 expects exactly five
        /// values to be left on the stack.
        /// </summary>
        public static void SetMtLink(IntPtr L)
        {
            // The class table's metatable is set only when GetClassMetatable reports one.
            // lua_setmetatable(-2) pops the value at -1 and sets it as the metatable of the value
            // at -2.
            LuaStatic.GetClassTable(L, typeof(NGUIText));
            if (LuaStatic.GetClassMetatable(L, typeof(NGUIText)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // A fresh table, named T1 here, is the one later stored as package.loaded.NGUIText. It
            // is given the fields name = "NGUIText" and __gc = LuaStatic.GameObjectGC.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "NGUIText");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            // A second fresh table, T2, is made and then set below as T1's metatable.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // With the class table, T1, T2 and createcstable on the stack, each pushvalue(-4)
            // copies the value four down. The three copies are the class table, T1 and T2, in that
            // order.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // Calls createcstable(classTable, T1, T2) in protected mode with no results kept. The
            // function and its three arguments are popped, leaving class table, T1, T2.
            LuaDLL.lua_pcall(L, 3, (0), (0));
            // Pops T2 and sets it as the metatable of T1, leaving the class table and T1.
            LuaDLL.lua_setmetatable(L, -2);
            // Pushes package and then package.loaded, so T1 is now at -3.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Storing T1 in package.loaded["NGUIText"] lets require("NGUIText") return it without
            // searching for a file.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "NGUIText");

            // The global NGUIText is set only when the short name is valid in the mapper.
            // Otherwise Lua code reaches the module only through require or package.loaded.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("NGUIText"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "NGUIText");
            }

            // A fourth copy of T1 goes on the stack for RegisterUserdataMetatable.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(NGUIText));
            // The five popped values are the class table, T1, package, package.loaded and the last
            // copy of T1.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
