/*
 * Exposes UIButtonColor instances to Lua through static callbacks that each take the target object
 * from stack slot 1, read or write one member or forward one call, and return how many values they
 * pushed. Initialize is driven once per phase: Register builds a table of these callbacks and
 * hands it to RegisterClassTable, and SetMtLink later fetches that class table, gives it a
 * metatable, and publishes a separate module table in package.loaded and possibly as a global. The
 * LUA_ADD_TYPE_NAME phase adds the type to LuaStringToTypeMapper, and SetMtLink asks that same
 * mapper whether the short name may become a global. get_isnil alone skips GetObj and looks the
 * userdata pointer up in the shared objs dictionary.
 */
namespace LuaGenerated {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    
    public class LuaUIButtonColor {
        
        /// <summary>
        /// Holds the dictionary that LuaStatic.objs referred to when this class was initialized,
        /// keyed by a userdata pointer converted to long; only get_isnil reads it here.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_state(System.IntPtr L) {
            // GetObj followed by "as" yields null both when slot 1 resolves to no object and when
            // it resolves to something other than a UIButtonColor, so either case takes the error
            // branch below.
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null) {
                // The message goes to traceback first, and lua_error then raises the Lua error;
                // the return after it exists only because every C# path must return a value.
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The enum is pushed as its underlying integer, so Lua sees a number rather than a
            // name and must compare against the enum's numeric values.
            LuaInterface.LuaDLL.lua_pushinteger(L, ((int)(obj.state)));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_state(System.IntPtr L) {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // In standard Lua, lua_tointeger returns 0 when slot 2 is not convertible to a number,
            // so a missing or non-numeric argument sets state to the enum value 0. The method
            // returns 0 because it pushes nothing.
            obj.state = ((UIButtonColor.State)(LuaInterface.LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_defaultColor(System.IntPtr L) {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Color is a struct, so it is boxed on the way into AddGameObject2Lua, and Lua
            // receives that boxed value rather than a live view of the field.
            LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.defaultColor);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_defaultColor(System.IntPtr L) {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Nil is checked first because casting a null object to the Color struct would throw;
            // nil therefore resets the color to default(Color), with all four components at 0.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                // The unboxing cast throws InvalidCastException if slot 2 maps to anything other
                // than a boxed Color.
                obj.defaultColor = ((UnityEngine.Color)(LuaInterface.Funcs.GetObj(L, 2)));
            }
            else {
                obj.defaultColor = default(UnityEngine.Color);
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isEnabled(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The C# bool becomes a Lua boolean, not the number 0 or 1.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.isEnabled);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_isEnabled(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness: only nil and false give false, so passing the
            // number 0 enables the button, and an omitted argument disables it.
            obj.isEnabled = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_tweenTarget(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The cast to UnityEngine.Object makes the comparison use Unity's overloaded equality,
            // so a destroyed GameObject counts as null and Lua receives nil-equivalent output
            // instead of a wrapper around a dead object.
            if ((UnityEngine.Object)(obj.tweenTarget) == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.tweenTarget);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_tweenTarget(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                // The cast throws InvalidCastException if slot 2 maps to something that is not a
                // GameObject; a Lua nil takes the else branch and clears the target.
                obj.tweenTarget = ((UnityEngine.GameObject)(LuaInterface.Funcs.GetObj(L, 2)));
            }
            else
            {
                obj.tweenTarget = null;
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_hover(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Boxes the hover color the same way get_defaultColor boxes its field.
            LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.hover);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_hover(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                // Same rule as set_defaultColor: the value must unbox to Color, and nil resets it
                // to all zeros.
                obj.hover = ((UnityEngine.Color)(LuaInterface.Funcs.GetObj(L, 2)));
            }
            else
            {
                obj.hover = default(UnityEngine.Color);
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pressed(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Boxes the pressed color for Lua.
            LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.pressed);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_pressed(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                // The value must unbox to Color; nil resets it to default(Color).
                obj.pressed = ((UnityEngine.Color)(LuaInterface.Funcs.GetObj(L, 2)));
            }
            else
            {
                obj.pressed = default(UnityEngine.Color);
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_disabledColor(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Boxes the disabled color for Lua.
            LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.disabledColor);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_disabledColor(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                // The value must unbox to Color; nil resets it to default(Color).
                obj.disabledColor = ((UnityEngine.Color)(LuaInterface.Funcs.GetObj(L, 2)));
            }
            else
            {
                obj.disabledColor = default(UnityEngine.Color);
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_duration(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The float widens to a Lua number without loss.
            LuaInterface.LuaDLL.lua_pushnumber(L, obj.duration);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_duration(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tonumber gives 0 for a non-numeric slot 2, and the narrowing cast to float
            // rounds, so 0.1 from Lua is stored as the nearest float, about 0.100000001.
            obj.duration = ((float)LuaInterface.LuaDLL.lua_tonumber(L, 2));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ResetDefaultColor(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Forwards with no arguments and pushes no result, hence the return of 0.
            obj.ResetDefaultColor();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int CacheDefaultColor(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Forwards with no arguments and pushes no result.
            obj.CacheDefaultColor();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetState(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Both arguments are read positionally, with the state in slot 2 and the flag in slot
            // 3; calling SetState(2) from Lua leaves slot 3 empty, so lua_toboolean gives false.
            UIButtonColor.State arg0 = default(UIButtonColor.State);
            arg0 = ((UIButtonColor.State)(LuaInterface.LuaDLL.lua_tointeger(L, 2)));
            bool arg1 = default(bool);
            arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
            obj.SetState(arg0, arg1);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int UpdateColor(System.IntPtr L)
        {
            UIButtonColor obj = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColor;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            bool arg0 = default(bool);
            // Slot 2 is read by Lua truthiness, so an omitted argument passes false and the number
            // 0 passes true.
            arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            obj.UpdateColor(arg0);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            // For a value that is not userdata, lua_touserdata returns a zero pointer, and that
            // zero key is then looked up like any other key.
            System.IntPtr ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIButtonColor o = null;
            object obj = null;
            // A pointer missing from objs reports true, meaning Lua should treat the handle as
            // nil.
            if (objs.TryGetValue(ptr.ToInt64(), out obj))
            {
                // The direct cast throws if the stored object is not a UIButtonColor; otherwise
                // the pushed flag is the result of comparing it with null.
                o = ((UIButtonColor)(obj));
                LuaInterface.LuaDLL.lua_pushboolean(L, o == null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // Each call performs exactly one phase; any other LuaInitializeType value falls
            // through and does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIButtonColor));
                    break;
            }

        }
        
        public static void Register(System.IntPtr L) {
            // Every pushcfunction puts a callback at index -1 with the new table at -2, and the
            // following lua_setfield pops the callback into that table, so the table stays on top
            // for the next pair.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_state);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_state");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_state);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_state");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_defaultColor);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_defaultColor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_defaultColor);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_defaultColor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isEnabled);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isEnabled");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_isEnabled);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_isEnabled");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_tweenTarget);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_tweenTarget");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_tweenTarget);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_tweenTarget");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_hover);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_hover");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_hover);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_hover");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_pressed);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_pressed");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_pressed);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_pressed");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_disabledColor);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_disabledColor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_disabledColor);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_disabledColor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_duration);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_duration");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_duration);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_duration");
            LuaInterface.LuaDLL.lua_pushcfunction(L, ResetDefaultColor);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ResetDefaultColor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, CacheDefaultColor);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "CacheDefaultColor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, SetState);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetState");
            LuaInterface.LuaDLL.lua_pushcfunction(L, UpdateColor);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UpdateColor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // The "unbind" key is filled with LuaStatic.dummyFunction rather than a member of this
            // class.
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            // The table must still be on top here, because RegisterClassTable is given the state
            // with the finished table at the top of the stack.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIButtonColor));
            // Pops the table pushed by lua_newtable at the start.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }
        
        public static void SetMtLink(System.IntPtr L) {
            // GetClassTable pushes the class table from Register; the conditional lua_setmetatable
            // at -2 only works because that table sits just under the metatable that
            // GetClassMetatable pushes on success.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIButtonColor));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIButtonColor))) {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            // The stack is now class table C, then this new module table M, which gets a name
            // field and a __gc handler.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIButtonColor");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // Pushes a third table T, then the global function createcstable; the three
            // pushvalue(-4) calls each reach three slots down, copying C, then M, then T, so the
            // call receives (C, M, T) in that order.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // Three arguments and zero results: pcall removes the function and its arguments,
            // leaving C, M, T.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Sets T as the metatable of M and pops T, leaving C and M.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // With package and package.loaded now pushed, index -3 is M, so M is stored as
            // package.loaded.UIButtonColor; require then returns M without searching for a file.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIButtonColor");
            // The global is set only when the type mapper accepts the short name; otherwise M is
            // reachable only through package.loaded.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIButtonColor")) {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIButtonColor");
            }
            // Before RegisterUserdataMetatable the stack holds five values from this method: C, M,
            // package, package.loaded and this copy of M at the top.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIButtonColor));
            // Pops five slots, the same count listed before RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
