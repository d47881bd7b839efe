/*
 * Exposes a UIFont to Lua as a set of static callbacks that take the font from Lua stack slot 1
 * and then push a property value, assign a property from slot 2, or forward a method call with its
 * arguments read from the following slots. Register gathers every callback into one table keyed by
 * its Lua-side name and hands it to LuaStatic.RegisterClassTable. SetMtLink then builds the type
 * table named "UIFont" and publishes it in package.loaded and, when the short name is valid, as a
 * global. Initialize picks one of these phases per call, and get_isnil looks up the wrapper in the
 * objs dictionary it shares with LuaStatic.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;
using Object = System.Object;

namespace LuaGenerated {
    /// <summary>
    /// Holds no instance state; every callback works only on the Lua state pointer it receives.
    /// </summary>
    public class LuaUIFont {
        /// <summary>
        /// This is the same dictionary instance as LuaStatic.objs, not a copy, so get_isnil sees
        /// entries added or removed anywhere through LuaStatic; keys are the userdata addresses as
        /// 64-bit integers.
        /// </summary>
        public static readonly Dictionary<long, Object> objs = LuaStatic.objs;
        
        public LuaUIFont() {
        }
        
        /// <summary>
        /// MonoPInvokeCallback with lua_CFunction marks this static method as one native Lua code
        /// may call through a function pointer, which Unity's ahead-of-time builds need; every
        /// callback here carries the same attribute.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_bmFont(IntPtr L) {
            // Slot 1 is the receiver; the `as` cast turns both a missing object and an object of
            // another type into null, so the single guard below catches either case.
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                // The traceback carries the "nullobj call" message into the Lua error raised next,
                // so a script calling a member on a nil or wrong-typed value gets a located error
                // instead of a C# exception.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Both branches pass AddGameObject2Lua the property's own value, so a null bmFont
            // reaches Lua through the null argument.
            if (obj.bmFont == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.bmFont);
            }
            // The return value is the number of results left on the Lua stack for the caller;
            // getters push exactly one.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_bmFont(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Passing nil from Lua clears the property; any other value is unwrapped from slot 2.
            if (!LuaDLL.lua_isnil(L, 2)) {
                // The direct cast throws InvalidCastException when slot 2 wraps an object that is
                // not a BMFont, so the assignment does not happen.
                obj.bmFont = (BMFont)Funcs.GetObj(L, 2);
            } else {
                obj.bmFont = null;
            }
            // Setters push nothing, so they report zero results to Lua.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_texWidth(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The int width is pushed as a Lua integer, so a 512-pixel texture reads as 512 in
            // script.
            LuaDLL.lua_pushinteger(L, obj.texWidth);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_texWidth(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Lua's lua_tointeger gives 0 for a value that is not a number, so passing a string
            // such as "abc" sets the width to 0; the result is then narrowed to int.
            obj.texWidth = (int)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_texHeight(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.texHeight);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_texHeight(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Follows the same conversion as texWidth: a non-number argument becomes a height of
            // 0.
            obj.texHeight = (int)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_hasSymbols(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Read-only from Lua: Register adds no set_hasSymbols, so scripts change symbols only
            // through AddSymbol, RemoveSymbol and RenameSymbol.
            LuaDLL.lua_pushboolean(L, obj.hasSymbols);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_symbols(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Lua arrays start at 1, so the counter is incremented before each key is pushed.
            int index = 0;
            // A fresh table is built on every call, so the Lua side gets a snapshot; later changes
            // to the C# list do not appear in it.
            LuaDLL.lua_newtable(L);
            List<BMSymbol> symbols = obj.symbols;
            // Each pass leaves the stack as [table] again: push the symbol, push its key, reorder,
            // then settable pops both.
            for (int i = 0; (i < symbols.Count); i = (i + 1)) {
                if (symbols[i] == null) {
                    LuaStatic.AddGameObject2Lua(L, null);
                } else {
                    LuaStatic.AddGameObject2Lua(L, symbols[i]);
                }
                index++;
                LuaDLL.lua_pushnumber(L, index);
                // lua_insert moves the key below the symbol, giving [table, key, symbol], which is
                // the order lua_settable expects.
                LuaDLL.lua_insert(L, -2);
                // Stores table[key] = symbol and pops key and symbol; with two symbols the result
                // is {[1]=first, [2]=second}.
                LuaDLL.lua_settable(L, -3);
            }
            // The table still on top is the single result returned to Lua.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_atlas(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.atlas == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.atlas);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_atlas(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                // Throws InvalidCastException when slot 2 wraps anything other than a UIAtlas.
                obj.atlas = (UIAtlas)Funcs.GetObj(L, 2);
            } else {
                obj.atlas = null;
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_material(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.material == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.material);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_material(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                // Only a UnityEngine.Material passes this cast; nil in slot 2 takes the branch
                // that clears the material.
                obj.material = (UnityEngine.Material)Funcs.GetObj(L, 2);
            } else {
                obj.material = null;
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_premultipliedAlphaShader(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Read-only from Lua, as is packedFontShader below; Register adds no setter for
            // either.
            LuaDLL.lua_pushboolean(L, obj.premultipliedAlphaShader);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_packedFontShader(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, obj.packedFontShader);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_texture(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.texture == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                // Lua can only read texture; Register adds no set_texture.
                LuaStatic.AddGameObject2Lua(L, obj.texture);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_uvRect(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // WriteRectToLua pushes the Rect as one Lua value, matching the single result
            // returned.
            LuaStatic.WriteRectToLua(L, obj.uvRect);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_uvRect(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Rect rect;
            rect = default(UnityEngine.Rect);
            // ReadRectFromLua converts slot 2 back into a Rect, so the default assigned just
            // before is always replaced.
            rect = LuaStatic.ReadRectFromLua(L, 2);
            obj.uvRect = rect;
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_spriteName(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Pushes the sprite name as a Lua string.
            LuaDLL.lua_pushstring(L, obj.spriteName);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_spriteName(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Lua's lua_tostring also accepts a number and converts it, so passing 12 stores the
            // name "12".
            obj.spriteName = LuaDLL.lua_tostring(L, 2);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isValid(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Read-only from Lua; Register adds no set_isValid.
            LuaDLL.lua_pushboolean(L, obj.isValid);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_size(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.size);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_size(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Same integer conversion as texWidth: a non-number argument stores 0.
            obj.size = (int)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_defaultSize(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.defaultSize);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_defaultSize(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Same integer conversion: a value that is not a number stores 0.
            obj.defaultSize = (int)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_sprite(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Lua can read sprite but never assign it; Register adds no setter.
            if (obj.sprite == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.sprite);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_replacement(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.replacement == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.replacement);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_replacement(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                // The replacement must itself wrap a UIFont, otherwise the cast throws; nil clears
                // it.
                obj.replacement = (UIFont)Funcs.GetObj(L, 2);
            } else {
                obj.replacement = null;
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isDynamic(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Read-only from Lua; Register adds no set_isDynamic.
            LuaDLL.lua_pushboolean(L, obj.isDynamic);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_dynamicFont(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.dynamicFont == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.dynamicFont);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_dynamicFont(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                obj.dynamicFont = (UnityEngine.Font)Funcs.GetObj(L, 2);
            } else {
                obj.dynamicFont = null;
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_dynamicFontStyle(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The FontStyle enum crosses to Lua as its underlying integer, so Unity's Bold is read
            // as 1 and BoldAndItalic as 3.
            LuaDLL.lua_pushinteger(L, ((Int32)obj.dynamicFontStyle));
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_dynamicFontStyle(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The integer is cast straight to FontStyle; C# enum casts do no range check, so a
            // value such as 7 is stored as an unnamed FontStyle.
            obj.dynamicFontStyle = ((UnityEngine.FontStyle)LuaDLL.lua_tointeger(L, 2));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int MarkAsChanged(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Forwards to UIFont.MarkAsChanged and pushes no result.
            obj.MarkAsChanged();
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int UpdateUVRect(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Forwards to UIFont.UpdateUVRect; scripts see no return value.
            obj.UpdateUVRect();
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int MatchSymbol(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.String text;
            text = null;
            // Arguments are positional: text in slot 2, offset in slot 3, textLength in slot 4,
            // all after the font in slot 1.
            text = LuaDLL.lua_tostring(L, 2);
            int offset;
            offset = 0;
            offset = (int)LuaDLL.lua_tointeger(L, 3);
            int textLength;
            textLength = 0;
            textLength = (int)LuaDLL.lua_tointeger(L, 4);
            // The matched symbol, or null when MatchSymbol finds none, becomes the single Lua
            // result.
            BMSymbol symbol = obj.MatchSymbol(text, offset, textLength);
            if (symbol == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, symbol);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int AddSymbol(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.String sequence;
            sequence = null;
            // The sequence comes from slot 2 and the sprite name from slot 3; swapping them in Lua
            // swaps them in the call.
            sequence = LuaDLL.lua_tostring(L, 2);
            System.String spriteName;
            spriteName = null;
            spriteName = LuaDLL.lua_tostring(L, 3);
            obj.AddSymbol(sequence, spriteName);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RemoveSymbol(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.String sequence;
            sequence = null;
            sequence = LuaDLL.lua_tostring(L, 2);
            // Forwards the sequence from slot 2; scripts receive nothing back.
            obj.RemoveSymbol(sequence);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RenameSymbol(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.String before;
            before = null;
            // Slot 2 is the current sequence and slot 3 the new one, passed to RenameSymbol in
            // that order.
            before = LuaDLL.lua_tostring(L, 2);
            System.String after;
            after = null;
            after = LuaDLL.lua_tostring(L, 3);
            obj.RenameSymbol(before, after);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int UsesSprite(IntPtr L) {
            UIFont obj = Funcs.GetObj(L, 1) as UIFont;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.String spriteName;
            spriteName = null;
            spriteName = LuaDLL.lua_tostring(L, 2);
            // The boolean from UsesSprite is pushed as a Lua boolean and returned as one result.
            bool result = obj.UsesSprite(spriteName);
            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CheckIfRelated(IntPtr L) {
            // Static in UIFont, so there is no receiver in slot 1 and no null guard; each of the
            // two slots may be nil, which becomes a null argument.
            UIFont first;
            first = null;
            if (!LuaDLL.lua_isnil(L, 1)) {
                // A non-nil value of another type makes this cast throw InvalidCastException.
                first = (UIFont)Funcs.GetObj(L, 1);
            } else {
                first = null;
            }
            UIFont second;
            second = null;
            if (!LuaDLL.lua_isnil(L, 2)) {
                second = (UIFont)Funcs.GetObj(L, 2);
            } else {
                second = null;
            }
            // Calls the static UIFont.CheckIfRelated with the two possibly-null fonts and returns
            // its boolean to Lua.
            bool related = UIFont.CheckIfRelated(first, second);
            LuaDLL.lua_pushboolean(L, related);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            // The userdata address in slot 1 is the key under which the wrapped object is stored
            // in objs.
            IntPtr userdata = LuaDLL.lua_touserdata(L, 1);
            UIFont obj = null;
            Object value = null;
            // A userdata with no entry in objs, or one whose entry holds null, is reported as nil
            // (true) to Lua.
            if (objs.TryGetValue(userdata.ToInt64(), out value)) {
                obj = (UIFont)value;
                LuaDLL.lua_pushboolean(L, (obj == null));
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
        
        /// <summary>
        /// Runs one setup phase per call, chosen by initializeType; SetMtLink reads the class table
        /// through GetClassTable, so it expects Register to have run first for the same Lua state.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    // Records UIFont with the string-to-type mapper; SetMtLink later asks that
                    // mapper whether "UIFont" is a valid short name before creating the global.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIFont));
                    break;
            }
        }
        
        /// <summary>
        /// Builds the method table: each callback is pushed and stored in the table at -2 under the
        /// name Lua code uses to call it.
        /// </summary>
        public static void Register(IntPtr L) {
            // This table stays at the top of the stack while every lua_setfield below adds one
            // entry to it.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_bmFont);
            LuaDLL.lua_setfield(L, -2, "get_bmFont");
            LuaDLL.lua_pushcfunction(L, set_bmFont);
            LuaDLL.lua_setfield(L, -2, "set_bmFont");
            LuaDLL.lua_pushcfunction(L, get_texWidth);
            LuaDLL.lua_setfield(L, -2, "get_texWidth");
            LuaDLL.lua_pushcfunction(L, set_texWidth);
            LuaDLL.lua_setfield(L, -2, "set_texWidth");
            LuaDLL.lua_pushcfunction(L, get_texHeight);
            LuaDLL.lua_setfield(L, -2, "get_texHeight");
            LuaDLL.lua_pushcfunction(L, set_texHeight);
            LuaDLL.lua_setfield(L, -2, "set_texHeight");
            LuaDLL.lua_pushcfunction(L, get_hasSymbols);
            LuaDLL.lua_setfield(L, -2, "get_hasSymbols");
            LuaDLL.lua_pushcfunction(L, get_symbols);
            LuaDLL.lua_setfield(L, -2, "get_symbols");
            LuaDLL.lua_pushcfunction(L, get_atlas);
            LuaDLL.lua_setfield(L, -2, "get_atlas");
            LuaDLL.lua_pushcfunction(L, set_atlas);
            LuaDLL.lua_setfield(L, -2, "set_atlas");
            LuaDLL.lua_pushcfunction(L, get_material);
            LuaDLL.lua_setfield(L, -2, "get_material");
            LuaDLL.lua_pushcfunction(L, set_material);
            LuaDLL.lua_setfield(L, -2, "set_material");
            LuaDLL.lua_pushcfunction(L, get_premultipliedAlphaShader);
            LuaDLL.lua_setfield(L, -2, "get_premultipliedAlphaShader");
            LuaDLL.lua_pushcfunction(L, get_packedFontShader);
            LuaDLL.lua_setfield(L, -2, "get_packedFontShader");
            LuaDLL.lua_pushcfunction(L, get_texture);
            LuaDLL.lua_setfield(L, -2, "get_texture");
            LuaDLL.lua_pushcfunction(L, get_uvRect);
            LuaDLL.lua_setfield(L, -2, "get_uvRect");
            LuaDLL.lua_pushcfunction(L, set_uvRect);
            LuaDLL.lua_setfield(L, -2, "set_uvRect");
            LuaDLL.lua_pushcfunction(L, get_spriteName);
            LuaDLL.lua_setfield(L, -2, "get_spriteName");
            LuaDLL.lua_pushcfunction(L, set_spriteName);
            LuaDLL.lua_setfield(L, -2, "set_spriteName");
            LuaDLL.lua_pushcfunction(L, get_isValid);
            LuaDLL.lua_setfield(L, -2, "get_isValid");
            LuaDLL.lua_pushcfunction(L, get_size);
            LuaDLL.lua_setfield(L, -2, "get_size");
            LuaDLL.lua_pushcfunction(L, set_size);
            LuaDLL.lua_setfield(L, -2, "set_size");
            LuaDLL.lua_pushcfunction(L, get_defaultSize);
            LuaDLL.lua_setfield(L, -2, "get_defaultSize");
            LuaDLL.lua_pushcfunction(L, set_defaultSize);
            LuaDLL.lua_setfield(L, -2, "set_defaultSize");
            LuaDLL.lua_pushcfunction(L, get_sprite);
            LuaDLL.lua_setfield(L, -2, "get_sprite");
            LuaDLL.lua_pushcfunction(L, get_replacement);
            LuaDLL.lua_setfield(L, -2, "get_replacement");
            LuaDLL.lua_pushcfunction(L, set_replacement);
            LuaDLL.lua_setfield(L, -2, "set_replacement");
            LuaDLL.lua_pushcfunction(L, get_isDynamic);
            LuaDLL.lua_setfield(L, -2, "get_isDynamic");
            LuaDLL.lua_pushcfunction(L, get_dynamicFont);
            LuaDLL.lua_setfield(L, -2, "get_dynamicFont");
            LuaDLL.lua_pushcfunction(L, set_dynamicFont);
            LuaDLL.lua_setfield(L, -2, "set_dynamicFont");
            LuaDLL.lua_pushcfunction(L, get_dynamicFontStyle);
            LuaDLL.lua_setfield(L, -2, "get_dynamicFontStyle");
            LuaDLL.lua_pushcfunction(L, set_dynamicFontStyle);
            LuaDLL.lua_setfield(L, -2, "set_dynamicFontStyle");
            LuaDLL.lua_pushcfunction(L, MarkAsChanged);
            LuaDLL.lua_setfield(L, -2, "MarkAsChanged");
            LuaDLL.lua_pushcfunction(L, UpdateUVRect);
            LuaDLL.lua_setfield(L, -2, "UpdateUVRect");
            LuaDLL.lua_pushcfunction(L, MatchSymbol);
            LuaDLL.lua_setfield(L, -2, "MatchSymbol");
            LuaDLL.lua_pushcfunction(L, AddSymbol);
            LuaDLL.lua_setfield(L, -2, "AddSymbol");
            LuaDLL.lua_pushcfunction(L, RemoveSymbol);
            LuaDLL.lua_setfield(L, -2, "RemoveSymbol");
            LuaDLL.lua_pushcfunction(L, RenameSymbol);
            LuaDLL.lua_setfield(L, -2, "RenameSymbol");
            LuaDLL.lua_pushcfunction(L, UsesSprite);
            LuaDLL.lua_setfield(L, -2, "UsesSprite");
            LuaDLL.lua_pushcfunction(L, CheckIfRelated);
            LuaDLL.lua_setfield(L, -2, "CheckIfRelated");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // "unbind" maps to LuaStatic.dummyFunction, so scripts can call it on a UIFont without
            // any UIFont-specific work.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // RegisterClassTable receives the finished table while it is still on top of the
            // stack.
            LuaStatic.RegisterClassTable(L, typeof(UIFont));
            // Pops the method table pushed at the start of Register.
            LuaDLL.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Links the type table for UIFont: names it, gives it a __gc handler, attaches a metatable
        /// built by the Lua function createcstable, and publishes it under "UIFont".
        /// </summary>
        public static void SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(UIFont));
            if (LuaStatic.GetClassMetatable(L, typeof(UIFont))) {
                // Runs only when GetClassMetatable returns true; lua_setmetatable pops the value
                // on top and makes it the metatable of the class table at -2.
                LuaDLL.lua_setmetatable(L, -2);
            }
            // This new table is what package.loaded and the global name later refer to; call it
            // the type table.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIFont");
            LuaDLL.lua_setfield(L, -2, "name");
            // Garbage collection of values using this table as metatable goes through
            // LuaStatic.GameObjectGC.
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            // A second new table, the metatable-to-be for the type table; the stack is now [class
            // table, type table, new table].
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue(-4) copies the next of the three tables in turn as the stack grows,
            // so createcstable receives class table, type table and new table in that order.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // Calls createcstable with three arguments and no results; pcall removes the function
            // and its arguments, leaving [class table, type table, new table].
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Makes the table that createcstable received its metatable, leaving [class table,
            // type table].
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // With package and package.loaded pushed, -3 is the type table, so require("UIFont")
            // yields it from package.loaded.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UIFont");
            // The global UIFont is created only when the mapper accepts the short name;
            // package.loaded["UIFont"] is set either way.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIFont")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIFont");
            }
            // Pushes the type table once more as the argument for RegisterUserdataMetatable.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIFont));
            // Pops five values: the class table, the type table, package, package.loaded and the
            // copy pushed just above.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
