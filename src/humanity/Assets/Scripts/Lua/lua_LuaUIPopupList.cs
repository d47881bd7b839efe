/*
 * Exposes the members of a UIPopupList component to Lua scripts as C functions that all take the
 * Lua state pointer and work only through its stack. For instance members, index 1 holds the
 * component, and later indices hold the arguments. Getters push one value and return 1; setters
 * and void methods push nothing and return 0. Initialize runs three phases, chosen by its
 * argument: Register builds a table of these functions, SetMtLink links that class table to
 * metatables and publishes a table under the name UIPopupList, and the third phase records the
 * type with LuaStringToTypeMapper. Every wrapper shares the pointer-to-object map in
 * LuaStatic.objs, which Funcs.GetObj and get_isnil read.
 */
#pragma warning disable 414
#pragma warning disable 169
using System;
using LuaInterface;
using System.Collections.Generic;
namespace LuaGenerated {
    public class LuaUIPopupList {
        /// <summary>
        /// Holds the same dictionary instance as LuaStatic.objs, not a copy, so get_isnil sees
        /// every userdata the rest of the bridge has recorded, keyed by pointer address as a long.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        /// <summary>
        /// Returns the ambigiousFont field. The setter below accepts any UnityEngine.Object, so a
        /// Lua caller gets back whatever kind of object was last stored there.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_ambigiousFont(IntPtr L) {
            // The 'as' cast gives null both when slot 1 maps to no object and when it maps to an
            // object that is not a UIPopupList, so both cases take the same error path.
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                // Before raising, it writes a Lua traceback tagged "nullobj call", so the log
                // shows which script line called a member on a missing or wrong-typed self.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // ambigiousFont is a UnityEngine.Object, whose == operator also reports a destroyed
            // object as null. In that case this branch hands Lua a real null instead of a wrapper
            // for a dead object.
            if (obj.ambigiousFont == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.ambigiousFont);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_ambigiousFont(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // A nil second argument clears the field. Any other value is looked up as a bridged
            // object and cast with a direct cast, so an object of another type raises an
            // InvalidCastException instead of being stored.
            if (!LuaDLL.lua_isnil(L, 2)) {
                obj.ambigiousFont = (UnityEngine.Object)Funcs.GetObj(L, 2);
            } else {
                obj.ambigiousFont = null;
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_isOpen(IntPtr L) {
            // isOpen is static on UIPopupList, so this getter reads no self argument from the
            // stack and gives the same answer whichever popup it is called through.
            LuaDLL.lua_pushboolean(L, UIPopupList.isOpen);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_value(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // value is a string; lua_pushstring sends it to Lua as a Lua string.
            LuaDLL.lua_pushstring(L, obj.value);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_value(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The second argument is read with lua_tostring, so a Lua number such as 3 is stored
            // as the string "3".
            obj.value = LuaDLL.lua_tostring(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_data(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The result is pushed through AddGameObject2Lua, so Lua gets a bridged object
            // reference (or nil), not a converted copy.
            if (obj.data == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.data);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_isColliderEnabled(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Pushed as a Lua boolean; no setter for this member appears in the Register table.
            LuaDLL.lua_pushboolean(L, obj.isColliderEnabled);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_selection(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // selection and value are separate members with separate accessor pairs, and each pair
            // reads and writes only its own member.
            LuaDLL.lua_pushstring(L, obj.selection);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_selection(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.selection = LuaDLL.lua_tostring(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_selectIndex(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // selectIndex goes to Lua as an integer.
            LuaDLL.lua_pushinteger(L, obj.selectIndex);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_selectIndex(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tointeger yields 0 for an argument that is not a number or a numeric string, so
            // passing nil or a table stores index 0.
            obj.selectIndex = LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_current(IntPtr L) {
            // current is static, so like isOpen it needs no instance on the stack.
            if (UIPopupList.current == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, UIPopupList.current);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_current(IntPtr L) {
            // current is static, so the new value sits at index 1, not index 2 as in the instance
            // setters. Nil clears it; otherwise the direct cast requires a UIPopupList.
            if (!LuaDLL.lua_isnil(L, 1)) {
                UIPopupList.current = (UIPopupList)Funcs.GetObj(L, 1);
            } else {
                UIPopupList.current = null;
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_atlas(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // atlas is a UIAtlas. The null test picks between passing a literal null and passing
            // the stored reference.
            if (obj.atlas == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.atlas);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_atlas(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                // A nil argument clears the atlas. Any other value must be a bridged object that
                // casts to UIAtlas.
                obj.atlas = (UIAtlas)Funcs.GetObj(L, 2);
            } else {
                obj.atlas = null;
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_bitmapFont(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Same get pattern as atlas, here for the UIFont stored in bitmapFont.
            if (obj.bitmapFont == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.bitmapFont);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_bitmapFont(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                // A non-nil argument must cast to UIFont; nil clears the font.
                obj.bitmapFont = (UIFont)Funcs.GetObj(L, 2);
            } else {
                obj.bitmapFont = null;
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_trueTypeFont(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // trueTypeFont is a UnityEngine.Font, so, as with ambigiousFont, a destroyed font
            // compares equal to null and reaches Lua as nil.
            if (obj.trueTypeFont == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.trueTypeFont);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_trueTypeFont(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                // A non-nil argument must be a bridged UnityEngine.Font; nil clears the field.
                obj.trueTypeFont = (UnityEngine.Font)Funcs.GetObj(L, 2);
            } else {
                obj.trueTypeFont = null;
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_fontSize(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // fontSize goes to Lua as an integer.
            LuaDLL.lua_pushinteger(L, obj.fontSize);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_fontSize(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // As with selectIndex, a non-numeric argument stores 0.
            obj.fontSize = LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_fontStyle(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The enum goes to Lua as its underlying integer, so scripts compare against numbers,
            // not names.
            LuaDLL.lua_pushinteger(L, (int)obj.fontStyle);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_fontStyle(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Any integer is accepted. C# lets an enum hold values outside its named members, so
            // an unlisted number is stored unchanged.
            obj.fontStyle = (UnityEngine.FontStyle)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_backgroundSprite(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // backgroundSprite and highlightSprite are sprite names held as strings; their setters
            // store whatever lua_tostring returns for argument 2.
            LuaDLL.lua_pushstring(L, obj.backgroundSprite);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_backgroundSprite(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.backgroundSprite = LuaDLL.lua_tostring(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_highlightSprite(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushstring(L, obj.highlightSprite);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_highlightSprite(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.highlightSprite = LuaDLL.lua_tostring(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_background2DSprite(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // background2DSprite is a UnityEngine.Sprite, so the null test also turns a destroyed
            // sprite into nil for Lua.
            if (obj.background2DSprite == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.background2DSprite);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_background2DSprite(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                // A nil argument clears the sprite; otherwise the bridged object must cast to
                // UnityEngine.Sprite.
                obj.background2DSprite = (UnityEngine.Sprite)Funcs.GetObj(L, 2);
            } else {
                obj.background2DSprite = null;
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_highlight2DSprite(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Same null handling as background2DSprite, for the highlight sprite.
            if (obj.highlight2DSprite == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.highlight2DSprite);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_highlight2DSprite(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                // A nil argument clears the highlight sprite; any other value must cast to
                // UnityEngine.Sprite.
                obj.highlight2DSprite = (UnityEngine.Sprite)Funcs.GetObj(L, 2);
            } else {
                obj.highlight2DSprite = null;
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_position(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The Position enum goes to Lua as its integer value.
            LuaDLL.lua_pushinteger(L, (int)obj.position);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_position(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The integer from Lua is cast straight to UIPopupList.Position with no check against
            // the defined members.
            obj.position = (UIPopupList.Position)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_alignment(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The NGUIText.Alignment value goes to Lua as an integer.
            LuaDLL.lua_pushinteger(L, (int)obj.alignment);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_alignment(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The cast is the same as for position: a non-number argument gives 0, which is stored
            // as that enum value.
            obj.alignment = (NGUIText.Alignment)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_items(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Builds a 1-based Lua array from the C# list. The counter n starts at 0 and is
            // incremented before use, so the first item gets key 1. For example, ["Red","Blue"]
            // becomes {[1]="Red",[2]="Blue"}, and an empty list gives an empty table.
            int n = 0;
            LuaDLL.lua_newtable(L);
            var __list = obj.items;
            for (int __i = 0; __i < __list.Count; ++__i) {
                System.String __item = __list[__i];
                    // The value is pushed first, then the key. lua_insert(-2) moves the key
                    // beneath the value, so the stack reads table, key, value. lua_settable(-3)
                    // then stores the pair and pops both, leaving only the table for the next
                    // item.
                    LuaDLL.lua_pushstring(L, __item);
                ++n;
                LuaDLL.lua_pushnumber(L, n);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_items(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // A fresh list is assigned before filling, so the Lua table replaces the old items
            // instead of being appended to them.
            obj.items = new System.Collections.Generic.List<System.String>();
            // lua_objlen gives the array length of the table in slot 2, so a table {"a","b"} runs
            // the loop for i = 1 and 2, and entries after the first nil hole may not be read.
            int len = LuaDLL.lua_objlen(L, 2);
            for (int i = 1; i <= len; ++i) {
                System.String v = null;
                LuaDLL.lua_pushinteger(L, i);
                // lua_gettable pops the pushed index and pushes t[i]. The pop after the string is
                // read keeps the stack at the same height on every pass.
                LuaDLL.lua_gettable(L, 2);
                v = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_pop(L, 1);
                obj.items.Add(v);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_itemData(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Uses the same push-value, push-key, insert, settable sequence as get_items, but each
            // element goes through AddGameObject2Lua. So every entry reaches Lua as a bridged
            // object reference, and a null entry reaches it as nil.
            int n = 0;
            LuaDLL.lua_newtable(L);
            var __list = obj.itemData;
            for (int __i = 0; __i < __list.Count; ++__i) {
                System.Object __item = __list[__i];
                // The element is typed as object, so this test is plain reference equality, and
                // both branches pass the same value.
                if (__item == null) {
                    LuaStatic.AddGameObject2Lua(L, null);
                } else {
                    LuaStatic.AddGameObject2Lua(L, __item);
                }
                ++n;
                LuaDLL.lua_pushnumber(L, n);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_itemData(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Replaces itemData with a new list of the same length as the Lua array. A nil element
            // becomes a null entry, so positions stay aligned with items when the two tables are
            // the same length.
            obj.itemData = new System.Collections.Generic.List<System.Object>();
            int len = LuaDLL.lua_objlen(L, 2);
            for (int i = 1; i <= len; ++i) {
                System.Object v = null;
                LuaDLL.lua_pushinteger(L, i);
                LuaDLL.lua_gettable(L, 2);
                if (!LuaDLL.lua_isnil(L, -1)) {
                    // The element is read from the top of the stack (index -1), where lua_gettable
                    // has just placed t[i].
                    v = Funcs.GetObj(L, -1);
                } else {
                    v = null;
                }
                // Pops t[i] so the table stays at index 2 for the next lua_gettable.
                LuaDLL.lua_pop(L, 1);
                obj.itemData.Add(v);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_padding(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // WriteVector2ToLua converts the padding vector into a Lua value. It is not passed as
            // a bridged object, so changing the Lua value later does not change the component.
            LuaStatic.WriteVector2ToLua(L, obj.padding);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_padding(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The zero vector set first is always overwritten by the result of ReadVector2FromLua
            // for slot 2. That result is cast to Vector2 and stored as a whole.
            UnityEngine.Vector2 v;
v = new UnityEngine.Vector2();
            v = (UnityEngine.Vector2)LuaStatic.ReadVector2FromLua(L, 2);
            obj.padding = v;
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_textColor(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Color is a struct, so it can never be null. It is boxed and passed as a bridged
            // object with no null test, unlike the reference-typed members.
            LuaStatic.AddGameObject2Lua(L, obj.textColor);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_textColor(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                // A non-nil argument must be a bridged object holding a UnityEngine.Color;
                // unboxing any other type throws an InvalidCastException.
                obj.textColor = (UnityEngine.Color)Funcs.GetObj(L, 2);
            } else {
                // Nil cannot become a null struct, so it stores default(Color), where r, g, b and
                // a are all 0: fully transparent black.
                obj.textColor = default(UnityEngine.Color);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_backgroundColor(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Same boxing as textColor, here for the background color.
            LuaStatic.AddGameObject2Lua(L, obj.backgroundColor);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_backgroundColor(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                obj.backgroundColor = (UnityEngine.Color)Funcs.GetObj(L, 2);
            } else {
                // Nil resets the background color to the all-zero color, as in set_textColor.
                obj.backgroundColor = default(UnityEngine.Color);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_highlightColor(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Same boxing as textColor, here for the highlight color.
            LuaStatic.AddGameObject2Lua(L, obj.highlightColor);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_highlightColor(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                obj.highlightColor = (UnityEngine.Color)Funcs.GetObj(L, 2);
            } else {
                // Nil resets the highlight color to the all-zero color.
                obj.highlightColor = default(UnityEngine.Color);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_isAnimated(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // isAnimated goes to Lua as a boolean.
            LuaDLL.lua_pushboolean(L, obj.isAnimated);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_isAnimated(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness: only nil and false give false. A missing
            // argument therefore turns animation off, and 0 or "" turn it on.
            obj.isAnimated = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_isLocalized(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, obj.isLocalized);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_isLocalized(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The same truthiness applies to isLocalized: passing 0 sets it to true.
            obj.isLocalized = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_separatePanel(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, obj.separatePanel);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_separatePanel(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // As with the other boolean setters, a missing argument stores false.
            obj.separatePanel = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_overlap(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // overlap goes to Lua as an integer.
            LuaDLL.lua_pushinteger(L, obj.overlap);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_overlap(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // A non-numeric argument stores an overlap of 0.
            obj.overlap = LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_openOn(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The OpenOn enum goes to Lua as its integer value.
            LuaDLL.lua_pushinteger(L, (int)obj.openOn);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_openOn(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The integer is cast to UIPopupList.OpenOn unchecked, as with position and alignment.
            obj.openOn = (UIPopupList.OpenOn)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_onChange(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Copies the onChange list into a new 1-based Lua table of EventDelegate references.
            // Changing that table in Lua does not change the component's list; only set_onChange
            // does.
            int n = 0;
            LuaDLL.lua_newtable(L);
            var __list = obj.onChange;
            for (int __i = 0; __i < __list.Count; ++__i) {
                EventDelegate __item = __list[__i];
                if (__item == null) {
                    LuaStatic.AddGameObject2Lua(L, null);
                } else {
                    LuaStatic.AddGameObject2Lua(L, __item);
                }
                ++n;
                LuaDLL.lua_pushnumber(L, n);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_onChange(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Builds a new EventDelegate list from the Lua array and assigns it in place of the
            // old one, so delegates attached earlier are dropped unless the table includes them
            // again.
            obj.onChange = new System.Collections.Generic.List<EventDelegate>();
            int len = LuaDLL.lua_objlen(L, 2);
            for (int i = 1; i <= len; ++i) {
                EventDelegate v = null;
                LuaDLL.lua_pushinteger(L, i);
                LuaDLL.lua_gettable(L, 2);
                if (!LuaDLL.lua_isnil(L, -1)) {
                    // A non-nil element must cast to EventDelegate, or the direct cast throws. Nil
                    // elements are kept as null entries in the list.
                    v = (EventDelegate)Funcs.GetObj(L, -1);
                } else {
                    v = null;
                }
                LuaDLL.lua_pop(L, 1);
                obj.onChange.Add(v);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_startingPosition(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // startingPosition is converted to a Lua value by WriteVector3ToLua, in the same way
            // padding is converted as a Vector2.
            LuaStatic.WriteVector3ToLua(L, obj.startingPosition);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_startingPosition(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The default vector is replaced by the cast result of ReadVector3FromLua for slot 2
            // before it is stored.
            UnityEngine.Vector3 v;
v = new UnityEngine.Vector3();
            v = (UnityEngine.Vector3)LuaStatic.ReadVector3FromLua(L, 2);
            obj.startingPosition = v;
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_source(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // source is a UnityEngine.GameObject, so a destroyed object compares equal to null and
            // is returned as nil.
            if (obj.source == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.source);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int set_source(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2)) {
                // A non-nil argument must be a bridged GameObject; nil clears the source.
                obj.source = (UnityEngine.GameObject)Funcs.GetObj(L, 2);
            } else {
                obj.source = null;
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int Set(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.String a1;
            a1 = LuaDLL.lua_tostring(L, 2);
            System.Boolean a2;
            a2 = LuaDLL.lua_toboolean(L, 3);
            obj.Set(a1, a2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int SetSelectedItem(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.String a1;
            a1 = LuaDLL.lua_tostring(L, 2);
            obj.SetSelectedItem(a1);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int Clear(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.Clear();
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int AddItem(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.String a1;
            a1 = LuaDLL.lua_tostring(L, 2);
            obj.AddItem(a1);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int AddItem_2(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.String a1;
            a1 = LuaDLL.lua_tostring(L, 2);
            System.Object a2;
            // A nil third argument passes null as the data. Any other value goes through
            // Funcs.GetObj uncast, since the parameter is typed as object.
            if (!LuaDLL.lua_isnil(L, 3)) {
                a2 = Funcs.GetObj(L, 3);
            } else {
                a2 = null;
            }
            obj.AddItem(a1, a2);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int RemoveItem(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.String a1;
            a1 = LuaDLL.lua_tostring(L, 2);
            obj.RemoveItem(a1);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int RemoveItemByData(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Object a1;
            if (!LuaDLL.lua_isnil(L, 2)) {
                a1 = Funcs.GetObj(L, 2);
            } else {
                a1 = null;
            }
            obj.RemoveItemByData(a1);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int Start(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.Start();
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int Close(IntPtr L) {
            UIPopupList.Close();
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int CloseSelf(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.CloseSelf();
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int Show(IntPtr L) {
            UIPopupList obj = Funcs.GetObj(L, 1) as UIPopupList;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.Show();
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]        
        public static int get_isnil(IntPtr L) {
            IntPtr p = LuaDLL.lua_touserdata(L, 1);
            UIPopupList obj = null;
            object found = null;
            // A pointer absent from the map is reported as nil (true). A pointer that is present
            // is reported by comparing its entry to null after casting it to UIPopupList.
            if (objs.TryGetValue(p.ToInt64(), out found)) {
                obj = (UIPopupList)found;
                LuaDLL.lua_pushboolean(L, obj == null);
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }
            
            return 1;
        }
        
        /// <summary>
        /// Performs one of three setup steps, chosen by initializeType. The caller supplies the
        /// phase, and any other value does nothing.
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
                    // This phase only records the UIPopupList type with the string-to-type mapper.
                    // It touches neither the Lua stack nor any Lua table.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIPopupList));
                    break;
                default: break;
            }
        }
        
        /// <summary>
        /// Fills a new table with one entry per wrapper, keyed by the Lua-facing name. Each
        /// lua_setfield(-2) stores the function just pushed into the table and pops it, so the
        /// table stays at index -1 throughout.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaDLL.lua_newtable(L);
            // Getter and setter names keep the get_ and set_ prefixes. Properties without a
            // setter, such as isOpen, data and isColliderEnabled, have no set_ entry.
            LuaDLL.lua_pushcfunction(L, get_ambigiousFont);
            LuaDLL.lua_setfield(L, -2, "get_ambigiousFont");
            LuaDLL.lua_pushcfunction(L, set_ambigiousFont);
            LuaDLL.lua_setfield(L, -2, "set_ambigiousFont");
            LuaDLL.lua_pushcfunction(L, get_isOpen);
            LuaDLL.lua_setfield(L, -2, "get_isOpen");
            LuaDLL.lua_pushcfunction(L, get_value);
            LuaDLL.lua_setfield(L, -2, "get_value");
            LuaDLL.lua_pushcfunction(L, set_value);
            LuaDLL.lua_setfield(L, -2, "set_value");
            LuaDLL.lua_pushcfunction(L, get_data);
            LuaDLL.lua_setfield(L, -2, "get_data");
            LuaDLL.lua_pushcfunction(L, get_isColliderEnabled);
            LuaDLL.lua_setfield(L, -2, "get_isColliderEnabled");
            LuaDLL.lua_pushcfunction(L, get_selection);
            LuaDLL.lua_setfield(L, -2, "get_selection");
            LuaDLL.lua_pushcfunction(L, set_selection);
            LuaDLL.lua_setfield(L, -2, "set_selection");
            LuaDLL.lua_pushcfunction(L, get_selectIndex);
            LuaDLL.lua_setfield(L, -2, "get_selectIndex");
            LuaDLL.lua_pushcfunction(L, set_selectIndex);
            LuaDLL.lua_setfield(L, -2, "set_selectIndex");
            LuaDLL.lua_pushcfunction(L, get_current);
            LuaDLL.lua_setfield(L, -2, "get_current");
            LuaDLL.lua_pushcfunction(L, set_current);
            LuaDLL.lua_setfield(L, -2, "set_current");
            LuaDLL.lua_pushcfunction(L, get_atlas);
            LuaDLL.lua_setfield(L, -2, "get_atlas");
            LuaDLL.lua_pushcfunction(L, set_atlas);
            LuaDLL.lua_setfield(L, -2, "set_atlas");
            LuaDLL.lua_pushcfunction(L, get_bitmapFont);
            LuaDLL.lua_setfield(L, -2, "get_bitmapFont");
            LuaDLL.lua_pushcfunction(L, set_bitmapFont);
            LuaDLL.lua_setfield(L, -2, "set_bitmapFont");
            LuaDLL.lua_pushcfunction(L, get_trueTypeFont);
            LuaDLL.lua_setfield(L, -2, "get_trueTypeFont");
            LuaDLL.lua_pushcfunction(L, set_trueTypeFont);
            LuaDLL.lua_setfield(L, -2, "set_trueTypeFont");
            LuaDLL.lua_pushcfunction(L, get_fontSize);
            LuaDLL.lua_setfield(L, -2, "get_fontSize");
            LuaDLL.lua_pushcfunction(L, set_fontSize);
            LuaDLL.lua_setfield(L, -2, "set_fontSize");
            LuaDLL.lua_pushcfunction(L, get_fontStyle);
            LuaDLL.lua_setfield(L, -2, "get_fontStyle");
            LuaDLL.lua_pushcfunction(L, set_fontStyle);
            LuaDLL.lua_setfield(L, -2, "set_fontStyle");
            LuaDLL.lua_pushcfunction(L, get_backgroundSprite);
            LuaDLL.lua_setfield(L, -2, "get_backgroundSprite");
            LuaDLL.lua_pushcfunction(L, set_backgroundSprite);
            LuaDLL.lua_setfield(L, -2, "set_backgroundSprite");
            LuaDLL.lua_pushcfunction(L, get_highlightSprite);
            LuaDLL.lua_setfield(L, -2, "get_highlightSprite");
            LuaDLL.lua_pushcfunction(L, set_highlightSprite);
            LuaDLL.lua_setfield(L, -2, "set_highlightSprite");
            LuaDLL.lua_pushcfunction(L, get_background2DSprite);
            LuaDLL.lua_setfield(L, -2, "get_background2DSprite");
            LuaDLL.lua_pushcfunction(L, set_background2DSprite);
            LuaDLL.lua_setfield(L, -2, "set_background2DSprite");
            LuaDLL.lua_pushcfunction(L, get_highlight2DSprite);
            LuaDLL.lua_setfield(L, -2, "get_highlight2DSprite");
            LuaDLL.lua_pushcfunction(L, set_highlight2DSprite);
            LuaDLL.lua_setfield(L, -2, "set_highlight2DSprite");
            LuaDLL.lua_pushcfunction(L, get_position);
            LuaDLL.lua_setfield(L, -2, "get_position");
            LuaDLL.lua_pushcfunction(L, set_position);
            LuaDLL.lua_setfield(L, -2, "set_position");
            LuaDLL.lua_pushcfunction(L, get_alignment);
            LuaDLL.lua_setfield(L, -2, "get_alignment");
            LuaDLL.lua_pushcfunction(L, set_alignment);
            LuaDLL.lua_setfield(L, -2, "set_alignment");
            LuaDLL.lua_pushcfunction(L, get_items);
            LuaDLL.lua_setfield(L, -2, "get_items");
            LuaDLL.lua_pushcfunction(L, set_items);
            LuaDLL.lua_setfield(L, -2, "set_items");
            LuaDLL.lua_pushcfunction(L, get_itemData);
            LuaDLL.lua_setfield(L, -2, "get_itemData");
            LuaDLL.lua_pushcfunction(L, set_itemData);
            LuaDLL.lua_setfield(L, -2, "set_itemData");
            LuaDLL.lua_pushcfunction(L, get_padding);
            LuaDLL.lua_setfield(L, -2, "get_padding");
            LuaDLL.lua_pushcfunction(L, set_padding);
            LuaDLL.lua_setfield(L, -2, "set_padding");
            LuaDLL.lua_pushcfunction(L, get_textColor);
            LuaDLL.lua_setfield(L, -2, "get_textColor");
            LuaDLL.lua_pushcfunction(L, set_textColor);
            LuaDLL.lua_setfield(L, -2, "set_textColor");
            LuaDLL.lua_pushcfunction(L, get_backgroundColor);
            LuaDLL.lua_setfield(L, -2, "get_backgroundColor");
            LuaDLL.lua_pushcfunction(L, set_backgroundColor);
            LuaDLL.lua_setfield(L, -2, "set_backgroundColor");
            LuaDLL.lua_pushcfunction(L, get_highlightColor);
            LuaDLL.lua_setfield(L, -2, "get_highlightColor");
            LuaDLL.lua_pushcfunction(L, set_highlightColor);
            LuaDLL.lua_setfield(L, -2, "set_highlightColor");
            LuaDLL.lua_pushcfunction(L, get_isAnimated);
            LuaDLL.lua_setfield(L, -2, "get_isAnimated");
            LuaDLL.lua_pushcfunction(L, set_isAnimated);
            LuaDLL.lua_setfield(L, -2, "set_isAnimated");
            LuaDLL.lua_pushcfunction(L, get_isLocalized);
            LuaDLL.lua_setfield(L, -2, "get_isLocalized");
            LuaDLL.lua_pushcfunction(L, set_isLocalized);
            LuaDLL.lua_setfield(L, -2, "set_isLocalized");
            LuaDLL.lua_pushcfunction(L, get_separatePanel);
            LuaDLL.lua_setfield(L, -2, "get_separatePanel");
            LuaDLL.lua_pushcfunction(L, set_separatePanel);
            LuaDLL.lua_setfield(L, -2, "set_separatePanel");
            LuaDLL.lua_pushcfunction(L, get_overlap);
            LuaDLL.lua_setfield(L, -2, "get_overlap");
            LuaDLL.lua_pushcfunction(L, set_overlap);
            LuaDLL.lua_setfield(L, -2, "set_overlap");
            LuaDLL.lua_pushcfunction(L, get_openOn);
            LuaDLL.lua_setfield(L, -2, "get_openOn");
            LuaDLL.lua_pushcfunction(L, set_openOn);
            LuaDLL.lua_setfield(L, -2, "set_openOn");
            LuaDLL.lua_pushcfunction(L, get_onChange);
            LuaDLL.lua_setfield(L, -2, "get_onChange");
            LuaDLL.lua_pushcfunction(L, set_onChange);
            LuaDLL.lua_setfield(L, -2, "set_onChange");
            LuaDLL.lua_pushcfunction(L, get_startingPosition);
            LuaDLL.lua_setfield(L, -2, "get_startingPosition");
            LuaDLL.lua_pushcfunction(L, set_startingPosition);
            LuaDLL.lua_setfield(L, -2, "set_startingPosition");
            LuaDLL.lua_pushcfunction(L, get_source);
            LuaDLL.lua_setfield(L, -2, "get_source");
            LuaDLL.lua_pushcfunction(L, set_source);
            LuaDLL.lua_setfield(L, -2, "set_source");
            LuaDLL.lua_pushcfunction(L, Set);
            LuaDLL.lua_setfield(L, -2, "Set");
            LuaDLL.lua_pushcfunction(L, SetSelectedItem);
            LuaDLL.lua_setfield(L, -2, "SetSelectedItem");
            LuaDLL.lua_pushcfunction(L, Clear);
            LuaDLL.lua_setfield(L, -2, "Clear");
            LuaDLL.lua_pushcfunction(L, AddItem);
            LuaDLL.lua_setfield(L, -2, "AddItem");
            // The two-argument AddItem wrapper is stored under its own key, because a table key
            // can hold only one function.
            LuaDLL.lua_pushcfunction(L, AddItem_2);
            LuaDLL.lua_setfield(L, -2, "AddItem_2");
            LuaDLL.lua_pushcfunction(L, RemoveItem);
            LuaDLL.lua_setfield(L, -2, "RemoveItem");
            LuaDLL.lua_pushcfunction(L, RemoveItemByData);
            LuaDLL.lua_setfield(L, -2, "RemoveItemByData");
            LuaDLL.lua_pushcfunction(L, Start);
            LuaDLL.lua_setfield(L, -2, "Start");
            LuaDLL.lua_pushcfunction(L, Close);
            LuaDLL.lua_setfield(L, -2, "Close");
            LuaDLL.lua_pushcfunction(L, CloseSelf);
            LuaDLL.lua_setfield(L, -2, "CloseSelf");
            LuaDLL.lua_pushcfunction(L, Show);
            LuaDLL.lua_setfield(L, -2, "Show");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // "unbind" is mapped to LuaStatic.dummyFunction, so calling it on a popup has no
            // effect here.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // The finished table is still on top of the stack when it is handed to
            // RegisterClassTable under the UIPopupList type.
            LuaStatic.RegisterClassTable(L, typeof(UIPopupList));
            // Pops the one table this method pushed.
            LuaDLL.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Links the class table stored by Register to metatables and publishes a table under the
        /// name UIPopupList. It reads the class table back through GetClassTable, using the same
        /// type key that Register passes to RegisterClassTable.
        /// </summary>
        public static void SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(UIPopupList));
            // If GetClassMetatable returns true, lua_setmetatable pops the metatable it left on
            // top and attaches it to the class table just below.
            if (LuaStatic.GetClassMetatable(L, typeof(UIPopupList))) {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // Starts a second table that carries the type name and a __gc handler,
            // LuaStatic.GameObjectGC.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIPopupList");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            // A third, empty table is pushed. The stack is now: class table, named table, empty
            // table.
            LuaDLL.lua_newtable(L);
            // Each lua_pushvalue(-4) copies the entry four slots down. After the function and
            // three copies, the arguments are, in order: the class table, the named table and the
            // empty table.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // lua_pcall removes createcstable and its three arguments and expects no results. That
            // leaves the class table, the named table and the third table.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops the third table and makes it the metatable of the named table below it.
            LuaDLL.lua_setmetatable(L, -2);
            // Pushes package and then package.loaded, so the named table is now at index -3.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // Stores the named table in package.loaded.UIPopupList, so require "UIPopupList"
            // returns it.
            LuaDLL.lua_setfield(L, -2, "UIPopupList");
            // The same table also becomes the global UIPopupList, but only when the mapper accepts
            // the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIPopupList")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIPopupList");
            }
            // A further copy of the named table is pushed for RegisterUserdataMetatable under the
            // UIPopupList type.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIPopupList));
            // The five values popped are the class table, the named table, package, package.loaded
            // and the copy pushed for RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
