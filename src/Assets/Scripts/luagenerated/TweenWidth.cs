/*
 * Exposes the TweenWidth component to Lua in the same shape as LuaTweenVolume: field getters and
 * setters, a static Begin and two calls that snapshot the current value. Every instance callback
 * takes the component from stack slot 1, raises a Lua error with a traceback when it is missing or
 * destroyed, and returns how many values it pushed. Begin instead reads a widget, a duration and
 * an integer width. Initialize runs three setup phases: Register fills a function table, SetMtLink
 * links the metatables and publishes the type, and the last phase records the class with
 * LuaStringToTypeMapper.
 */
namespace LuaGenerated {
    using System;

    /// <summary>
    /// Resizes an attached widget over time.
    /// </summary>
    public class LuaTweenWidth {
        /// <summary>
        /// Alias of LuaStatic.objs, used only by get_isnil to map userdata addresses back to
        /// components.
        /// </summary>
        public readonly static System.Collections.Generic.Dictionary<long, object> objs=LuaInterface.LuaStatic.objs;
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_cachedWidget(IntPtr L)
        {
            // Passing anything but a TweenWidth in slot 1 also lands in the null branch because of
            // the as-cast.
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            // Destroyed components compare equal to null through Unity's overloaded operator, so a
            // script holding a stale reference gets a Lua error here instead of touching a dead
            // object.
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // An unset widget is pushed as null, which keeps exactly one result on the stack
            // either way.
            if ((UnityEngine.Object)obj.cachedWidget == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.cachedWidget);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_width(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The width is converted with an explicit int cast before being pushed as a Lua
            // integer.
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.width);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_width(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tointeger gives 0 for non-numeric input, so set_width with nil stores 0. The
            // result is cast to int before assignment.
            obj.width = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_value(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Here value is pushed as an integer, unlike LuaTweenVolume, where value is a Lua
            // number.
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.value);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_value(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Assigned without the cast used in set_width. A non-numeric argument still becomes 0.
            obj.value = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_from(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The from and to accessors copy integers in both directions without any range check.
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.from);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_from(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // A missing or non-numeric slot 2 stores 0 in from.
            obj.from = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_to(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Same receiver check and single integer result as get_from.
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.to);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_to(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Mirrors set_from: a non-numeric slot 2 stores 0 in to.
            obj.to = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_updateTable(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // updateTable is pushed as a Lua boolean, one result.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.updateTable);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_updateTable(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness: only nil, false or a missing argument give
            // false, so passing 0 sets updateTable to true.
            obj.updateTable = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        //@@@lua static

        /// <summary>
        /// Start the tweening operation.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Begin(IntPtr L)
        {
            UIWidget widget = null;
            // A nil first argument gives a null widget. Any other value is cast directly to
            // UIWidget and throws InvalidCastException if it is some other type.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                widget = (UIWidget)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                widget = null;
            }
            float duration = 0f;
            // Duration is read as a Lua number and width as an integer, and missing arguments
            // become 0. For example, Begin(w, 0.5) calls TweenWidth.Begin(w, 0.5, 0).
            duration = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            int width = 0;
            width = (int)LuaInterface.LuaDLL.lua_tointeger(L, 3);
            TweenWidth comp = TweenWidth.Begin(widget, duration, width);
            // The result of TweenWidth.Begin, null included, is returned as the one Lua value.
            if (comp == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, comp);
            }return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetStartToCurrentValue(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Delegates to the component and pushes nothing, so 0 results.
            obj.SetStartToCurrentValue();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetEndToCurrentValue(IntPtr L)
        {
            TweenWidth obj = LuaInterface.Funcs.GetObj(L, 1) as TweenWidth;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Same receiver check as SetStartToCurrentValue. The component call is the only
            // effect.
            obj.SetEndToCurrentValue();
            return 0;
        }

        //@@@lua static

    //@@@lua
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int get_isnil(IntPtr L)
    {
// Uses the userdata address as the objs key instead of calling GetObj, so an unknown or destroyed
// object yields true rather than an error. The result is false only for a live TweenWidth.
IntPtr p = LuaInterface.LuaDLL.lua_touserdata(L, 1);
        TweenWidth obj = null;
        object t=null;
        if (objs.TryGetValue(p.ToInt64(), out t))
        {
            // The direct cast throws if the entry stored under this address is not a TweenWidth.
            obj = (TweenWidth)t;
            LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)obj == (UnityEngine.Object)null);
        }else
        {
        LuaInterface.LuaDLL.lua_pushboolean(L, true);
        }
        return 1;
    }

    /// <summary>
    /// Called once per phase. Each case handles one of three LuaInitializeType values, and any
    /// other value leaves the Lua state untouched.
    /// </summary>
    public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
                    switch (initializeType)
        {
            case LuaInitializeType.LUA_REGISTER:
            {
                Register(L);
                break;
            }
            case LuaInitializeType.LUA_SET_MTLINK:
            {
                SetMtLink(L);
                break;
            }
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
            {
                LuaStringToTypeMapper.Instance.AddClassType(typeof(TweenWidth));
                break;
            }
        }
        }


        public static void Register(IntPtr L)
        {
        // The callbacks are stored by name in this table. With the table at -2 under each freshly
        // pushed function, setfield(-2) consumes the function and leaves the table on top.
        LuaInterface.LuaDLL.lua_newtable(L);

        //@@@register_eventfuncs
                        LuaInterface.LuaDLL.lua_pushcfunction(L, get_cachedWidget);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "get_cachedWidget");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, get_width);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "get_width");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, set_width);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "set_width");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, get_value);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "get_value");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, set_value);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "set_value");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, get_from);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "get_from");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, set_from);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "set_from");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, get_to);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "get_to");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, set_to);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "set_to");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, get_updateTable);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "get_updateTable");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, set_updateTable);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "set_updateTable");


        //@@@register_funcs
                        LuaInterface.LuaDLL.lua_pushcfunction(L, Begin);
                        // Begin sits in the same table as the instance callbacks. It differs only
                        // in reading a widget from slot 1 rather than a TweenWidth receiver.
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "Begin");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, SetStartToCurrentValue);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "SetStartToCurrentValue");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, SetEndToCurrentValue);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "SetEndToCurrentValue");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "get_isnil");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
                        // unbind is mapped to the shared LuaStatic.dummyFunction.
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "unbind");

       // pop(1) afterwards drops the table pushed at the start of Register.
       LuaInterface.LuaStatic.RegisterClassTable(L,typeof(TweenWidth));
                LuaInterface.LuaDLL.lua_pop(L, 1);

        }

        public static void SetMtLink(IntPtr L)
        {
        // The type passed here must match the one given to RegisterClassTable in Register, or the
        // class table filled there is not the one found. If a metatable is returned,
        // setmetatable(-2) attaches it to the class table.
        LuaInterface.LuaStatic.GetClassTable(L, typeof(TweenWidth));
        if (LuaInterface.LuaStatic.GetClassMetatable(L,typeof(TweenWidth)))
        {
        LuaInterface.LuaDLL.lua_setmetatable(L, (-2));
        }            LuaInterface.LuaDLL.lua_newtable(L);
// name is set to TweenWidth and __gc to GameObjectGC on the new table M, which is later handed to
// RegisterUserdataMetatable.
LuaInterface.LuaDLL.lua_pushstring(L, "TweenWidth");
LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
        LuaInterface.LuaDLL.lua_pushcfunction(L,LuaInterface.LuaStatic.GameObjectGC);
        LuaInterface.LuaDLL.lua_setfield(L,(-2),"__gc");
        LuaInterface.LuaDLL.lua_newtable(L);
        // createcstable is read from the Lua globals. Each pushvalue(-4) picks the next of class
        // table, M and the fresh table P, because every push shifts them one slot deeper. pcall
        // with 3 arguments and 0 results removes the function and the copies, and setmetatable(-2)
        // makes P the metatable of M.
        LuaInterface.LuaDLL.lua_getglobal(L,"createcstable");
        LuaInterface.LuaDLL.lua_pushvalue(L, -4);
        LuaInterface.LuaDLL.lua_pushvalue(L, -4);
        LuaInterface.LuaDLL.lua_pushvalue(L, -4);
        LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
        LuaInterface.LuaDLL.lua_setmetatable(L, -2);

        LuaInterface.LuaDLL.lua_getglobal(L, "package");
        // With package and loaded now above M, pushvalue(-3) reaches M, and setfield stores it as
        // loaded.TweenWidth.
        LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
        LuaInterface.LuaDLL.lua_pushvalue(L, -3);
        LuaInterface.LuaDLL.lua_setfield(L,-2, "TweenWidth");
        // The global TweenWidth is assigned only when the mapper accepts the short name. The
        // package.loaded entry is set either way.
        if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenWidth"))
        {
        LuaInterface.LuaDLL.lua_pushvalue(L, -3);
        LuaInterface.LuaDLL.lua_setglobal(L,"TweenWidth");
        }LuaInterface.LuaDLL.lua_pushvalue(L,-3);
        // The preceding pushvalue(-3) again reaches M, past package and loaded. pop(5) then clears
        // what this method built up.
        LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(TweenWidth));
        LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
