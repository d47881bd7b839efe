/*
 * Exposes UnityEngine.Texture2D to Lua as static callbacks that each read their arguments from the
 * Lua stack, call the matching Texture2D member and push any result back. Instance callbacks take
 * the target texture from slot 1 through Funcs.GetObj, so their own arguments start at slot 2.
 * Arrays cross the boundary as 1-based Lua tables in both directions. Initialize runs in phases:
 * Register builds the table of callbacks, SetMtLink wires metatables and publishes a named table
 * to package.loaded and the global Texture2D, and a third phase records the type with the
 * string-to-type mapper.
 */
namespace LuaGenerated.LuaUnityEngine {
    using LuaInterface;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    
    
    public class LuaTexture2D {
        
        /// <summary>
        /// Because this is a reference to the dictionary, it is the same instance as LuaStatic.objs
        /// rather than a copy; get_isnil looks up userdata addresses in it.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
        
        public LuaTexture2D() {
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_format(IntPtr L) {
            // Every instance callback opens this way: the as-cast turns both a missing object and
            // one of another type into null, and that case is reported as a Lua error with a
            // traceback.
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The enum goes to Lua as its underlying integer, the same form that ResizeEx and the
            // constructor read back as their format argument.
            LuaDLL.lua_pushinteger(L, ((int)(o.format)));
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mipmapCount(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, o.mipmapCount);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Apply(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean yields false for nil and for absent slots, so calling Apply from Lua
            // with no arguments passes false for both updateMipmaps and makeNoLongerReadable.
            bool arg0 = false;
            arg0 = LuaDLL.lua_toboolean(L, 2);
            bool arg1 = false;
            arg1 = LuaDLL.lua_toboolean(L, 3);
            o.Apply(arg0, arg1);
            // Returns 0 because Apply leaves no value on the stack for Lua.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Compress(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Slot 2 is the highQuality flag, which is false when it is omitted.
            bool arg0 = false;
            arg0 = LuaDLL.lua_toboolean(L, 2);
            o.Compress(arg0);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EncodeToJPG(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            byte[] data = o.EncodeToJPG();
            // Non-null bytes are wrapped in a ByteArray so that Lua holds them as an object; a
            // null result is still handed to AddGameObject2Lua, so the callback always reports one
            // return value.
            if (((data != null) 
                        == true)) {
                ByteArray byteArray = new ByteArray(data);
                LuaStatic.AddGameObject2Lua(L, byteArray);
            }
            else {
                LuaStatic.AddGameObject2Lua(L, ((object)(null)));
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EncodeToPNG(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            byte[] data = o.EncodeToPNG();
            // The result is wrapped and returned exactly as in EncodeToJPG.
            if (((data != null) 
                        == true)) {
                ByteArray byteArray = new ByteArray(data);
                LuaStatic.AddGameObject2Lua(L, byteArray);
            }
            else {
                LuaStatic.AddGameObject2Lua(L, ((object)(null)));
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetPixel(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int arg0 = 0;
            // lua_tointeger returns 0 for a non-number, so a missing coordinate reads column or
            // row 0.
            arg0 = LuaDLL.lua_tointeger(L, 2);
            int arg1 = 0;
            arg1 = LuaDLL.lua_tointeger(L, 3);
            Color res = o.GetPixel(arg0, arg1);
            LuaStatic.AddGameObject2Lua(L, ((object)(res)));
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetPixelBilinear(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float arg0 = 0F;
            // lua_tonumber returns a double, which is narrowed to float for the normalized UV
            // coordinates.
            arg0 = ((float)(LuaDLL.lua_tonumber(L, 2)));
            float arg1 = 0F;
            arg1 = ((float)(LuaDLL.lua_tonumber(L, 3)));
            Color res = o.GetPixelBilinear(arg0, arg1);
            LuaStatic.AddGameObject2Lua(L, ((object)(res)));
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetPixels(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int arg0 = 0;
            // Slots 2 to 6 map in order to x, y, blockWidth, blockHeight and miplevel.
            arg0 = LuaDLL.lua_tointeger(L, 2);
            int arg1 = 0;
            arg1 = LuaDLL.lua_tointeger(L, 3);
            int arg2 = 0;
            arg2 = LuaDLL.lua_tointeger(L, 4);
            int arg3 = 0;
            arg3 = LuaDLL.lua_tointeger(L, 5);
            int arg4 = 0;
            arg4 = LuaDLL.lua_tointeger(L, 6);
            Color[] res = o.GetPixels(arg0, arg1, arg2, arg3, arg4);
            int count = 0;
            // The result table is filled in place. Each colour is pushed, then its 1-based key,
            // and lua_insert swaps the two so that settable(-3) stores table[key] = colour and
            // pops both. Three colours give {[1]=c1,[2]=c2,[3]=c3}, leaving only the table on the
            // stack.
            LuaDLL.lua_newtable(L);
            for (int i = 0; (i < res.Length); i = (i + 1)) {
                // The loop relies on each AddGameObject2Lua call pushing exactly one value;
                // otherwise index -3 would no longer be the table.
                LuaStatic.AddGameObject2Lua(L, ((object)(res[i])));
                count++;
                LuaDLL.lua_pushnumber(L, count);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int LoadImage(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            byte[] arg0 = null;
            ByteArray arg0Bytes = null;
            // A userdata in slot 2 is cast to ByteArray, such as one returned by EncodeToPNG, and
            // the cast throws if it wraps another type. A Lua string, or a number since
            // lua_isstring accepts those too, is read as raw bytes. Anything else passes null to
            // LoadImage.
            if ((LuaDLL.lua_isuserdata(L, 2) == true)) {
                arg0Bytes = ((ByteArray)(Funcs.GetObj(L, 2)));
                arg0 = arg0Bytes.bytes;
            }
            else if ((LuaDLL.lua_isstring(L, 2) == true)) {
                arg0 = LuaDLL.lua_tolstring(L, 2);
            }
            else {
                arg0 = null;
            }
            bool res = o.LoadImage(arg0);
            LuaDLL.lua_pushboolean(L, res);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int LoadImageEx(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            byte[] arg0 = null;
            ByteArray arg0Bytes = null;
            // Slot 2 is converted to bytes exactly as in LoadImage. Slot 3 adds the
            // markNonReadable flag, which is false when it is omitted.
            if ((LuaDLL.lua_isuserdata(L, 2) == true)) {
                arg0Bytes = ((ByteArray)(Funcs.GetObj(L, 2)));
                arg0 = arg0Bytes.bytes;
            }
            else if ((LuaDLL.lua_isstring(L, 2) == true)) {
                arg0 = LuaDLL.lua_tolstring(L, 2);
            }
            else {
                arg0 = null;
            }
            bool arg1 = false;
            arg1 = LuaDLL.lua_toboolean(L, 3);
            bool res = o.LoadImage(arg0, arg1);
            LuaDLL.lua_pushboolean(L, res);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PackTextures(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            Texture2D[] arg0 = null;
            Texture2D arg0Boxed = null;
            List<Texture2D> arg0List = new List<Texture2D>();
            // Entries are read from index 1 up to the length that lua_objlen reports. A nil entry
            // becomes a null texture rather than being skipped, so each texture keeps its position
            // in the array.
            int arg0Length = LuaDLL.lua_objlen(L, 2);
            for (int i = 0; (i < arg0Length); i = (i + 1)) {
                arg0Boxed = null;
                LuaDLL.lua_pushinteger(L, (i + 1));
                LuaDLL.lua_gettable(L, 2);
                if ((LuaDLL.lua_isnil(L, -1) == false)) {
                    arg0Boxed = ((Texture2D)(Funcs.GetObj(L, -1)));
                }
                else {
                    arg0Boxed = null;
                }
                // Popping each fetched entry restores the stack depth, which keeps slot 2 pointing
                // at the input table on every pass.
                LuaDLL.lua_pop(L, 1);
                arg0List.Add(arg0Boxed);
            }
            arg0 = arg0List.ToArray();
            int arg1 = 0;
            // Slots 3 to 5 are padding, maximumAtlasSize and makeNoLongerReadable.
            arg1 = LuaDLL.lua_tointeger(L, 3);
            int arg2 = 0;
            arg2 = LuaDLL.lua_tointeger(L, 4);
            bool arg3 = false;
            arg3 = LuaDLL.lua_toboolean(L, 5);
            Rect[] res = o.PackTextures(arg0, arg1, arg2, arg3);
            int count = 0;
            // The rects are returned as a 1-based table, built with the same push, insert and
            // settable steps as GetPixels; WriteRectToLua supplies each value.
            LuaDLL.lua_newtable(L);
            for (int i = 0; (i < res.Length); i = (i + 1)) {
                LuaStatic.WriteRectToLua(L, res[i]);
                count++;
                LuaDLL.lua_pushnumber(L, count);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ReadPixels(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            Rect source = new Rect();
            Rect sourceRet = new Rect();
            // ReadRectFromLua decodes the source rect from slot 2. Slots 3 and 4 are the
            // destination x and y, and slot 5 is recalculateMipMaps, which is false when it is
            // omitted.
            sourceRet = LuaStatic.ReadRectFromLua(L, 2);
            source = sourceRet;
            int arg1 = 0;
            arg1 = LuaDLL.lua_tointeger(L, 3);
            int arg2 = 0;
            arg2 = LuaDLL.lua_tointeger(L, 4);
            bool arg3 = false;
            arg3 = LuaDLL.lua_toboolean(L, 5);
            o.ReadPixels(source, arg1, arg2, arg3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Resize(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int arg0 = 0;
            arg0 = LuaDLL.lua_tointeger(L, 2);
            int arg1 = 0;
            arg1 = LuaDLL.lua_tointeger(L, 3);
            // Resize's boolean result is pushed back as the single return value.
            bool res = o.Resize(arg0, arg1);
            LuaDLL.lua_pushboolean(L, res);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ResizeEx(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int arg0 = 0;
            arg0 = LuaDLL.lua_tointeger(L, 2);
            int arg1 = 0;
            arg1 = LuaDLL.lua_tointeger(L, 3);
            TextureFormat arg2 = default(TextureFormat);
            // The format arrives as the enum's integer, matching what get_format pushes. The cast
            // accepts any integer, even one that has no named format.
            arg2 = ((TextureFormat)(LuaDLL.lua_tointeger(L, 4)));
            bool arg3 = false;
            arg3 = LuaDLL.lua_toboolean(L, 5);
            bool res = o.Resize(arg0, arg1, arg2, arg3);
            LuaDLL.lua_pushboolean(L, res);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetPixel(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int arg0 = 0;
            arg0 = LuaDLL.lua_tointeger(L, 2);
            int arg1 = 0;
            arg1 = LuaDLL.lua_tointeger(L, 3);
            Color arg2 = new Color();
            // A nil or absent colour falls back to default Color, with all four channels zero. Any
            // other value is unboxed as Color, and that cast throws if the object is not one.
            if ((LuaDLL.lua_isnil(L, 4) == false)) {
                arg2 = ((Color)(Funcs.GetObj(L, 4)));
            }
            else {
                arg2 = new Color();
            }
            o.SetPixel(arg0, arg1, arg2);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetPixels(IntPtr L) {
            Texture2D o = Funcs.GetObj(L, 1) as Texture2D;
            if ((o == null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int arg0 = 0;
            arg0 = LuaDLL.lua_tointeger(L, 2);
            int arg1 = 0;
            arg1 = LuaDLL.lua_tointeger(L, 3);
            int arg2 = 0;
            arg2 = LuaDLL.lua_tointeger(L, 4);
            int arg3 = 0;
            arg3 = LuaDLL.lua_tointeger(L, 5);
            Color[] arg4 = null;
            Color arg4Boxed = new Color();
            List<Color> arg4List = new List<Color>();
            // The colour table in slot 6 is read in the same way PackTextures reads its textures.
            // Because Color is a struct and cannot be null, a nil entry becomes a zero Color
            // instead.
            int arg4Length = LuaDLL.lua_objlen(L, 6);
            for (int i = 0; (i < arg4Length); i = (i + 1)) {
                arg4Boxed = new Color();
                LuaDLL.lua_pushinteger(L, (i + 1));
                LuaDLL.lua_gettable(L, 6);
                if ((LuaDLL.lua_isnil(L, -1) == false)) {
                    arg4Boxed = ((Color)(Funcs.GetObj(L, -1)));
                }
                else {
                    arg4Boxed = new Color();
                }
                LuaDLL.lua_pop(L, 1);
                arg4List.Add(arg4Boxed);
            }
            arg4 = arg4List.ToArray();
            int arg5 = 0;
            // Slot 7 is miplevel; slots 2 to 5 are x, y, blockWidth and blockHeight, and the
            // colour table sits between them.
            arg5 = LuaDLL.lua_tointeger(L, 7);
            o.SetPixels(arg0, arg1, arg2, arg3, arg4, arg5);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Texture2D(IntPtr L) {
            int arg0 = 0;
            arg0 = LuaDLL.lua_tointeger(L, 1);
            int arg1 = 0;
            arg1 = LuaDLL.lua_tointeger(L, 2);
            TextureFormat arg2 = default(TextureFormat);
            arg2 = ((TextureFormat)(LuaDLL.lua_tointeger(L, 3)));
            bool arg3 = false;
            arg3 = LuaDLL.lua_toboolean(L, 4);
            bool arg4 = false;
            arg4 = LuaDLL.lua_toboolean(L, 5);
            Texture2D o = new Texture2D(arg0, arg1, arg2, arg3, arg4);
            LuaStatic.AddGameObject2Lua(L, o);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            // The raw userdata address is looked up in objs instead of calling GetObj, so an
            // address that was never registered reports true, and so does an entry that holds
            // null.
            IntPtr p = LuaDLL.lua_touserdata(L, 1);
            Texture2D o = null;
            object oo = null;
            if (objs.TryGetValue(p.ToInt64(), out oo)) {
                o = ((Texture2D)(oo));
                // This comparison uses UnityEngine.Object's equality, so a texture that Unity has
                // already destroyed also counts as nil.
                LuaDLL.lua_pushboolean(L, (o == null));
            }
            else {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
        
        /// <summary>
        /// Runs one initialization phase, and unknown phases do nothing. SetMtLink fetches the
        /// class table by the same type that Register stored it under, so it depends on the
        /// register phase having run first.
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
                    // Records Texture2D with the mapper. SetMtLink later asks the same mapper
                    // instance whether the short name "Texture2D" is valid.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(Texture2D));
                    break;
                default:
                    break;
            }
        }
        
        public static void Register(IntPtr L) {
            // Builds one table that maps each Lua-facing name to its callback. Property getters
            // keep their get_ prefix, and "unbind" is filled with the shared
            // LuaStatic.dummyFunction rather than a method from this class.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_format);
            LuaDLL.lua_setfield(L, -2, "get_format");
            LuaDLL.lua_pushcfunction(L, get_mipmapCount);
            LuaDLL.lua_setfield(L, -2, "get_mipmapCount");
            LuaDLL.lua_pushcfunction(L, Apply);
            LuaDLL.lua_setfield(L, -2, "Apply");
            LuaDLL.lua_pushcfunction(L, Compress);
            LuaDLL.lua_setfield(L, -2, "Compress");
            LuaDLL.lua_pushcfunction(L, EncodeToJPG);
            LuaDLL.lua_setfield(L, -2, "EncodeToJPG");
            LuaDLL.lua_pushcfunction(L, EncodeToPNG);
            LuaDLL.lua_setfield(L, -2, "EncodeToPNG");
            LuaDLL.lua_pushcfunction(L, GetPixel);
            LuaDLL.lua_setfield(L, -2, "GetPixel");
            LuaDLL.lua_pushcfunction(L, GetPixelBilinear);
            LuaDLL.lua_setfield(L, -2, "GetPixelBilinear");
            LuaDLL.lua_pushcfunction(L, GetPixels);
            LuaDLL.lua_setfield(L, -2, "GetPixels");
            LuaDLL.lua_pushcfunction(L, LoadImage);
            LuaDLL.lua_setfield(L, -2, "LoadImage");
            LuaDLL.lua_pushcfunction(L, LoadImageEx);
            LuaDLL.lua_setfield(L, -2, "LoadImageEx");
            LuaDLL.lua_pushcfunction(L, PackTextures);
            LuaDLL.lua_setfield(L, -2, "PackTextures");
            LuaDLL.lua_pushcfunction(L, ReadPixels);
            LuaDLL.lua_setfield(L, -2, "ReadPixels");
            LuaDLL.lua_pushcfunction(L, Resize);
            LuaDLL.lua_setfield(L, -2, "Resize");
            LuaDLL.lua_pushcfunction(L, ResizeEx);
            LuaDLL.lua_setfield(L, -2, "ResizeEx");
            LuaDLL.lua_pushcfunction(L, SetPixel);
            LuaDLL.lua_setfield(L, -2, "SetPixel");
            LuaDLL.lua_pushcfunction(L, SetPixels);
            LuaDLL.lua_setfield(L, -2, "SetPixels");
            LuaDLL.lua_pushcfunction(L, Texture2D);
            LuaDLL.lua_setfield(L, -2, "Texture2D");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // The table is still on the stack when RegisterClassTable receives it. The following
            // pop removes it, so Register leaves the stack depth unchanged, provided that helper
            // is itself stack-neutral.
            LuaStatic.RegisterClassTable(L, typeof(Texture2D));
            LuaDLL.lua_pop(L, 1);
        }
        
        public static void SetMtLink(IntPtr L) {
            // Let C be the class table pushed here. C gets its stored metatable if
            // GetClassMetatable finds one, and that metatable is popped when it is set.
            LuaStatic.GetClassTable(L, typeof(Texture2D));
            if ((LuaStatic.GetClassMetatable(L, typeof(Texture2D)) == true)) {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // M is a new table that gets a name and the __gc finalizer. A third table X is then
            // created, and createcstable(C, M, X) runs through pcall, with each pushvalue(-4)
            // reaching back past the function and the copies already pushed. After the call, X
            // becomes M's metatable.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Texture2D");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            // With C and M on the stack, package.loaded["UnityEngine.Texture2D"] is set to M, so
            // requiring that name yields M; pushvalue(-3) reaches M past package and loaded.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Texture2D");
            // The global Texture2D is set to M only when the mapper accepts the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Texture2D") == true) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Texture2D");
            }
            // M is pushed once more for RegisterUserdataMetatable. The pop of 5 then clears C, M,
            // package, loaded and that copy, assuming the helper leaves the stack balanced.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(Texture2D));
            LuaDLL.lua_pop(L, 5);
        }
    }
}
