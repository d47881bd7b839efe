/*
 * Binds UITextList instances to Lua scripts. Each static callback takes the instance from Lua
 * stack slot 1, stops with a Lua error when that slot holds no UITextList, then reads or writes
 * one member or calls one method and returns how many values it pushed. Register gathers the
 * callbacks into a method table under the names Lua calls, plus an unbind entry. SetMtLink builds
 * a module table named UITextList, wires metatables through the Lua function createcstable, and
 * stores the table in package.loaded. It also sets it as a global when the short name is valid,
 * then registers a userdata metatable. Initialize chooses among these steps by phase.
 */
namespace LuaGenerated
{
    public class LuaUITextList
    {
        /// <summary>
        /// Refers to the dictionary that LuaStatic.objs held when this class was initialized, so
        /// get_isnil sees entries added elsewhere; keys are userdata addresses as 64-bit values.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        #region Register

        /// <summary>
        /// Getter for textLabel: one result is always pushed, either the label or null.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_textLabel(System.IntPtr L)
        {
            // The as-cast turns a value of another type into null, so a wrong receiver takes the
            // same error path as a missing one.
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                // Records a traceback with the message before raising, so the Lua error shows
                // where the bad call came from; the return after lua_error only matters if that
                // call comes back.
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (self.textLabel == null)
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            else
                LuaInterface.LuaStatic.AddGameObject2Lua(L, self.textLabel);
            // The return count tells Lua how many values this callback left on the stack.
            return 1;
        }

        /// <summary>
        /// Setter for textLabel: slot 2 is the new value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_textLabel(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // A nil in slot 2 clears the reference; any other value goes through a direct cast,
            // which throws InvalidCastException if the object is not a UILabel.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
                self.textLabel = (UILabel)LuaInterface.Funcs.GetObj(L, 2);
            else
                self.textLabel = null;
            // Zero results: a setter leaves nothing for Lua.
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_scrollBar(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (self.scrollBar == null)
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            else
                LuaInterface.LuaStatic.AddGameObject2Lua(L, self.scrollBar);
            return 1;
        }

        /// <summary>
        /// Same pattern as set_textLabel, but the cast target is UIProgressBar.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_scrollBar(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
                self.scrollBar = (UIProgressBar)LuaInterface.Funcs.GetObj(L, 2);
            else
                self.scrollBar = null;
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_style(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The enum crosses into Lua as its underlying integer, and set_style reads it back the
            // same way.
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)self.style);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_style(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The integer is cast to the enum with no range check, so a number matching no Style
            // member is stored unchanged.
            self.style = (UITextList.Style)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_paragraphHistory(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, self.paragraphHistory);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_paragraphHistory(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Under Lua's lua_tointeger rules, a non-numeric argument reads as 0; the result is
            // narrowed to int.
            self.paragraphHistory = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_scrollValue(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushnumber(L, self.scrollValue);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_scrollValue(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Lua numbers are doubles, so the value is narrowed to float; for example, 0.1 is
            // stored as the nearest float, not exactly 0.1.
            self.scrollValue = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        /// <summary>
        /// Read-only: there is no set_isValid, and Register adds no setter for it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_isValid(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, self.isValid);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Clear(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            self.Clear();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Add(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            string arg0 = default(string);
            // Slot 2 is read with lua_tostring and passed through as the text to add.
            arg0 = LuaInterface.LuaDLL.lua_tostring(L, 2);

            self.Add(arg0);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int AddEx(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            string arg0 = default(string);
            arg0 = LuaInterface.LuaDLL.lua_tostring(L, 2);
            bool arg1 = default(bool);
            // Lua truthiness applies: only nil and false give false, so a Lua 0 in slot 3 passes
            // true.
            arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);

            self.AddEx(arg0, arg1);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int Rebuild(System.IntPtr L)
        {
            UITextList self = LuaInterface.Funcs.GetObj(L, 1) as UITextList;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            self.Rebuild();
            return 0;
        }

        /// <summary>
        /// Unlike the other callbacks, this one does not use GetObj; it looks the userdata up
        /// directly in objs.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            System.IntPtr p = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UITextList obj = default(UITextList);
            object ud = default(object);
            // The userdata address is the key, so only userdata whose pointer is in objs is found.
            if (objs.TryGetValue(p.ToInt64(), out ud))
            {
                // A direct cast, so an entry holding another type throws instead of reporting nil.
                obj = (UITextList)ud;
                // Pushes true when the entry exists but its reference compares equal to null.
                LuaInterface.LuaDLL.lua_pushboolean(L, obj == null);
            }
            else
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            return 1;
        }

        #endregion

        /// <summary>
        /// Runs one setup phase for this type per call; values other than the three handled cases
        /// do nothing.
        /// </summary>
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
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
                    // Lets the type mapper resolve UITextList by name; SetMtLink later asks the
                    // same mapper whether the short name is valid.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UITextList));
                    break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // The method table stays at stack index -1; each pushed function sits above it, so -2
            // addresses the table.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_textLabel);
            // lua_setfield pops the function it stores, which puts the table back on top for the
            // next pair.
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_textLabel");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_textLabel);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_textLabel");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_scrollBar);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_scrollBar");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_scrollBar);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_scrollBar");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_style);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_style");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_style);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_style");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_paragraphHistory);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_paragraphHistory");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_paragraphHistory);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_paragraphHistory");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_scrollValue);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_scrollValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_scrollValue);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_scrollValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isValid);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isValid");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Clear);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Clear");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Add);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Add");
            LuaInterface.LuaDLL.lua_pushcfunction(L, AddEx);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "AddEx");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Rebuild);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Rebuild");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is mapped to LuaStatic.dummyFunction rather than to a callback of this class.
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            // RegisterClassTable is given the type while the method table is on top of the stack.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UITextList));
            // Pops the one value this method pushed itself, the method table.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // Fetches the class table by the same type key that Register passed to
            // RegisterClassTable.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UITextList));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UITextList)))
            {
                // Runs only when GetClassMetatable reports true; the value then on top is popped
                // and set as the metatable of the class table.
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            // Stack is now class table, new table; the new table gets a name and a __gc handler
            // and becomes the module table.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UITextList");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");

            // A second fresh table, later the module table's metatable.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue(-4) copies the slot three below the top, so three pushes copy the
            // class table, module table and fresh table in that order.
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // Calls createcstable in protected mode with those three arguments and keeps no
            // results, leaving class table, module table and fresh table.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops the fresh table and makes it the module table's metatable.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L,-1, "loaded");
            // Index -3 is now the module table, under package and loaded; setfield stores it as
            // package.loaded.UITextList and pops the copy.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UITextList");

            // The global is set only when the mapper accepts the short name; package.loaded is set
            // either way.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UITextList"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UITextList");
            }
            // Hands RegisterUserdataMetatable a copy of the module table on top of the stack.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UITextList));
            // Pops five slots: class table, module table, package, loaded and the copy. The stack
            // balances only if the helpers called above leave it as they found it.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
