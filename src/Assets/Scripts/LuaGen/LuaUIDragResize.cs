/*
 * Lets Lua scripts read and write the target, pivot, size limits and updateAnchors of a
 * UIDragResize through static callbacks. Each callback takes the object as Lua argument 1, and
 * each setter takes the new value as argument 2. Every callback raises a Lua error with a
 * traceback when argument 1 does not resolve to a UIDragResize. Initialize runs setup in phases
 * chosen by its caller: Register gathers the callbacks into a table keyed by their get_/set_
 * names, SetMtLink builds the named type table and publishes it in package.loaded and, when
 * allowed, as a global, and the third phase records the type for name lookup.
 */
namespace LuaGenerated {
    public class LuaUIDragResize {
        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, not a copy; get_isnil looks
        /// objects up in it by the userdata address converted to long.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        public LuaUIDragResize()
        {
            return;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_target(System.IntPtr L)
        {
            // Argument 1 is the Lua-side object; the as-cast turns a value of another type into
            // null, so the check below raises a Lua error instead of a cast exception.
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                // traceback builds the error message with a stack trace and lua_error raises it,
                // which does not return here; the return 1 only gives every path a value.
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Both branches push exactly one value through AddGameObject2Lua, passing null when no
            // target is set, which matches the 1 result reported.
            if (obj.target == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.target);
            }

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_target(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // A Lua nil clears the target; any other value is resolved with GetObj and hard-cast,
            // so a value that is not a UIWidget throws InvalidCastException rather than being
            // ignored.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                obj.target = (UIWidget)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                obj.target = null;
            }

            // Setters return 0 because they leave no results on the Lua stack.
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pivot(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The enum goes to Lua as its underlying integer and set_pivot casts the integer back,
            // so reading and writing the same value round-trips unchanged.
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.pivot);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_pivot(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // lua_tointeger gives 0 for an argument that is not a number or numeric string, so
            // such an argument sets the pivot to the enum value 0; an integer outside the enum is
            // stored as-is.
            obj.pivot = (UIWidget.Pivot)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_minWidth(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushinteger(L, obj.minWidth);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_minWidth(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // A non-number argument stores 0, and the lua_Integer result is truncated by the int
            // cast; the value is stored without comparing it to maxWidth.
            obj.minWidth = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_minHeight(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushinteger(L, obj.minHeight);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_minHeight(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Converted the same way as set_minWidth, so a missing or non-numeric argument stores
            // 0.
            obj.minHeight = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_maxWidth(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushinteger(L, obj.maxWidth);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_maxWidth(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Stored as given, with no comparison against minWidth, so maxWidth can end up below
            // minWidth.
            obj.maxWidth = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_maxHeight(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushinteger(L, obj.maxHeight);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_maxHeight(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Same conversion as the other integer setters: a non-number gives 0.
            obj.maxHeight = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_updateAnchors(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushboolean(L, obj.updateAnchors);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_updateAnchors(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragResize;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // lua_toboolean treats only nil and false as false, so passing 0 turns updateAnchors
            // on; the ternary just maps the int result to bool.
            obj.updateAnchors = LuaInterface.LuaDLL.lua_toboolean(L, 2) ? true : false;
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            // Unlike the other callbacks this never raises an error: it takes the raw userdata
            // address from argument 1 and looks it up directly in objs.
            System.IntPtr userdata = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIDragResize obj = null;
            object cached = null;
            // An address with no entry counts as nil and pushes true; a found entry pushes whether
            // the stored object compares equal to null, and the cast throws if that entry is not a
            // UIDragResize.
            if (LuaInterface.LuaStatic.objs.TryGetValue(userdata.ToInt64(), out cached))
            {
                obj = (UIDragResize)cached;
                LuaInterface.LuaDLL.lua_pushboolean(L, obj == null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // Each case ends with break, and any other initializeType value does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                {
                    Register(L);
                }
                break;

                case LuaInitializeType.LUA_SET_MTLINK:
                {
                    SetMtLink(L);
                }
                break;

                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                {
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIDragResize));
                }
                break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // The new table stays on top while each lua_setfield at index -2 pops the function
            // just pushed and stores it in the table under the given name.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_target);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_target");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_target);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_target");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_pivot);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_pivot");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_pivot);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_pivot");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_minWidth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_minWidth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_minWidth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_minWidth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_minHeight);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_minHeight");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_minHeight);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_minHeight");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_maxWidth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_maxWidth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_maxWidth);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_maxWidth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_maxHeight);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_maxHeight");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_maxHeight);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_maxHeight");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_updateAnchors);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_updateAnchors");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_updateAnchors);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_updateAnchors");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is present in the table but bound to LuaStatic.dummyFunction.
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIDragResize));
            // Removes the table pushed by lua_newtable after RegisterClassTable has been given it.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // When GetClassMetatable reports true, lua_setmetatable pops the top value and makes
            // it the metatable of the value just below, the one fetched by GetClassTable.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIDragResize));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIDragResize)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            // Starts the type table M that Lua code reaches under the name UIDragResize, with a
            // name field and a __gc entry set to LuaStatic.GameObjectGC.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIDragResize");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // A second new table T follows. With class table, M, T and createcstable on the stack,
            // each pushvalue(-4) copies the next of the first three, because every push shifts the
            // indexes by one, so createcstable receives class table, M and T in that order.
            LuaInterface.LuaDLL.lua_newtable(L);
            // get global table createcstable to create c# style table.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // pcall takes three arguments and keeps no results, so T is on top again afterwards
            // and lua_setmetatable pops it onto M as M's metatable.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            // Once package and package.loaded are pushed, M sits at -3; storing it as
            // package.loaded.UIDragResize makes require of that name return M.
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIDragResize");
            // The global of the same name is set only when the mapper accepts the short name; the
            // package.loaded entry above is set either way.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIDragResize"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIDragResize");
            }

            // A further copy of M is pushed for RegisterUserdataMetatable; the pop of 5 then
            // removes the class table, M, package, package.loaded and that copy, which balances
            // only if GetClassTable pushed one value and the helper's own pushes cancel out.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIDragResize));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
