/*
 * Exposes a BMSymbol's fields and its MarkAsChanged and Validate methods to Lua as native
 * callbacks. Each callback reads the object from stack slot 1 and pushes its result back.
 * Initialize runs one phase per call. Register builds a table of the callbacks and passes it to
 * RegisterClassTable. SetMtLink starts from the class table that GetClassTable returns for the
 * same type, builds a separate named table with a __gc handler, and publishes that table. Every
 * callback raises a Lua error with a traceback when slot 1 does not hold a BMSymbol.
 */
namespace LuaGenerated {
    public class LuaBMSymbol {
        public LuaBMSymbol() {
        }

        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, so an entry added through
        /// either name is visible through both.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_sequence(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            // The as cast yields null for nil, for an unbound value and for an object of another
            // type, so all three end up in this error branch.
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushstring(L, esseObj.sequence);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_sequence(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The new value comes from slot 2. The setter returns 0 because it pushes nothing back
            // to Lua.
            esseObj.sequence = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_spriteName(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushstring(L, esseObj.spriteName);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_spriteName(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            esseObj.spriteName = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_length(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, esseObj.length);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_offsetX(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, esseObj.offsetX);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_offsetY(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, esseObj.offsetY);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_width(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, esseObj.width);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_height(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, esseObj.height);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_advance(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, esseObj.advance);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_uvRect(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The Rect is pushed by WriteRectToLua, and the returned 1 counts the value it leaves
            // for Lua.
            LuaInterface.LuaStatic.WriteRectToLua(L, esseObj.uvRect);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int MarkAsChanged(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Returns 0 because MarkAsChanged has no result to hand back to Lua.
            esseObj.MarkAsChanged();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Validate(System.IntPtr L) {
            BMSymbol esseObj = LuaInterface.Funcs.GetObj(L, 1) as BMSymbol;
            if (esseObj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UIAtlas f1;
            // A nil in slot 2 reaches Validate as a null atlas. Otherwise a hard cast is used
            // instead of the as used for slot 1, so an object of another type throws rather than
            // becoming null.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                f1 = (UIAtlas)LuaInterface.Funcs.GetObj(L, 2);
            }
            else {
                f1 = null;
            }
            bool retVal = esseObj.Validate(f1);
            LuaInterface.LuaDLL.lua_pushboolean(L, retVal);
            return 1;
        }

        /// <summary>
        /// The switch has no default, so any other LuaInitializeType value does nothing.
        /// </summary>
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
            case LuaInitializeType.LUA_REGISTER:
                Register(L);
                break;
            case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);
                break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                // This adds BMSymbol to the mapper, and SetMtLink later asks the mapper through
                // IsValidTypeShortName whether to also set a global.
                LuaStringToTypeMapper.Instance.AddClassType(typeof(BMSymbol));
                break;
            }
        }

        public static void Register(System.IntPtr L) {
            // Each pushcfunction/setfield(-2) pair stores one callback under its Lua name and pops
            // the function, so the new table stays at the top for the next pair.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_sequence);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_sequence");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_sequence);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_sequence");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_spriteName);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_spriteName");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_spriteName);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_spriteName");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_length);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_length");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_offsetX);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_offsetX");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_offsetY);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_offsetY");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_width);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_width");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_height);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_height");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_advance);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_advance");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_uvRect);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_uvRect");
            LuaInterface.LuaDLL.lua_pushcfunction(L, MarkAsChanged);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "MarkAsChanged");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Validate);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Validate");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            // unbind maps to the shared dummyFunction rather than to a BMSymbol callback.
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(BMSymbol));
            // Removes the table created by lua_newtable, leaving the stack as it was on entry,
            // provided RegisterClassTable left the table in place.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L) {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(BMSymbol));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(BMSymbol))) {
                // Runs only when GetClassMetatable reports success. It pops that metatable and
                // attaches it to the class table just below it.
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            // This new table, not the class table, is the one later stored in package.loaded and
            // the global. Its name field and __gc handler are set next.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "BMSymbol");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            // The stack holds the class table, the new table, an empty table and createcstable.
            // The index -4 moves as the stack grows, so the three pushes copy the class table,
            // then the new table, then the empty table, in that order.
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // Calls createcstable(classTable, newTable, emptyTable) with no results expected and
            // no message handler, consuming the function and its three arguments.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Makes the third table the metatable of the named table and pops it.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // With package and package.loaded pushed, the named table now sits at -3.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "BMSymbol");
            // package.loaded always receives the table, but the global BMSymbol is set only when
            // the mapper accepts the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("BMSymbol")) {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "BMSymbol");
            }
            // Pushes a fourth copy for RegisterUserdataMetatable. The final pop of 5 removes the
            // class table, the named table, package, package.loaded and that copy.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(BMSymbol));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
