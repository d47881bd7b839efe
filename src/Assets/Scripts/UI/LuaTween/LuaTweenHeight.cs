/*
 * Exposes the TweenHeight component to Lua as C functions that take a Lua state. Each instance
 * accessor reads its target from stack slot 1 with Funcs.GetObj and raises a Lua error with a
 * traceback when that value is not a TweenHeight. Getters push one result, while setters read slot
 * 2 and push nothing. Initialize dispatches on a setup phase. Register builds the function table
 * and stores it as the class table, which SetMtLink later reads back to wire up metatables and
 * publish the type, so Register must run before SetMtLink.
 */
namespace LuaGenerated {
    using System;
    using LuaInterface;

    public class LuaTweenHeight {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_cachedWidget(IntPtr L) {
            // The `as` cast gives null both when slot 1 holds no object and when it holds an
            // object of another type, so either case takes the error path.
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                // lua_error raises the Lua error; the return below only satisfies the C#
                // signature.
                LuaDLL.lua_error(L);
                return 1;
            }

            if (a.cachedWidget == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, a.cachedWidget);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_height(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The value goes to Lua as an integer, not a float.
            LuaDLL.lua_pushinteger(L, (int)a.height);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_height(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // lua_tointeger yields 0 for a value that is not a number or a numeric string, so
            // calling set_height(obj, nil) stores 0. The setter returns 0 because it pushes no
            // results.
            a.height = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_value(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, (int)a.value);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_value(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            a.value = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_from(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, (int)a.from);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_from(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            a.from = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_to(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, (int)a.to);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_to(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            a.to = (Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_updateTable(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The flag goes to Lua as a real boolean rather than a number.
            LuaDLL.lua_pushboolean(L, (bool)a.updateTable);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_updateTable(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // This follows Lua truthiness, so only nil and false clear the flag;
            // set_updateTable(obj, 0) sets it to true.
            a.updateTable = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /// <summary>
        /// Begin is static and has no self argument: slot 1 is the widget, slot 2 the duration and
        /// slot 3 the target height.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Begin(IntPtr L) {
            UIWidget a;
            // Only an explicit nil becomes a null widget.
            if (LuaDLL.lua_isnil(L, 1)) {
                a = null;
            } else {
                // This is a direct cast, so a value that is not a UIWidget throws a C# exception
                // and does not go through the traceback path.
                a = (UIWidget)Funcs.GetObj(L, 1);
            }
            float b;
            // lua_tonumber gives 0 when the argument is absent or not numeric, so a missing
            // duration becomes 0.
            b = (float)LuaDLL.lua_tonumber(L, 2);
            int c;
            c = (Int32)LuaDLL.lua_tointeger(L, 3);
            TweenHeight d = TweenHeight.Begin(a, b, c);
            if (d == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, d);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetStartToCurrentValue(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The call takes no arguments beyond self and returns no results to Lua.
            a.SetStartToCurrentValue();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetEndToCurrentValue(IntPtr L) {
            var a = Funcs.GetObj(L, 1) as TweenHeight;
            if (a == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            a.SetEndToCurrentValue();
            return 0;
        }

        /// <summary>
        /// The raw userdata address in slot 1 is the key into the shared objs map. The result is
        /// true when the address is not registered or when it maps to a null entry.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            IntPtr a = LuaDLL.lua_touserdata(L, 1);
            TweenHeight b = null;
            object c = null;
            if (objs.TryGetValue(a.ToInt64(), out c)) {
                b = (TweenHeight)c;
                LuaDLL.lua_pushboolean(L, b == null);
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Any phase other than the three listed here does nothing.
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
                LuaStringToTypeMapper.Instance.AddClassType(typeof (TweenHeight));
                break;
            }
        }

        /// <summary>
        /// Each pushed function sits at -1 with the new table at -2, so every setfield stores into
        /// that table and pops the function.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushcfunction(L, get_cachedWidget);
            LuaDLL.lua_setfield(L, -2, "get_cachedWidget");

            LuaDLL.lua_pushcfunction(L, get_height);
            LuaDLL.lua_setfield(L, -2, "get_height");
            LuaDLL.lua_pushcfunction(L, set_height);
            LuaDLL.lua_setfield(L, -2, "set_height");

            LuaDLL.lua_pushcfunction(L, get_value);
            LuaDLL.lua_setfield(L, -2, "get_value");
            LuaDLL.lua_pushcfunction(L, set_value);
            LuaDLL.lua_setfield(L, -2, "set_value");

            LuaDLL.lua_pushcfunction(L, get_from);
            LuaDLL.lua_setfield(L, -2, "get_from");
            LuaDLL.lua_pushcfunction(L, set_from);
            LuaDLL.lua_setfield(L, -2, "set_from");

            LuaDLL.lua_pushcfunction(L, get_to);
            LuaDLL.lua_setfield(L, -2, "get_to");
            LuaDLL.lua_pushcfunction(L, set_to);
            LuaDLL.lua_setfield(L, -2, "set_to");

            LuaDLL.lua_pushcfunction(L, get_updateTable);
            LuaDLL.lua_setfield(L, -2, "get_updateTable");
            LuaDLL.lua_pushcfunction(L, set_updateTable);
            LuaDLL.lua_setfield(L, -2, "set_updateTable");

            LuaDLL.lua_pushcfunction(L, Begin);
            LuaDLL.lua_setfield(L, -2, "Begin");
            LuaDLL.lua_pushcfunction(L, SetStartToCurrentValue);
            LuaDLL.lua_setfield(L, -2, "SetStartToCurrentValue");
            LuaDLL.lua_pushcfunction(L, SetEndToCurrentValue);
            LuaDLL.lua_setfield(L, -2, "SetEndToCurrentValue");

            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            // unbind is bound to a no-op.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // The final single pop pairs with lua_newtable, which means RegisterClassTable is
            // expected to leave the table on the stack.
            LuaStatic.RegisterClassTable(L, typeof (TweenHeight));
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// This field aliases LuaStatic.objs rather than holding a separate map, so lookups in
        /// get_isnil see every object registered there.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;

        public static void SetMtLink(IntPtr L) {
            // The class table that Register stored is pushed here. When a class metatable exists,
            // it is attached and popped, which leaves the class table alone on the stack.
            LuaStatic.GetClassTable(L, typeof (TweenHeight));
            if (LuaStatic.GetClassMetatable(L, typeof (TweenHeight))) {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // This table becomes the userdata metatable: it carries the type name and the __gc
            // hook.
            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushstring(L, "TweenHeight");
            LuaDLL.lua_setfield(L, -2, "name");

            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each push grows the stack, so the three pushvalue(-4) calls copy, in order, the
            // class table, the name and __gc table, and the empty table.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // pcall consumes the function and its three arguments and keeps no results.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // After the pcall, -2 is the name and __gc table, and the table passed third becomes
            // its metatable.
            LuaDLL.lua_setmetatable(L, -2);

            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Below package and loaded, -3 is the name and __gc table, so that table, not the
            // class table, becomes package.loaded.TweenHeight and possibly the global.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "TweenHeight");
            // The global is set only when the type mapper accepts the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenHeight")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "TweenHeight");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof (TweenHeight));

            // The five slots popped are the class table, the name and __gc table, package, loaded,
            // and the copy passed to RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
