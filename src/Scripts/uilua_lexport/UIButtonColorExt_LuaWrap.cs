/*
 * Bridges the UIButtonColorExt component to Lua. Each static callback takes the component from Lua
 * stack slot 1 and then does one of two things: it reads or writes one field (three colors, a list
 * of tween target objects, a duration), or it forwards a press or hover event. It returns how many
 * results it left on the stack. Initialize runs in phases: Register builds a name-to-callback
 * table and hands it to RegisterClassTable; SetMtLink fetches the class table, builds the type's
 * metatable and publishes it under the type name; and the type-name phase records the type with
 * LuaStringToTypeMapper. Apart from the delegate fields, the only state kept here is the objs
 * dictionary that get_isnil reads.
 */
using System;
using System.Collections.Generic;
namespace LuaGenerated {
    public class LuaUIButtonColorExt
    {
        /// <summary>
        /// Each callback is held in a static delegate field so the delegate stays reachable while
        /// Lua holds the native function pointer made from it in Register. A delegate created
        /// inline there could be garbage-collected and leave Lua calling into freed code.
        /// </summary>
        static LuaInterface.lua_CFunction getDefaultColorFunction = new LuaInterface.lua_CFunction(get_defaultColor);
        static LuaInterface.lua_CFunction setDefaultColorFunction = new LuaInterface.lua_CFunction(set_defaultColor);
        static LuaInterface.lua_CFunction getTweenTargetsFunction = new LuaInterface.lua_CFunction(get_tweenTargets);
        static LuaInterface.lua_CFunction setTweenTargetsFunction = new LuaInterface.lua_CFunction(set_tweenTargets);
        static LuaInterface.lua_CFunction getHoverFunction = new LuaInterface.lua_CFunction(get_hover);
        static LuaInterface.lua_CFunction setHoverFunction = new LuaInterface.lua_CFunction(set_hover);
        static LuaInterface.lua_CFunction getPressedFunction = new LuaInterface.lua_CFunction(get_pressed);
        static LuaInterface.lua_CFunction setPressedFunction = new LuaInterface.lua_CFunction(set_pressed);
        static LuaInterface.lua_CFunction getDurationFunction = new LuaInterface.lua_CFunction(get_duration);
        static LuaInterface.lua_CFunction setDurationFunction = new LuaInterface.lua_CFunction(set_duration);
        static LuaInterface.lua_CFunction onPressFunction = new LuaInterface.lua_CFunction(OnPress);
        static LuaInterface.lua_CFunction onHoverFunction = new LuaInterface.lua_CFunction(OnHover);
        static LuaInterface.lua_CFunction getIsNilFunction = new LuaInterface.lua_CFunction(get_isnil);
        /// <summary>
        /// unbind and the __gc entry set in SetMtLink use shared LuaStatic handlers rather than
        /// callbacks from this class.
        /// </summary>
        static LuaInterface.lua_CFunction unbindFunction = new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction);
        static LuaInterface.lua_CFunction gcFunction = new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC);
        /// <summary>
        /// Same dictionary instance as LuaStatic.objs, keyed by userdata address; get_isnil reads
        /// it directly instead of going through GetObj.
        /// </summary>
        public readonly static Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        public LuaUIButtonColorExt()
        {
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_defaultColor(IntPtr L)
        {
            // Every callback here shares this pattern. If slot 1 does not yield a
            // UIButtonColorExt, the message goes to traceback and lua_error raises a Lua error.
            // Otherwise the field is pushed and 1 is returned, so Lua takes exactly one result.
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.AddGameObject2Lua(L, o.defaultColor);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_defaultColor(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // A nil second argument resets the color to default(Color), all four components 0.
            // Anything else must unbox as a Color or the cast throws. Setters return 0 because
            // they push nothing.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                o.defaultColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
                o.defaultColor = default(UnityEngine.Color);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_tweenTargets(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            int ncount = 0;
            // Builds a Lua array from the list. The new table sits on top, and each iteration
            // pushes a value and its index, swaps them and stores table[index] = value.
            LuaInterface.LuaDLL.lua_newtable(L);
            List<UnityEngine.GameObject> ret = o.tweenTargets;
            for (int i = 0; i < ret.Count; i++)
            {
                // UnityEngine.Object overloads ==, so a destroyed GameObject also takes the null
                // branch. The counter still advances, keeping Lua index i+1 aligned with list slot
                // i.
                if (ret[i] == null)
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
                else
                {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, ret[i]);
                }
                ncount++;
                // Stack trace for one entry: [table, value]; pushing ncount gives [table, value,
                // n]; lua_insert(-2) gives [table, n, value]; lua_settable(-3) sets table[n] =
                // value and pops both. That leaves the table on top for the next entry and as the
                // single result. With two targets the result is {[1]=first, [2]=second}.
                LuaInterface.LuaDLL.lua_pushnumber(L, ncount);
                LuaInterface.LuaDLL.lua_insert(L, -2);
                LuaInterface.LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_tweenTargets(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The field is replaced with a fresh list before reading, so the previous list object
            // is not modified, and an empty Lua table leaves an empty list.
            o.tweenTargets = new List<UnityEngine.GameObject>();
            // lua_objlen gives the sequence length of the table in slot 2; keys 1 through count
            // are then read in order.
            int count = LuaInterface.LuaDLL.lua_objlen(L, 2);
            for (int i = 0; i < count; i++)
            {
                UnityEngine.GameObject ret = null;
                // lua_gettable pops the pushed key and pushes t[i+1] in its place, so the element
                // sits at -1. A nil entry becomes a null list slot, keeping positions aligned.
                LuaInterface.LuaDLL.lua_pushinteger(L, i + 1);
                LuaInterface.LuaDLL.lua_gettable(L, 2);
                if (!LuaInterface.LuaDLL.lua_isnil(L, -1))
                {
                    ret =
                        (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, -1);
                }
                else
                    ret = null;
                // Popping the element restores the stack to its state before the iteration, so
                // slot 2 stays put and the stack does not grow with the list length.
                LuaInterface.LuaDLL.lua_pop(L, 1);
                o.tweenTargets.Add(ret);
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_hover(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.AddGameObject2Lua(L, o.hover);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_hover(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                o.hover = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
                o.hover = default(UnityEngine.Color);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pressed(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.AddGameObject2Lua(L, o.pressed);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_pressed(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                o.pressed = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
                o.pressed = default(UnityEngine.Color);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_duration(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The float duration is widened to a Lua number.
            LuaInterface.LuaDLL.lua_pushnumber(L, o.duration);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_duration(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tonumber yields 0 for a value that is neither a number nor a numeric string, so
            // a missing argument sets duration to 0. The double is narrowed to float.
            o.duration = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int OnPress(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            bool isPressed = false;
            // lua_toboolean is false only for nil and false. Omitting the argument sends
            // OnPress(false), while any other value, including 0, sends true.
            isPressed = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            o.OnPress(isPressed);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int OnHover(IntPtr L)
        {
            UIButtonColorExt o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonColorExt;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            bool isOver = false;
            // Same truthiness rule as OnPress: only nil and false give OnHover(false).
            isOver = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            o.OnHover(isOver);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Does not go through GetObj. The userdata address in slot 1 is looked up in objs, and
            // true is pushed when the address is not registered.
            IntPtr pUserdata = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIButtonColorExt o = null;
            object lobj = null;
            if (objs.TryGetValue(pUserdata.ToInt64(), out lobj))
            {
                o = (UIButtonColorExt)lobj;
                // A registered address reports nil only if the stored object compares equal to
                // null.
                LuaInterface.LuaDLL.lua_pushboolean(L, (o == null));
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // Handles one phase per call; values other than the three listed do nothing. Register
            // stores the method table through RegisterClassTable, and SetMtLink reads a class
            // table for the same type back through GetClassTable.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIButtonColorExt));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // Each entry below is: push key, push callback, lua_settable(-3). The table is third
            // from the top, so the pair is stored in it and popped, leaving the table on top for
            // the next entry.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "get_defaultColor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getDefaultColorFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "set_defaultColor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setDefaultColorFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "get_tweenTargets");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getTweenTargetsFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "set_tweenTargets");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setTweenTargetsFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "get_hover");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getHoverFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "set_hover");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setHoverFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "get_pressed");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getPressedFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "set_pressed");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setPressedFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "get_duration");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getDurationFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "set_duration");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setDurationFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "OnPress");
            LuaInterface.LuaDLL.lua_pushcfunction(L, onPressFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "OnHover");
            LuaInterface.LuaDLL.lua_pushcfunction(L, onHoverFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getIsNilFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "unbind");
            LuaInterface.LuaDLL.lua_pushcfunction(L, unbindFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIButtonColorExt));

            // Balances the lua_newtable at the start of Register.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            // When a metatable for the type is found, lua_setmetatable(-2) pops it and attaches it
            // to the class table just below.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIButtonColorExt));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIButtonColorExt)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            // Starts the table published for the type (call it M); it carries the type name and
            // the shared __gc handler.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIButtonColorExt");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, gcFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            // With [class table, M, T, createcstable] on the stack, each lua_pushvalue(-4) copies
            // the slot four down. After every push that is the next of class table, M and T, and
            // the three copies become the arguments.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);

            // Calls createcstable(class table, M, T) with no results, popping the function and its
            // arguments and leaving [class table, M, T].
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops T and makes it M's metatable, leaving M above the class table.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);

            // Storing M in package.loaded under the type name makes require of that name return M
            // without searching for a module.
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIButtonColorExt");
            // The global of the same name is set only when the mapper accepts the short name;
            // otherwise no global is set here.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIButtonColorExt"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIButtonColorExt");
            }

            // With [class table, M, package, loaded] on the stack, -3 is M again; a copy is pushed
            // for RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIButtonColorExt));

            // Removes the five slots counted from the class table: the class table, M, package,
            // package.loaded and the copy of M.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
