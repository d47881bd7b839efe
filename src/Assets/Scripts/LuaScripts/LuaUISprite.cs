/*
 * Exposes UISprite members to Lua as C callbacks. Each getter reads the sprite passed as the first
 * Lua argument and pushes one result. Each setter reads the new value from the second argument and
 * pushes nothing, and the method wrappers forward to the sprite. Initialize runs one setup phase
 * per call: Register builds a table of these callbacks and hands it to RegisterClassTable.
 * SetMtLink then fetches the class table for UISprite, builds a module table named UISprite with a
 * __gc hook, links the two through createcstable, and publishes the module in package.loaded and,
 * when allowed, as a global. get_isnil checks the shared objs map directly, so it reports a stale
 * handle without raising a Lua error.
 */
namespace LuaGenerated
{
    using System;
    using System.Collections.Generic;
    using LuaInterface;
    using UnityEngine;

    public class LuaUISprite
    {
        /// <summary>
        /// This is the same dictionary instance as LuaStatic.objs, keyed by the address of a Lua
        /// userdata block; get_isnil reads it to map a userdata handle back to its C# object.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        /// <summary>
        /// Resolves the receiver at Lua stack index 1, which a colon call such as
        /// sprite:MakePixelPerfect() puts there. When the object is missing or is not a UISprite,
        /// the as-cast gives null; a traceback is produced and lua_error raises a Lua error. Every
        /// callback below except get_isnil shares this failure path for a bad self argument.
        /// </summary>
        private static UISprite GetSprite(IntPtr L)
        {
            UISprite sprite = Funcs.GetObj(L, 1) as UISprite;
            if (sprite == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
            }
            return sprite;
        }

        /// <summary>
        /// Getter convention: push exactly one value and return 1, the number of results Lua
        /// receives. A null material is passed to AddGameObject2Lua as null, which leaves the
        /// conversion of null to that helper.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_material(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            Material material = sprite.material;
            LuaStatic.AddGameObject2Lua(L, material == null ? null : material);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_atlas(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            UIAtlas atlas = sprite.atlas;
            LuaStatic.AddGameObject2Lua(L, atlas == null ? null : atlas);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_atlas(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // The value sits at index 2, after the sprite. Lua nil clears the atlas; any other
            // value goes through a direct cast, so a non-UIAtlas object throws
            // InvalidCastException. Setters push nothing and return 0.
            sprite.atlas = LuaDLL.lua_isnil(L, 2) ? null : (UIAtlas)Funcs.GetObj(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_spriteName(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushstring(L, sprite.spriteName);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_spriteName(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // lua_tostring also accepts Lua numbers and converts them to strings, so
            // sprite.spriteName = 5 sets the name "5".
            sprite.spriteName = LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isValid(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushboolean(L, sprite.isValid);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_fillCenter(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushboolean(L, sprite.fillCenter);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_fillCenter(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // lua_toboolean follows Lua truthiness: only nil and false give false, so passing 0 or
            // an empty string turns fillCenter on.
            sprite.fillCenter = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_applyGradient(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushboolean(L, sprite.applyGradient);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_applyGradient(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            sprite.applyGradient = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_gradientTop(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaStatic.AddGameObject2Lua(L, sprite.gradientTop);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_gradientTop(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // Nil resets the colour to default(Color), which has all four channels at 0
            // (transparent black). Any other value must be a boxed Color, because the unboxing
            // cast throws for every other type.
            sprite.gradientTop = LuaDLL.lua_isnil(L, 2) ? default(Color) : (Color)Funcs.GetObj(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_gradientBottom(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaStatic.AddGameObject2Lua(L, sprite.gradientBottom);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_gradientBottom(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // Same nil and cast rules as set_gradientTop.
            sprite.gradientBottom = LuaDLL.lua_isnil(L, 2) ? default(Color) : (Color)Funcs.GetObj(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_border(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // border is a Vector4, so it goes through WriteVector4ToLua rather than
            // AddGameObject2Lua, the helper the Color getters use.
            LuaStatic.WriteVector4ToLua(L, sprite.border);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_pixelSize(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // The float pixelSize widens to a Lua double without loss.
            LuaDLL.lua_pushnumber(L, sprite.pixelSize);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_minWidth(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // Pushed with lua_pushinteger, so scripts receive a whole number.
            LuaDLL.lua_pushinteger(L, sprite.minWidth);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_minHeight(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushinteger(L, sprite.minHeight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_drawingDimensions(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaStatic.WriteVector4ToLua(L, sprite.drawingDimensions);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_premultipliedAlpha(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushboolean(L, sprite.premultipliedAlpha);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isCustomUV(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushboolean(L, sprite.isCustomUV);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_isCustomUV(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            sprite.isCustomUV = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_customUScale(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushnumber(L, sprite.customUScale);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_customUScale(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // lua_tonumber yields 0 for a value that is neither a number nor a numeric string, so
            // a bad argument sets the scale to 0. The double is then narrowed to float; for
            // example, 0.1 becomes the nearest float, 0.100000001.
            sprite.customUScale = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_customVScale(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushnumber(L, sprite.customVScale);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_customVScale(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            sprite.customVScale = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_customUOffset(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushnumber(L, sprite.customUOffset);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_customUOffset(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // Offsets use the same conversion as the scale setters, including 0 for a non-numeric
            // argument.
            sprite.customUOffset = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_customVOffset(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            LuaDLL.lua_pushnumber(L, sprite.customVOffset);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_customVOffset(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            sprite.customVOffset = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetAtlasSprite(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // The result, which may be null, is handed to AddGameObject2Lua unchanged.
            UISpriteData data = sprite.GetAtlasSprite();
            LuaStatic.AddGameObject2Lua(L, data == null ? null : data);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int MakePixelPerfect(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }
            // The call yields no Lua results, so the method returns 0 after it.
            sprite.MakePixelPerfect();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int OnFill(IntPtr L)
        {
            UISprite sprite = GetSprite(L);
            if (sprite == null)
            {
                return 1;
            }

            // Copies three Lua arrays into fresh BetterLists: positions from argument 2, UVs from
            // 3 and colours from 4. It then hands them to UISprite.OnFill. The lists are local, so
            // nothing OnFill adds to them is written back to Lua.
            BetterList<Vector3> verts = new BetterList<Vector3>();
            // lua_objlen gives the array length of the table, so the loop runs i from 0 to n-1 and
            // requests Lua keys 1 to n. For a table of 4 positions, the keys are 1, 2, 3 and 4.
            int vertCount = LuaDLL.lua_objlen(L, 2);
            for (int i = 0; i < vertCount; i++)
            {
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);
                Vector3 vert = LuaStatic.ReadVector3FromLua(L, -1);
                // Each pushed element is popped right after conversion. This keeps the stack at
                // one extra slot per iteration, so long arrays do not grow it.
                LuaDLL.lua_pop(L, 1);
                verts.Add(vert);
            }

            // The three counts are read independently and never compared, so lists of different
            // lengths are passed on as they are.
            BetterList<Vector2> uvs = new BetterList<Vector2>();
            int uvCount = LuaDLL.lua_objlen(L, 3);
            for (int i = 0; i < uvCount; i++)
            {
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 3);
                Vector2 uv = (Vector2)LuaStatic.ReadVector2FromLua(L, -1);
                LuaDLL.lua_pop(L, 1);
                uvs.Add(uv);
            }

            BetterList<Color> cols = new BetterList<Color>();
            int colCount = LuaDLL.lua_objlen(L, 4);
            for (int i = 0; i < colCount; i++)
            {
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 4);
                // A nil entry becomes transparent black, matching the gradient setters; any other
                // entry must be a boxed Color or the cast throws.
                Color col = LuaDLL.lua_isnil(L, -1) ? default(Color) : (Color)Funcs.GetObj(L, -1);
                LuaDLL.lua_pop(L, 1);
                cols.Add(col);
            }

            sprite.OnFill(verts, uvs, cols);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Unlike the other callbacks, this one does not call GetSprite, so an unknown handle
            // yields true instead of a Lua error. The lookup key is the userdata's address widened
            // to 64 bits, which matches the long keys of objs.
            IntPtr userdata = LuaDLL.lua_touserdata(L, 1);
            object obj;
            if (objs.TryGetValue(userdata.ToInt64(), out obj))
            {
                // The cast throws if the entry holds an object of another type; a null entry
                // pushes true.
                UISprite sprite = (UISprite)obj;
                LuaDLL.lua_pushboolean(L, sprite == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        /// <summary>
        /// Handles one phase per call, and any phase not listed here does nothing. The
        /// LUA_ADD_TYPE_NAME phase records UISprite with the string-to-type mapper. SetMtLink
        /// queries that same mapper through IsValidTypeShortName before it creates the global.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UISprite));
                    break;
            }
        }

        /// <summary>
        /// Expects the target table on top of the stack. The function is pushed above the table,
        /// then lua_setfield at -2 stores it under name and pops it. This leaves the table on top
        /// again for the next call.
        /// </summary>
        private static void AddFunction(IntPtr L, string name, lua_CFunction function)
        {
            LuaDLL.lua_pushcfunction(L, function);
            LuaDLL.lua_setfield(L, -2, name);
        }

        public static void Register(IntPtr L)
        {
            // This is the method table that every following AddFunction call fills. Property
            // accessors are keyed with get_ and set_ prefixes, and read-only properties such as
            // border get only a getter.
            LuaDLL.lua_newtable(L);
            AddFunction(L, "get_material", get_material);
            AddFunction(L, "get_atlas", get_atlas);
            AddFunction(L, "set_atlas", set_atlas);
            AddFunction(L, "get_spriteName", get_spriteName);
            AddFunction(L, "set_spriteName", set_spriteName);
            AddFunction(L, "get_isValid", get_isValid);
            AddFunction(L, "get_fillCenter", get_fillCenter);
            AddFunction(L, "set_fillCenter", set_fillCenter);
            AddFunction(L, "get_applyGradient", get_applyGradient);
            AddFunction(L, "set_applyGradient", set_applyGradient);
            AddFunction(L, "get_gradientTop", get_gradientTop);
            AddFunction(L, "set_gradientTop", set_gradientTop);
            AddFunction(L, "get_gradientBottom", get_gradientBottom);
            AddFunction(L, "set_gradientBottom", set_gradientBottom);
            AddFunction(L, "get_border", get_border);
            AddFunction(L, "get_pixelSize", get_pixelSize);
            AddFunction(L, "get_minWidth", get_minWidth);
            AddFunction(L, "get_minHeight", get_minHeight);
            AddFunction(L, "get_drawingDimensions", get_drawingDimensions);
            AddFunction(L, "get_premultipliedAlpha", get_premultipliedAlpha);
            AddFunction(L, "get_isCustomUV", get_isCustomUV);
            AddFunction(L, "set_isCustomUV", set_isCustomUV);
            AddFunction(L, "get_customUScale", get_customUScale);
            AddFunction(L, "set_customUScale", set_customUScale);
            AddFunction(L, "get_customVScale", get_customVScale);
            AddFunction(L, "set_customVScale", set_customVScale);
            AddFunction(L, "get_customUOffset", get_customUOffset);
            AddFunction(L, "set_customUOffset", set_customUOffset);
            AddFunction(L, "get_customVOffset", get_customVOffset);
            AddFunction(L, "set_customVOffset", set_customVOffset);
            AddFunction(L, "GetAtlasSprite", GetAtlasSprite);
            AddFunction(L, "MakePixelPerfect", MakePixelPerfect);
            AddFunction(L, "OnFill", OnFill);
            AddFunction(L, "get_isnil", get_isnil);
            // unbind is bound to LuaStatic.dummyFunction rather than to a UISprite-specific
            // callback.
            AddFunction(L, "unbind", LuaStatic.dummyFunction);
            LuaStatic.RegisterClassTable(L, typeof(UISprite));
            // Pops the method table pushed by lua_newtable after it has been handed to
            // RegisterClassTable.
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            // In the stack traces below, C is the class table pushed here. When GetClassMetatable
            // returns true, lua_setmetatable pops the metatable it left on the stack and attaches
            // it to C.
            LuaStatic.GetClassTable(L, typeof(UISprite));
            if (LuaStatic.GetClassMetatable(L, typeof(UISprite)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // M is the module table. It gets a name field and a __gc entry that points at
            // LuaStatic.GameObjectGC, leaving the stack as [C, M].
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UISprite");
            LuaDLL.lua_setfield(L, -2, "name");
            AddFunction(L, "__gc", LuaStatic.GameObjectGC);

            // T becomes the metatable for M. After createcstable is fetched, each pushvalue(-4)
            // copies the slot four below the current top, which is C, then M, then T, so the call
            // is createcstable(C, M, T). lua_pcall consumes the function and its three arguments
            // and asks for no results. lua_setmetatable(-2) then pops T and makes it M's
            // metatable, leaving [C, M].
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);

            // The stack becomes [C, M, package, package.loaded], where index -3 is M. Setting
            // package.loaded.UISprite to M means require("UISprite") returns M. The global
            // UISprite is set to the same M only when the mapper accepts the short name.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UISprite");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UISprite"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UISprite");
            }

            // Another copy of M is pushed for RegisterUserdataMetatable. The final pop of five
            // counts C, M, package, package.loaded and this copy.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UISprite));
            LuaDLL.lua_pop(L, 5);
        }
    }
}
