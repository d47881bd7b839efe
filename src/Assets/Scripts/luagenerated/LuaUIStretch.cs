/*
 * Exposes the fields of UIStretch to Lua as static C functions named get_X and set_X. Each one
 * takes the UIStretch userdata in stack slot 1, and each setter also takes the new value in slot
 * 2. Register gathers these functions into one table and hands it to LuaStatic. SetMtLink builds
 * the Lua-side UIStretch table with its metatable and publishes it under package.loaded, and also
 * as a global when the type mapper allows it. Initialize picks one of these steps, or type-name
 * registration, according to the phase it is given.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaUIStretch
    {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_uiCamera(IntPtr L)
        {
            // Funcs.GetObj resolves slot 1, and the as-cast turns an object of the wrong type into
            // null too, so calls on any non-UIStretch receiver take the traceback-and-error path
            // below instead of throwing a C# cast exception.
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // Both branches push exactly one value, even when no camera is set, which keeps the
            // pushed count in step with the returned 1.
            if (obj.uiCamera == null) { LuaStatic.AddGameObject2Lua(L, null); } else { LuaStatic.AddGameObject2Lua(L, obj.uiCamera); } return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_uiCamera(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
                                // A nil in slot 2 clears the field, and any other value is cast
                                // straight to Camera. Setters return 0 because they push nothing
                                // back to Lua.
                                if (!LuaDLL.lua_isnil(L, 2)) { obj.uiCamera = (UnityEngine.Camera)Funcs.GetObj(L, 2); } else { obj.uiCamera = null; } return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_container(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            if (obj.container == null) { LuaStatic.AddGameObject2Lua(L, null); } else { LuaStatic.AddGameObject2Lua(L, obj.container); } return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_container(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
                                // Follows the same rule as set_uiCamera, where nil clears the
                                // field, except that the value is cast to GameObject.
                                if (!LuaDLL.lua_isnil(L, 2)) { obj.container = (UnityEngine.GameObject)Funcs.GetObj(L, 2); } else { obj.container = null; } return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_style(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // The enum crosses into Lua as its underlying integer, so scripts compare style
            // against numbers rather than names.
            LuaDLL.lua_pushinteger(L, (int)obj.style);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_style(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // The integer in slot 2 is cast back to Style. C# enum casts accept any integer, so a
            // number outside the declared members is stored as it is.
            obj.style = (UIStretch.Style)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_runOnlyOnce(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, obj.runOnlyOnce);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_runOnlyOnce(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // Lua truthiness applies here: only nil and false give false, so passing 0 or an empty
            // string sets runOnlyOnce to true.
            obj.runOnlyOnce = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_relativeSize(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // Vector2 values cross in both directions through the LuaStatic helper pair
            // WriteVector2ToLua and ReadVector2FromLua, and relativeSize, initialSize and
            // borderPadding all use the same pair.
            LuaStatic.WriteVector2ToLua(L, obj.relativeSize);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_relativeSize(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
                                UnityEngine.Vector2 arg_0;
                    arg_0 = new UnityEngine.Vector2();
            
            // The vector read from slot 2 replaces the default built just above, so only the read
            // result is ever stored in the field.
            arg_0 = (UnityEngine.Vector2)(LuaStatic.ReadVector2FromLua(L, 2));
            obj.relativeSize = arg_0;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_initialSize(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.WriteVector2ToLua(L, obj.initialSize);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_initialSize(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
                                UnityEngine.Vector2 arg_0;
                    arg_0 = new UnityEngine.Vector2();
            
            arg_0 = (UnityEngine.Vector2)(LuaStatic.ReadVector2FromLua(L, 2));
            obj.initialSize = arg_0;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_borderPadding(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.WriteVector2ToLua(L, obj.borderPadding);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_borderPadding(IntPtr L)
        {
            UIStretch obj = Funcs.GetObj(L, 1) as UIStretch;
            if (obj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
                                UnityEngine.Vector2 arg_0;
                    arg_0 = new UnityEngine.Vector2();
            
            arg_0 = (UnityEngine.Vector2)(LuaStatic.ReadVector2FromLua(L, 2));
            obj.borderPadding = arg_0;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Unlike the accessors, this skips Funcs.GetObj and looks up the raw userdata address
            // from slot 1 in objs. An address with no entry reports true, and a found entry
            // reports whether the stored object is null. Scripts can therefore test a handle this
            // way without hitting the nullobj error.
            IntPtr p = LuaDLL.lua_touserdata(L, 1); UIStretch obj = null; object o = null; if (objs.TryGetValue(p.ToInt64(), out o)) { obj = (UIStretch)o; LuaDLL.lua_pushboolean(L, obj == null); } else { LuaDLL.lua_pushboolean(L, true); } return 1;
        }

        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // Each phase value triggers exactly one step, and any other value falls to default and
            // does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    // Records UIStretch with the string-to-type mapper, which SetMtLink later asks
                    // whether "UIStretch" is a valid short name before it creates a global.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIStretch));
                    break;
                default:
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // This table receives every accessor below. Each lua_setfield at -2 pops the function
            // just pushed and stores it in the table, so the table stays on top of the stack
            // throughout.
            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushcfunction(L, get_uiCamera);
            LuaDLL.lua_setfield(L, -2, "get_uiCamera");
            LuaDLL.lua_pushcfunction(L, set_uiCamera);
            LuaDLL.lua_setfield(L, -2, "set_uiCamera");
            LuaDLL.lua_pushcfunction(L, get_container);
            LuaDLL.lua_setfield(L, -2, "get_container");
            LuaDLL.lua_pushcfunction(L, set_container);
            LuaDLL.lua_setfield(L, -2, "set_container");
            LuaDLL.lua_pushcfunction(L, get_style);
            LuaDLL.lua_setfield(L, -2, "get_style");
            LuaDLL.lua_pushcfunction(L, set_style);
            LuaDLL.lua_setfield(L, -2, "set_style");
            LuaDLL.lua_pushcfunction(L, get_runOnlyOnce);
            LuaDLL.lua_setfield(L, -2, "get_runOnlyOnce");
            LuaDLL.lua_pushcfunction(L, set_runOnlyOnce);
            LuaDLL.lua_setfield(L, -2, "set_runOnlyOnce");
            LuaDLL.lua_pushcfunction(L, get_relativeSize);
            LuaDLL.lua_setfield(L, -2, "get_relativeSize");
            LuaDLL.lua_pushcfunction(L, set_relativeSize);
            LuaDLL.lua_setfield(L, -2, "set_relativeSize");
            LuaDLL.lua_pushcfunction(L, get_initialSize);
            LuaDLL.lua_setfield(L, -2, "get_initialSize");
            LuaDLL.lua_pushcfunction(L, set_initialSize);
            LuaDLL.lua_setfield(L, -2, "set_initialSize");
            LuaDLL.lua_pushcfunction(L, get_borderPadding);
            LuaDLL.lua_setfield(L, -2, "get_borderPadding");
            LuaDLL.lua_pushcfunction(L, set_borderPadding);
            LuaDLL.lua_setfield(L, -2, "set_borderPadding");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is bound to LuaStatic.dummyFunction rather than to UIStretch-specific code.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            // RegisterClassTable receives the accessor table while it is on top of the stack, and
            // the pop that follows removes it.
            LuaStatic.RegisterClassTable(L, typeof(UIStretch));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UIStretch));
            // The class metatable is attached to the class table only when GetClassMetatable
            // reports one; otherwise the class table is left without a metatable.
            if (LuaStatic.GetClassMetatable(L, typeof(UIStretch)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }



            // This new table becomes the Lua-side UIStretch value, holding a name field and a __gc
            // handler that points to LuaStatic.GameObjectGC.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIStretch");
            LuaDLL.lua_setfield(L, -2, "name");

            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            LuaDLL.lua_newtable(L);

            // Each push shifts every index by one, so each pushvalue at -4 copies the next item
            // below the function. Stack [class, new, inner, f] becomes [class, new, inner, f,
            // class, new, inner], and the protected call then consumes f and its three arguments
            // and returns no results.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops the inner table and makes it the metatable of the new table, which leaves
            // [class, new] on the stack.
            LuaDLL.lua_setmetatable(L, -2);

            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");

            // Once package and package.loaded are pushed, -3 is the new table. Storing it in
            // package.loaded.UIStretch makes require("UIStretch") return it.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UIStretch");

            // The global UIStretch is set only when the mapper accepts the short name; otherwise
            // the table is reachable only through package.loaded.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIStretch"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIStretch");
            }

            // Pushes one more copy of the new table for RegisterUserdataMetatable to associate
            // with the UIStretch type.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIStretch));

            // Removes the five values this method left on the stack: the class table, the new
            // table, package, package.loaded and the copy pushed just above. Adding or removing a
            // push earlier in the method means changing this count.
            LuaDLL.lua_pop(L, 5);

        }


        /// <summary>
        /// objs refers to the same dictionary as LuaStatic.objs, so the entries added there are the
        /// ones get_isnil finds here.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
    }
}
