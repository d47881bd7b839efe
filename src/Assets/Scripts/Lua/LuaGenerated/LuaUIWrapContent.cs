/*
 * Exposes a UIWrapContent component to Lua through C callbacks. Each callback takes its target
 * from Lua stack slot 1 via Funcs.GetObj and raises a Lua error when that target is missing or
 * destroyed; otherwise it reads or writes one property or calls one method. Initialize runs in
 * phases chosen by the caller. Register builds a table of these callbacks for the class, and
 * SetMtLink later wires metatables and publishes a module table under the name UIWrapContent.
 * get_isnil answers by looking in the shared objs dictionary and does not raise on a missing
 * object.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaUIWrapContent
    {
        private static lua_CFunction getItemSizeFunction;
        private static lua_CFunction setItemSizeFunction;
        private static lua_CFunction getCullContentFunction;
        private static lua_CFunction setCullContentFunction;
        private static lua_CFunction getMinIndexFunction;
        private static lua_CFunction setMinIndexFunction;
        private static lua_CFunction getMaxIndexFunction;
        private static lua_CFunction setMaxIndexFunction;
        private static lua_CFunction getHideInactiveFunction;
        private static lua_CFunction setHideInactiveFunction;
        private static lua_CFunction sortBasedOnScrollMovementFunction;
        private static lua_CFunction sortAlphabeticallyFunction;
        private static lua_CFunction wrapContentFunction;
        private static lua_CFunction getIsNilFunction;
        private static lua_CFunction unbindFunction;
        private static lua_CFunction gcFunction;
        /// <summary>
        /// Holds the same dictionary instance as LuaStatic.objs, so entries added there are visible
        /// here; get_isnil looks entries up by userdata address.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        #region getter / setter
        /// <summary>
        /// The int returned is the count of values left for Lua, so getters return 1. The cast to
        /// UnityEngine.Object makes the null test use Unity's overloaded equality, so both a failed
        /// `as` cast and a destroyed component take the error path.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_itemSize(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                // In standard Lua, lua_error does not return, so the return after it is there only
                // to give the method a result.
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, gen_to_be_invoked.itemSize);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_itemSize(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Under standard Lua conversion, a missing or non-numeric argument converts to 0, so
            // itemSize becomes 0 instead of an error being raised. For example, Lua passing the
            // string "abc" sets itemSize to 0.
            gen_to_be_invoked.itemSize = LuaDLL.lua_tointeger(L, 2);
            // Setters push nothing and report zero results.
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_cullContent(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, gen_to_be_invoked.cullContent);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_cullContent(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean treats only nil and false as false, so passing the number 0 from Lua
            // sets cullContent to true.
            gen_to_be_invoked.cullContent = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_minIndex(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, gen_to_be_invoked.minIndex);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_minIndex(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The same conversion applies here: a nil argument sets minIndex to 0.
            gen_to_be_invoked.minIndex = LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_maxIndex(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, gen_to_be_invoked.maxIndex);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_maxIndex(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Writes maxIndex on its own, with nothing in this method checking it against
            // minIndex.
            gen_to_be_invoked.maxIndex = LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_hideInactive(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, gen_to_be_invoked.hideInactive);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_hideInactive(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // As with cullContent, any value other than nil or false turns hideInactive on.
            gen_to_be_invoked.hideInactive = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SortBasedOnScrollMovement(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Method wrappers pass no Lua arguments through and return no values, so Lua gets back
            // nothing.
            gen_to_be_invoked.SortBasedOnScrollMovement();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SortAlphabetically(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            gen_to_be_invoked.SortAlphabetically();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int WrapContent(IntPtr L)
        {
            UIWrapContent gen_to_be_invoked = Funcs.GetObj(L, 1) as UIWrapContent;
            if ((UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            gen_to_be_invoked.WrapContent();
            return 0;
        }
        #endregion

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Reads the raw userdata address rather than calling Funcs.GetObj, so an unknown or
            // destroyed object gives a boolean result instead of a Lua error.
            IntPtr userData = LuaDLL.lua_touserdata(L, 1);
            UIWrapContent gen_to_be_invoked = null;
			object obj;
            if (objs.TryGetValue(userData.ToInt64(), out obj))
            {
                gen_to_be_invoked = (UIWrapContent)obj;
                // A registered but destroyed component compares equal to null under Unity's
                // equality, so the result is true.
                LuaDLL.lua_pushboolean(L, (UnityEngine.Object)gen_to_be_invoked == (UnityEngine.Object)null);
            }
            else
            {
                // An address with no entry in objs is treated as nil; for example, a userdata
                // whose object was never registered yields true.
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        #region static class generation
        /// <summary>
        /// Register passes its table to LuaStatic.RegisterClassTable, and SetMtLink reads a class
        /// table back through LuaStatic.GetClassTable for the same type. Running LUA_REGISTER
        /// before LUA_SET_MTLINK keeps the two linked. Enum values not listed fall through and do
        /// nothing.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    LuaUIWrapContent.Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    LuaUIWrapContent.SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIWrapContent));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // The new table sits on top of the stack. Each lua_setfield(L, -2, name) stores the
            // function just pushed under that name and pops it, so the table stays on top for the
            // next pair.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.get_itemSize));
            LuaDLL.lua_setfield(L, -2, "get_itemSize");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.set_itemSize));
            LuaDLL.lua_setfield(L, -2, "set_itemSize");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.get_cullContent));
            LuaDLL.lua_setfield(L, -2, "get_cullContent");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.set_cullContent));
            LuaDLL.lua_setfield(L, -2, "set_cullContent");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.get_minIndex));
            LuaDLL.lua_setfield(L, -2, "get_minIndex");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.set_minIndex));
            LuaDLL.lua_setfield(L, -2, "set_minIndex");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.get_maxIndex));
            LuaDLL.lua_setfield(L, -2, "get_maxIndex");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.set_maxIndex));
            LuaDLL.lua_setfield(L, -2, "set_maxIndex");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.get_hideInactive));
            LuaDLL.lua_setfield(L, -2, "get_hideInactive");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.set_hideInactive));
            LuaDLL.lua_setfield(L, -2, "set_hideInactive");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.SortBasedOnScrollMovement));
            LuaDLL.lua_setfield(L, -2, "SortBasedOnScrollMovement");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.SortAlphabetically));
            LuaDLL.lua_setfield(L, -2, "SortAlphabetically");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.WrapContent));
            LuaDLL.lua_setfield(L, -2, "WrapContent");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaUIWrapContent.get_isnil));
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is mapped to LuaStatic.dummyFunction rather than a wrapper of its own.
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.dummyFunction));
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(UIWrapContent));
            // The pop of one value matches the lua_newtable above, provided RegisterClassTable
            // leaves the stack depth as it found it.
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            // Stack after this call: [class]. When GetClassMetatable reports true, the value it
            // pushed becomes the class table's metatable, and lua_setmetatable pops it.
            LuaStatic.GetClassTable(L, typeof(UIWrapContent));
            if (LuaStatic.GetClassMetatable(L, typeof(UIWrapContent)))
                LuaDLL.lua_setmetatable(L, -2);
            // Pushes the module table, giving [class, module], and gives it a name field and a
            // __gc handler of LuaStatic.GameObjectGC.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIWrapContent");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.GameObjectGC));
            LuaDLL.lua_setfield(L, -2, "__gc");
            // Pushes a third table, giving [class, module, meta], and then the createcstable
            // function on top of it.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue(-4) copies the value four slots down. Three copies push class, module
            // and meta in that order as the arguments to createcstable, which the pcall then
            // consumes with no results kept.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // With the stack back to [class, module, meta], this makes meta the metatable of
            // module and pops it, leaving [class, module].
            LuaDLL.lua_setmetatable(L, -2);
            // Builds [class, module, package, loaded], so index -3 now refers to the module table.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // Stores the module table in package.loaded.UIWrapContent, so a Lua require of that
            // name returns it.
            LuaDLL.lua_setfield(L, -2, "UIWrapContent");
            // The global is set only when the type mapper accepts the short name. The
            // package.loaded entry above is made either way.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIWrapContent"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIWrapContent");
            }
            // Pushes the module table once more for RegisterUserdataMetatable to work on. Its
            // stack depth here is five values: class, module, package, loaded and this copy.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIWrapContent));
            // Popping five values clears exactly what this method pushed, provided
            // RegisterUserdataMetatable leaves the stack depth unchanged.
            LuaDLL.lua_pop(L, 5);
        }
        #endregion
    }
}
