/*
 * Exposes a UIAtlas instance's properties and methods to Lua as C callbacks that read their
 * arguments from the Lua stack and push results back onto it. Initialize is driven in phases:
 * Register builds the function table, SetMtLink builds the metatable with a name and a __gc
 * handler and publishes it in package.loaded and, when the short name is accepted, as a global,
 * and the type-name phase records UIAtlas with the string-to-type mapper. Every instance callback
 * expects the atlas as argument 1 and raises a Lua error with a traceback when it does not resolve
 * to a UIAtlas. Getters return 1 for the single value they push, and setters and void calls return
 * 0.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated {
    public class LuaUIAtlas
    {
        /// <summary>
        /// Refers to the same dictionary as LuaStatic.objs, keyed by a userdata pointer converted
        /// to Int64, as get_isnil does when it looks objects up.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        
        
        
        public LuaUIAtlas()
        {
            
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_texture(IntPtr L) {
            // The `as` cast yields null both when nothing is found and when argument 1 is some
            // other type, so both cases take the error branch.
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                // Writes a traceback tagged "nullobj call" and then raises a Lua error; every
                // instance callback below repeats this guard before it touches the atlas.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A null texture is passed to AddGameObject2Lua explicitly as null instead of the
            // property value.
            if (ret.texture == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, ret.texture);
            }
            return 1;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pixelSize(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Widens the float pixelSize to double, which is the only numeric type lua_pushnumber
            // takes.
            LuaDLL.lua_pushnumber(L, (System.Double)(ret.pixelSize));
            return 1;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_pixelSize(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // lua_tonumber returns a double, which is narrowed to float here, so digits beyond
            // float precision are lost.
            ret.pixelSize = ((System.Single)LuaDLL.lua_tonumber(L, 2));
            return 0;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_spriteMaterial(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (ret.spriteMaterial == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, ret.spriteMaterial);
            }
            return 1;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_spriteMaterial(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A Lua nil clears the material; any other value goes through an explicit cast, which
            // throws if the object is not a Material.
            if (!LuaDLL.lua_isnil(L, 2)) {
                ret.spriteMaterial = ((UnityEngine.Material)Funcs.GetObj(L, 2));
            } else {
                ret.spriteMaterial = null;
            }
            return 0;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_spriteList(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Builds a fresh Lua array from the list on each call, so edits made to the returned
            // table in Lua do not reach the atlas until it is passed to set_spriteList.
            int index = 0;
            LuaDLL.lua_newtable(L);
            List<UISpriteData> container = ret.spriteList;
            for (int i = 0; i < container.Count; i++) {
                if (container[i] == null) {
                    LuaStatic.AddGameObject2Lua(L, null);
                } else {
                    LuaStatic.AddGameObject2Lua(L, container[i]);
                }
                // Lua arrays are 1-based: for a list of three sprites, index runs 1, 2, 3 and
                // those become the table keys.
                index++;
                LuaDLL.lua_pushnumber(L, index);
                // The value was pushed before its key, so the key is moved beneath it to give the
                // stack table, key, value, which settable at -3 needs; settable then pops both,
                // leaving the table on top for the next element.
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_spriteList(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The atlas gets the new empty list before any element is read, so if an element's
            // explicit cast throws, the atlas is left with the items read so far.
            ret.spriteList = new List<UISpriteData>();
            // The count comes from the length of the table at argument 2; elements are read by
            // integer keys 1 through that count.
            int count1 = LuaDLL.lua_objlen(L, 2);
            for (int i = 0; i < count1; i++) {
                UISpriteData gen_to_be_invoked;
                LuaDLL.lua_pushinteger(L, i + 1);
                // gettable replaces the pushed key i + 1 with the table's value at that key,
                // leaving the element at the top of the stack.
                LuaDLL.lua_gettable(L, 2);
                // A nil slot is added as a null entry, so the list keeps the table's length.
                if (!LuaDLL.lua_isnil(L, -1)) {
                    gen_to_be_invoked = ((UISpriteData)Funcs.GetObj(L, -1));
                } else {
                    gen_to_be_invoked = null;
                }
                // Pops the element so each pass leaves the stack as it found it.
                LuaDLL.lua_pop(L, 1);
                ret.spriteList.Add(gen_to_be_invoked);
            }
            return 0;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_premultipliedAlpha(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // premultipliedAlpha has only a getter in this table; no setter is registered for it.
            LuaDLL.lua_pushboolean(L, (System.Boolean)(ret.premultipliedAlpha));
            return 1;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_replacement(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (ret.replacement == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, ret.replacement);
            }
            return 1;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_replacement(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Nil clears the replacement atlas; otherwise argument 2 must be a UIAtlas or the cast
            // throws.
            if (!LuaDLL.lua_isnil(L, 2)) {
                ret.replacement = ((UIAtlas)Funcs.GetObj(L, 2));
            } else {
                ret.replacement = null;
            }
            return 0;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_alone(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushboolean(L, (System.Boolean)(ret.alone));
            return 1;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_alone(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // lua_toboolean follows Lua truthiness, so only nil and false set alone to false.
            ret.alone = ((System.Boolean)LuaDLL.lua_toboolean(L, 2));
            return 0;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_externalMaterialImagePath(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushstring(L, (System.String)(ret.externalMaterialImagePath));
            return 1;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_externalMaterialImagePath(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The string from argument 2 is stored as lua_tostring returns it.
            ret.externalMaterialImagePath = ((System.String)LuaDLL.lua_tostring(L, 2));
            return 0;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int MarkAsChanged(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            ret.MarkAsChanged();
            return 0;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GetSprite(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            string gen_to_be_invoked;
            // The sprite name is read from argument 2 with lua_tostring.
            gen_to_be_invoked = LuaDLL.lua_tostring(L, 2);
            UISpriteData gen_ret = ret.GetSprite(gen_to_be_invoked);
            // A lookup that finds nothing is passed on as null.
            if (gen_ret == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, gen_ret);
            }
            return 1;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SortAlphabetically(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            ret.SortAlphabetically();
            return 0;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int CheckIfRelated(IntPtr L) {
            // CheckIfRelated is static, so it has no atlas guard; nil in either position becomes
            // null and is handed straight to UIAtlas.CheckIfRelated.
            UIAtlas gen_to_be_invoked;
            if (!LuaDLL.lua_isnil(L, 1)) {
                gen_to_be_invoked = ((UIAtlas)Funcs.GetObj(L, 1));
            } else {
                gen_to_be_invoked = null;
            }
            UIAtlas gen_to_be_invoked2;
            if (!LuaDLL.lua_isnil(L, 2)) {
                gen_to_be_invoked2 = ((UIAtlas)Funcs.GetObj(L, 2));
            } else {
                gen_to_be_invoked2 = null;
            }
            bool gen_ret = UIAtlas.CheckIfRelated(gen_to_be_invoked, gen_to_be_invoked2);
            LuaDLL.lua_pushboolean(L, (System.Boolean)(gen_ret));
            return 1;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetExternalMaterial(IntPtr L) {
            UIAtlas ret = Funcs.GetObj(L, 1) as UIAtlas;
            if (ret == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            UnityEngine.Material gen_to_be_invoked;
            // Argument 2 is the material or nil, and argument 3 is the string passed alongside it.
            if (!LuaDLL.lua_isnil(L, 2)) {
                gen_to_be_invoked = ((UnityEngine.Material)Funcs.GetObj(L, 2));
            } else {
                gen_to_be_invoked = null;
            }
            string gen_to_be_invoked2;
            gen_to_be_invoked2 = LuaDLL.lua_tostring(L, 3);
            ret.SetExternalMaterial(gen_to_be_invoked, gen_to_be_invoked2);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            // Reads the raw userdata pointer at argument 1 and uses its Int64 value as the key
            // into objs.
            IntPtr rawobj = LuaDLL.lua_touserdata(L, 1);
            UIAtlas gen_to_be_invoked = null;
            object o = null;
            // Reports true when the pointer has no entry in objs, or when the stored entry
            // compares equal to null.
            if (objs.TryGetValue(rawobj.ToInt64(), out o)) {
                gen_to_be_invoked = (UIAtlas)o;
                LuaDLL.lua_pushboolean(L, gen_to_be_invoked == null);
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
        /// <summary>
        /// Each phase value runs one step; a phase not listed here does nothing for this type.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            switch(initializeType){
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIAtlas));
                    break;
            }
        }
        /// <summary>
        /// Every callback is stored in one table under its own name, so Lua reaches them as get_x,
        /// set_x or the method name.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_texture);
            LuaDLL.lua_setfield(L, -2, "get_texture");
            LuaDLL.lua_pushcfunction(L, get_pixelSize);
            LuaDLL.lua_setfield(L, -2, "get_pixelSize");
            LuaDLL.lua_pushcfunction(L, set_pixelSize);
            LuaDLL.lua_setfield(L, -2, "set_pixelSize");
            LuaDLL.lua_pushcfunction(L, get_spriteMaterial);
            LuaDLL.lua_setfield(L, -2, "get_spriteMaterial");
            LuaDLL.lua_pushcfunction(L, set_spriteMaterial);
            LuaDLL.lua_setfield(L, -2, "set_spriteMaterial");
            LuaDLL.lua_pushcfunction(L, get_spriteList);
            LuaDLL.lua_setfield(L, -2, "get_spriteList");
            LuaDLL.lua_pushcfunction(L, set_spriteList);
            LuaDLL.lua_setfield(L, -2, "set_spriteList");
            LuaDLL.lua_pushcfunction(L, get_premultipliedAlpha);
            LuaDLL.lua_setfield(L, -2, "get_premultipliedAlpha");
            LuaDLL.lua_pushcfunction(L, get_replacement);
            LuaDLL.lua_setfield(L, -2, "get_replacement");
            LuaDLL.lua_pushcfunction(L, set_replacement);
            LuaDLL.lua_setfield(L, -2, "set_replacement");
            LuaDLL.lua_pushcfunction(L, get_alone);
            LuaDLL.lua_setfield(L, -2, "get_alone");
            LuaDLL.lua_pushcfunction(L, set_alone);
            LuaDLL.lua_setfield(L, -2, "set_alone");
            LuaDLL.lua_pushcfunction(L, get_externalMaterialImagePath);
            LuaDLL.lua_setfield(L, -2, "get_externalMaterialImagePath");
            LuaDLL.lua_pushcfunction(L, set_externalMaterialImagePath);
            LuaDLL.lua_setfield(L, -2, "set_externalMaterialImagePath");
            LuaDLL.lua_pushcfunction(L, MarkAsChanged);
            LuaDLL.lua_setfield(L, -2, "MarkAsChanged");
            LuaDLL.lua_pushcfunction(L, GetSprite);
            LuaDLL.lua_setfield(L, -2, "GetSprite");
            LuaDLL.lua_pushcfunction(L, SortAlphabetically);
            LuaDLL.lua_setfield(L, -2, "SortAlphabetically");
            LuaDLL.lua_pushcfunction(L, CheckIfRelated);
            LuaDLL.lua_setfield(L, -2, "CheckIfRelated");
            LuaDLL.lua_pushcfunction(L, SetExternalMaterial);
            LuaDLL.lua_setfield(L, -2, "SetExternalMaterial");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is mapped to LuaStatic.dummyFunction.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // The filled table sits on top of the stack when it is handed to RegisterClassTable
            // for the UIAtlas type, and the pop that follows discards it.
            LuaStatic.RegisterClassTable(L, typeof(UIAtlas));
            LuaDLL.lua_pop(L, 1);
        }
        public static void SetMtLink(IntPtr L) {
            // Pushes the class table C for UIAtlas; if GetClassMetatable also pushed a metatable,
            // setmetatable attaches it to C and pops it.
            LuaStatic.GetClassTable(L, typeof(UIAtlas));
            if (LuaStatic.GetClassMetatable(L, typeof(UIAtlas))) {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // Starts the metatable M that carries the type name and uses LuaStatic.GameObjectGC as
            // its __gc handler.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIAtlas");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            // An empty table T is pushed as M's own metatable and is filled by the Lua global
            // createcstable.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue at -4 copies the next of C, M and T, because the stack grows by one
            // after each copy; the stack becomes C, M, T, f, C, M, T, and pcall calls
            // createcstable(C, M, T) with no results.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // After the call the stack is C, M, T again; this sets T as M's metatable and pops it.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Stores M as package.loaded.UIAtlas, so require "UIAtlas" in Lua returns M instead of
            // loading a module.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UIAtlas");
            // The global UIAtlas is set only when the mapper accepts the short name; otherwise Lua
            // reaches the type only through require.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIAtlas"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIAtlas");
            }
            // With the stack at C, M, package, loaded, this copies M to the top for
            // RegisterUserdataMetatable.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIAtlas));
            // Pops five values: C, M, package, loaded and the copy of M pushed for
            // RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
