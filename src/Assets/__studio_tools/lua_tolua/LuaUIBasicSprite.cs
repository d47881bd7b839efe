/*
 * Exposes the properties of UIBasicSprite to Lua as a set of C functions named get_x and set_x.
 * Initialize runs one of three phases, chosen by the caller. Register fills a fresh table with the
 * accessors and passes it to LuaStatic.RegisterClassTable. SetMtLink builds a named table with a
 * __gc entry, gives it a metatable, and publishes it under "UIBasicSprite" in package.loaded and,
 * if the type mapper allows, as a global. Each accessor finds its sprite from Lua argument 1 on
 * every call, and get_isnil looks up the shared objs map directly.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    /// <summary>
    /// Has only static members and keeps no per-sprite state; the sprite is found again from the
    /// Lua stack on every call.
    /// </summary>
    public class LuaUIBasicSprite
    {
        /// <summary>
        /// The same dictionary instance as LuaStatic.objs, not a copy, because Dictionary is a
        /// reference type. Entries are keyed by a userdata address widened to long, and get_isnil
        /// reads it with that key.
        /// </summary>
        public readonly static Dictionary<long, object> objs = LuaStatic.objs;

        /// <summary>
        /// Runs one setup phase per call. Any initializeType without a case here does nothing.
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
                    // The type is added to the same mapper that SetMtLink later asks, through
                    // IsValidTypeShortName, before it sets the global.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIBasicSprite));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // The new table stays at index -1 through the whole method. Each lua_setfield(L, -2,
            // name) pops the function just pushed and stores it in this table, so the stack depth
            // goes back to one table after every pair of calls.
            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushcfunction(L, get_type);
            LuaDLL.lua_setfield(L, -2, "get_type");
            LuaDLL.lua_pushcfunction(L, set_type);
            LuaDLL.lua_setfield(L, -2, "set_type");
            LuaDLL.lua_pushcfunction(L, get_flip);
            LuaDLL.lua_setfield(L, -2, "get_flip");
            LuaDLL.lua_pushcfunction(L, set_flip);
            LuaDLL.lua_setfield(L, -2, "set_flip");
            LuaDLL.lua_pushcfunction(L, get_fillDirection);
            LuaDLL.lua_setfield(L, -2, "get_fillDirection");
            LuaDLL.lua_pushcfunction(L, set_fillDirection);
            LuaDLL.lua_setfield(L, -2, "set_fillDirection");
            LuaDLL.lua_pushcfunction(L, get_fillAmount);
            LuaDLL.lua_setfield(L, -2, "get_fillAmount");
            LuaDLL.lua_pushcfunction(L, set_fillAmount);
            LuaDLL.lua_setfield(L, -2, "set_fillAmount");
            // minWidth, minHeight, hasBorder, premultipliedAlpha and pixelSize get only a getter
            // here, so Lua has no set_ entry for them.
            LuaDLL.lua_pushcfunction(L, get_minWidth);
            LuaDLL.lua_setfield(L, -2, "get_minWidth");
            LuaDLL.lua_pushcfunction(L, get_minHeight);
            LuaDLL.lua_setfield(L, -2, "get_minHeight");
            LuaDLL.lua_pushcfunction(L, get_invert);
            LuaDLL.lua_setfield(L, -2, "get_invert");
            LuaDLL.lua_pushcfunction(L, set_invert);
            LuaDLL.lua_setfield(L, -2, "set_invert");
            LuaDLL.lua_pushcfunction(L, get_hasBorder);
            LuaDLL.lua_setfield(L, -2, "get_hasBorder");
            LuaDLL.lua_pushcfunction(L, get_premultipliedAlpha);
            LuaDLL.lua_setfield(L, -2, "get_premultipliedAlpha");
            LuaDLL.lua_pushcfunction(L, get_pixelSize);
            LuaDLL.lua_setfield(L, -2, "get_pixelSize");
            LuaDLL.lua_pushcfunction(L, get_centerType);
            LuaDLL.lua_setfield(L, -2, "get_centerType");
            LuaDLL.lua_pushcfunction(L, set_centerType);
            LuaDLL.lua_setfield(L, -2, "set_centerType");
            LuaDLL.lua_pushcfunction(L, get_leftType);
            LuaDLL.lua_setfield(L, -2, "get_leftType");
            LuaDLL.lua_pushcfunction(L, set_leftType);
            LuaDLL.lua_setfield(L, -2, "set_leftType");
            LuaDLL.lua_pushcfunction(L, get_rightType);
            LuaDLL.lua_setfield(L, -2, "get_rightType");
            LuaDLL.lua_pushcfunction(L, set_rightType);
            LuaDLL.lua_setfield(L, -2, "set_rightType");
            LuaDLL.lua_pushcfunction(L, get_bottomType);
            LuaDLL.lua_setfield(L, -2, "get_bottomType");
            LuaDLL.lua_pushcfunction(L, set_bottomType);
            LuaDLL.lua_setfield(L, -2, "set_bottomType");
            LuaDLL.lua_pushcfunction(L, get_topType);
            LuaDLL.lua_setfield(L, -2, "get_topType");
            LuaDLL.lua_pushcfunction(L, set_topType);
            LuaDLL.lua_setfield(L, -2, "set_topType");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // "unbind" is bound to LuaStatic.dummyFunction, not to a method of this class.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            // Called while the accessor table is still on top of the stack.
            LuaStatic.RegisterClassTable(L, typeof(UIBasicSprite));

            // Removes the table pushed by the lua_newtable at the start of Register.
            LuaDLL.lua_pop(L, 1);
        }


        public static void SetMtLink(IntPtr L)
        {
            // Stack trace, with T as the value this call leaves on top: [T]. If GetClassMetatable
            // returns true, the value it pushes becomes T's metatable and is popped, so T is on
            // top again either way.
            LuaStatic.GetClassTable(L, typeof(UIBasicSprite));
            if (LuaStatic.GetClassMetatable(L, typeof(UIBasicSprite)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // [T, M]: M is the table that gets the "name" field and the __gc field.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIBasicSprite");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            // Pushes N, then createcstable, then copies of T, M and N. Each pushvalue(-4) reaches
            // back past the copy just pushed, so the arguments arrive in the order T, M, N.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // Three arguments and zero results: the function and its arguments are removed,
            // leaving [T, M, N].
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // N becomes M's metatable and is popped: [T, M].
            LuaDLL.lua_setmetatable(L, -2);

            // [T, M, package, loaded]. Index -3 is now M, so M and not T is stored under
            // package.loaded["UIBasicSprite"].
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UIBasicSprite");
            // The global UIBasicSprite is set only when the mapper accepts the short name.
            // package.loaded is written in both cases.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIBasicSprite"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIBasicSprite");
            }
            // Pushes M again, so RegisterUserdataMetatable is called with [T, M, package, loaded,
            // M] on the stack.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIBasicSprite));
            // The five slots are T, M, package, loaded and the last copy of M. Adding or removing
            // a push above means changing this count.
            LuaDLL.lua_pop(L, 5);
        }

        /// <summary>
        /// MonoPInvokeCallback marks the method for use as a native lua_CFunction callback. Every
        /// accessor returns the number of values it pushed: getters push 1 and setters push 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_type(IntPtr L)
        {
            // The `as` cast yields null when argument 1 maps to no object or to an object of
            // another type. Both cases then take the same "nullobj call" error path.
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                // lua_error raises a Lua error and does not return normally, so the return below
                // it only satisfies C#'s rule that every path returns a value.
                LuaDLL.lua_error(L);
                return 1;
            }
            // Lua receives the enum's underlying integer, not its name. For example, a member
            // whose value is 2 reads back as the number 2.
            LuaDLL.lua_pushinteger(L, (int)o.type);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_type(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The integer is cast to the enum without a range check, so a value with no named
            // member is still stored. A non-numeric argument makes lua_tointeger return 0, which
            // becomes the member with value 0.
            o.type = (global::UIBasicSprite.Type)LuaDLL.lua_tointeger(L, 2);
            return 0;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_flip(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, (int)o.flip);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_flip(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            o.flip = (global::UIBasicSprite.Flip)LuaDLL.lua_tointeger(L, 2);
            return 0;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_fillDirection(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, (int)o.fillDirection);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_fillDirection(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            o.fillDirection = (global::UIBasicSprite.FillDirection)LuaDLL.lua_tointeger(L, 2);
            return 0;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_fillAmount(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The float is widened to a Lua number (double), so Lua sees the float's exact value,
            // such as 0.100000001490116 for a stored 0.1f.
            LuaDLL.lua_pushnumber(L, o.fillAmount);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_fillAmount(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The double from Lua is narrowed to float. For example, 0.3 is stored as the nearest
            // float, about 0.300000012.
            o.fillAmount = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_minWidth(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // minWidth is pushed as an integer and has no setter in this table.
            LuaDLL.lua_pushinteger(L, o.minWidth);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_minHeight(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, o.minHeight);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_invert(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Pushed as a real Lua boolean, so Lua code can test it directly.
            LuaDLL.lua_pushboolean(L, o.invert);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_invert(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Uses Lua truthiness: only nil and false give false. A Lua number 0 or an empty
            // string sets invert to true, and a missing argument reads as nil, so it sets false.
            o.invert = LuaDLL.lua_toboolean(L, 2);
            return 0;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_hasBorder(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.hasBorder);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_premultipliedAlpha(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.premultipliedAlpha);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_pixelSize(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // pixelSize is pushed as a number. It has no setter here.
            LuaDLL.lua_pushnumber(L, o.pixelSize);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_centerType(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, (int)o.centerType);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_centerType(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // centerType, leftType, rightType, bottomType and topType all share the AdvancedType
            // enum and the same unchecked integer cast.
            o.centerType = (global::UIBasicSprite.AdvancedType)LuaDLL.lua_tointeger(L, 2);
            return 0;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_leftType(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, (int)o.leftType);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_leftType(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            o.leftType = (global::UIBasicSprite.AdvancedType)LuaDLL.lua_tointeger(L, 2);
            return 0;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_rightType(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, (int)o.rightType);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_rightType(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            o.rightType = (global::UIBasicSprite.AdvancedType)LuaDLL.lua_tointeger(L, 2);
            return 0;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_bottomType(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, (int)o.bottomType);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_bottomType(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            o.bottomType = (global::UIBasicSprite.AdvancedType)LuaDLL.lua_tointeger(L, 2);
            return 0;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_topType(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, (int)o.topType);
            return 1;

        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_topType(IntPtr L)
        {
            UIBasicSprite o = Funcs.GetObj(L, 1) as UIBasicSprite;
            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            o.topType = (global::UIBasicSprite.AdvancedType)LuaDLL.lua_tointeger(L, 2);
            return 0;

        }


        /// <summary>
        /// Unlike the other accessors, this does not use Funcs.GetObj and never raises the nullobj
        /// error, so Lua can call it on any value to check whether a sprite is still there.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // The userdata address is the key into objs. A non-userdata argument gives a zero
            // pointer, which is looked up like any other key.
            IntPtr p = LuaDLL.lua_touserdata(L, 1);
            UIBasicSprite o = null;
            object a;

            // There are three outcomes: no entry gives true, an entry that compares equal to null
            // gives true, and any other entry gives false.
            if (objs.TryGetValue(p.ToInt64(), out a))
            {
                // This is a direct cast, not `as`, so an entry holding a non-null object of
                // another type throws here instead of returning a result.
                o = (UIBasicSprite)a;
                LuaDLL.lua_pushboolean(L, o == null);
            }
            else
            {
                // A key that is missing from objs is reported as nil (true).
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
    }
}
