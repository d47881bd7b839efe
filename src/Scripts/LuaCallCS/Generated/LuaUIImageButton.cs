/*
 * Exposes the properties of a UIImageButton component to Lua scripts as static native-callable
 * functions. Each property accessor takes the button from Lua stack slot 1 through Funcs.GetObj
 * and raises a Lua error if that value is not a UIImageButton. Otherwise it pushes the property's
 * value or assigns from slot 2. Initialize routes each setup phase to its handler. Register
 * collects the accessors, get_isnil and a no-op unbind into a table and hands it to
 * RegisterClassTable. SetMtLink takes the class table that GetClassTable returns for the same type
 * and builds a second table, carrying a name and a __gc hook, through the Lua global
 * createcstable. It then publishes that table in package.loaded and optionally as a global.
 */
namespace LuaGenerated
{
    using System;

    public class LuaUIImageButton
    {

        /// <summary>
        /// This is the same dictionary instance as LuaStatic.objs, not a copy, so entries added or
        /// removed elsewhere are visible to get_isnil.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        /// <summary>
        /// The delegates are kept in static fields so the managed objects stay reachable while
        /// native Lua holds function pointers to them. If they were collected, a later call from
        /// Lua would jump into a freed thunk.
        /// </summary>
        static LuaInterface.lua_CFunction getIsEnabledCallback;
        static LuaInterface.lua_CFunction setIsEnabledCallback;
        static LuaInterface.lua_CFunction getTargetCallback;
        static LuaInterface.lua_CFunction setTargetCallback;
        static LuaInterface.lua_CFunction getNormalSpriteCallback;
        static LuaInterface.lua_CFunction setNormalSpriteCallback;
        static LuaInterface.lua_CFunction getHoverSpriteCallback;
        static LuaInterface.lua_CFunction setHoverSpriteCallback;
        static LuaInterface.lua_CFunction getPressedSpriteCallback;
        static LuaInterface.lua_CFunction setPressedSpriteCallback;
        static LuaInterface.lua_CFunction getDisabledSpriteCallback;
        static LuaInterface.lua_CFunction setDisabledSpriteCallback;
        static LuaInterface.lua_CFunction getPixelSnapCallback;
        static LuaInterface.lua_CFunction setPixelSnapCallback;
        static LuaInterface.lua_CFunction getIsNilCallback;
        static LuaInterface.lua_CFunction unbindCallback;
        static LuaInterface.lua_CFunction gcCallback;

        public LuaUIImageButton()
        {
        }

        /// <summary>
        /// MonoPInvokeCallback marks the static method so native Lua can call it under
        /// ahead-of-time compilation.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isEnabled(System.IntPtr L)
        {
            // A `as` cast gives null both when slot 1 holds no object and when it holds some other
            // type, so the one error path covers both cases.
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                // In standard Lua, lua_error does not return. The following return only satisfies
                // the compiler's need for a value.
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Exactly one boolean is pushed, and the return value of 1 tells Lua how many results
            // to take from the stack.
            LuaInterface.LuaDLL.lua_pushboolean(L, button.isEnabled);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_isEnabled(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // lua_toboolean follows Lua truthiness: only nil and false give false. For example,
            // `button.isEnabled = 0` enables the button, because 0 is true in Lua.
            button.isEnabled = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            // Setters push nothing, so they report zero results.
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_target(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Casting to UnityEngine.Object makes the comparison use Unity's overloaded equality.
            // A sprite that has been destroyed but is not C# null therefore takes the null branch,
            // and null is passed instead of the dead wrapper.
            if ((UnityEngine.Object)button.target == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, button.target);
            }

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_target(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // A nil argument clears the target. Any other value goes through a direct cast, so an
            // object of another type throws InvalidCastException in managed code instead of
            // raising a Lua error.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                button.target = (UISprite)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                button.target = null;
            }

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_normalSprite(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushstring(L, button.normalSprite);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_normalSprite(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // lua_tostring also accepts numbers and converts them by Lua's rules, so assigning 5
            // stores the sprite name "5".
            button.normalSprite = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_hoverSprite(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushstring(L, button.hoverSprite);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_hoverSprite(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            button.hoverSprite = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pressedSprite(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushstring(L, button.pressedSprite);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_pressedSprite(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            button.pressedSprite = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_disabledSprite(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            LuaInterface.LuaDLL.lua_pushstring(L, button.disabledSprite);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_disabledSprite(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            button.disabledSprite = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pixelSnap(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // pixelSnap uses the same one-boolean push as get_isEnabled.
            LuaInterface.LuaDLL.lua_pushboolean(L, button.pixelSnap);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_pixelSnap(System.IntPtr L)
        {
            UIImageButton button = LuaInterface.Funcs.GetObj(L, 1) as UIImageButton;

            if (button == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // pixelSnap follows the same truthiness rule as set_isEnabled, so only nil and false
            // turn it off.
            button.pixelSnap = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /*** cs defs ***/

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Unlike the accessors, this reads slot 1 as a raw userdata pointer and uses the
            // pointer's numeric value as the key into objs.
            IntPtr uOjbPtr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIImageButton myOjb = null;
            Object outObj;
            // A pointer with no entry in objs reports true, so a userdata that was never
            // registered, or has been removed, counts as nil.
            if (objs.TryGetValue(uOjbPtr.ToInt64(), out outObj))
            {
                myOjb = (UIImageButton)outObj;
                // A found entry is checked with Unity equality, which makes a destroyed component
                // report true even though the dictionary still holds its wrapper.
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)(myOjb) == null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        /// <summary>
        /// Each call handles one phase. A phase value with no matching case does nothing.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER: Register(L); break;
                case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;
                // Registering the type name here is what lets SetMtLink's IsValidTypeShortName
                // check succeed, and so decides whether a global is created.
                case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(UIImageButton)); break;
            }

        }

        ///***** Register ********/
        public static void Register(System.IntPtr L)
        {
            // The new table stays at the top of the stack. Each pushcfunction puts a function
            // above it at -1, and lua_setfield(-2) stores that function under its key while
            // popping it, so each pair leaves the stack unchanged.
            LuaInterface.LuaDLL.lua_newtable(L);

            LuaInterface.LuaDLL.lua_pushcfunction(L, getIsEnabledCallback = new LuaInterface.lua_CFunction(get_isEnabled)); LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isEnabled");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setIsEnabledCallback = new LuaInterface.lua_CFunction(set_isEnabled)); LuaInterface.LuaDLL.lua_setfield(L, -2, "set_isEnabled");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getTargetCallback = new LuaInterface.lua_CFunction(get_target)); LuaInterface.LuaDLL.lua_setfield(L, -2, "get_target");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setTargetCallback = new LuaInterface.lua_CFunction(set_target)); LuaInterface.LuaDLL.lua_setfield(L, -2, "set_target");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getNormalSpriteCallback = new LuaInterface.lua_CFunction(get_normalSprite)); LuaInterface.LuaDLL.lua_setfield(L, -2, "get_normalSprite");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setNormalSpriteCallback = new LuaInterface.lua_CFunction(set_normalSprite)); LuaInterface.LuaDLL.lua_setfield(L, -2, "set_normalSprite");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getHoverSpriteCallback = new LuaInterface.lua_CFunction(get_hoverSprite)); LuaInterface.LuaDLL.lua_setfield(L, -2, "get_hoverSprite");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setHoverSpriteCallback = new LuaInterface.lua_CFunction(set_hoverSprite)); LuaInterface.LuaDLL.lua_setfield(L, -2, "set_hoverSprite");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getPressedSpriteCallback = new LuaInterface.lua_CFunction(get_pressedSprite)); LuaInterface.LuaDLL.lua_setfield(L, -2, "get_pressedSprite");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setPressedSpriteCallback = new LuaInterface.lua_CFunction(set_pressedSprite)); LuaInterface.LuaDLL.lua_setfield(L, -2, "set_pressedSprite");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getDisabledSpriteCallback = new LuaInterface.lua_CFunction(get_disabledSprite)); LuaInterface.LuaDLL.lua_setfield(L, -2, "get_disabledSprite");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setDisabledSpriteCallback = new LuaInterface.lua_CFunction(set_disabledSprite)); LuaInterface.LuaDLL.lua_setfield(L, -2, "set_disabledSprite");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getPixelSnapCallback = new LuaInterface.lua_CFunction(get_pixelSnap)); LuaInterface.LuaDLL.lua_setfield(L, -2, "get_pixelSnap");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setPixelSnapCallback = new LuaInterface.lua_CFunction(set_pixelSnap)); LuaInterface.LuaDLL.lua_setfield(L, -2, "set_pixelSnap");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getIsNilCallback = new LuaInterface.lua_CFunction(get_isnil)); LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");

            // Lua code can call unbind on this type, but it routes to LuaStatic.dummyFunction.
            LuaInterface.LuaDLL.lua_pushcfunction(L, unbindCallback = new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction)); LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

            // RegisterClassTable receives the table at the top of the stack. The following pop of
            // 1 then removes the one table this method pushed.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIImageButton));
            LuaInterface.LuaDLL.lua_pop(L, 1);

        }

        ///***** SetMtLink ********/
        public static void SetMtLink(System.IntPtr L)
        {
            // The stack trace below assumes GetClassTable pushes the class table (called C here).
            // When GetClassMetatable returns true, the metatable it pushed is popped by
            // lua_setmetatable(-2) and attached to C, leaving C on top.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIImageButton));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIImageButton)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            // all cs func can not call by lua, must be call by createcstable 
            LuaInterface.LuaDLL.lua_newtable(L);
            // These fields go on a fresh table (called M here). M's __gc entry routes collection
            // to LuaStatic.GameObjectGC.
            LuaInterface.LuaDLL.lua_pushstring(L, "UIImageButton"); LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, gcCallback = new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC)); LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");

            // The stack now holds C, M and a new empty table T, and createcstable goes on top.
            // Each of the three pushvalue(-4) calls copies the value three below the old top. In
            // order they copy C, then M, then T, so the call receives (C, M, T).
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // lua_pcall(3, 0, 0) removes the function and its three arguments and keeps no
            // results, so on success the stack returns to C, M, T.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // With T on top and M at -2, this makes T the metatable of M and pops T, leaving C and
            // M.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            // After the package and loaded tables are pushed, -3 is M, so
            // package.loaded.UIImageButton becomes M. Lua's require checks package.loaded first,
            // so require("UIImageButton") returns M without searching for a file.
            LuaInterface.LuaDLL.lua_getglobal(L, "package"); LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded"); LuaInterface.LuaDLL.lua_pushvalue(L, -3); LuaInterface.LuaDLL.lua_setfield(L, -2, "UIImageButton");
            // The stack is now C, M, package, loaded. Setting the global pushes and pops its own
            // copy of M, so the stack is unchanged afterwards.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIImageButton"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3); LuaInterface.LuaDLL.lua_setglobal(L, "UIImageButton"); // 先挂在UIImageButton上
            }
            // A further copy of M is pushed for RegisterUserdataMetatable, making five values: C,
            // M, package, loaded and M.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3); LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIImageButton));
            // Popping five removes exactly those five values, provided RegisterUserdataMetatable
            // leaves its argument on the stack. This returns the stack to its height before
            // SetMtLink.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }

    }
}
