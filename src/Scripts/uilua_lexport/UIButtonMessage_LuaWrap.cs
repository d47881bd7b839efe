/*
 * Bridges the UIButtonMessage component to Lua with getter and setter callbacks for its target
 * object, function name, trigger and includeChildren flag, plus an isnil check. Every callback
 * except the isnil check takes the component from Lua stack slot 1 and raises a Lua error through
 * traceback and lua_error when that fails. Initialize drives three setup phases. Register puts the
 * callbacks into a name-keyed table handed to RegisterClassTable. SetMtLink builds the type's
 * metatable and publishes it through package.loaded and, when the mapper accepts the name, a
 * global. The last phase records the type with LuaStringToTypeMapper.
 */
using System;
using System.Collections.Generic;
namespace LuaGenerated {
    public class LuaUIButtonMessage
    {
        /// <summary>
        /// Static delegate fields keep each callback reachable for as long as Lua holds the
        /// function pointer pushed in Register, so the garbage collector cannot reclaim it.
        /// </summary>
        static LuaInterface.lua_CFunction getTargetFunction = new LuaInterface.lua_CFunction(get_target);
        static LuaInterface.lua_CFunction setTargetFunction = new LuaInterface.lua_CFunction(set_target);
        static LuaInterface.lua_CFunction getFunctionNameFunction = new LuaInterface.lua_CFunction(get_functionName);
        static LuaInterface.lua_CFunction setFunctionNameFunction = new LuaInterface.lua_CFunction(set_functionName);
        static LuaInterface.lua_CFunction getTriggerFunction = new LuaInterface.lua_CFunction(get_trigger);
        static LuaInterface.lua_CFunction setTriggerFunction = new LuaInterface.lua_CFunction(set_trigger);
        static LuaInterface.lua_CFunction getIncludeChildrenFunction = new LuaInterface.lua_CFunction(get_includeChildren);
        static LuaInterface.lua_CFunction setIncludeChildrenFunction = new LuaInterface.lua_CFunction(set_includeChildren);
        static LuaInterface.lua_CFunction getIsNilFunction = new LuaInterface.lua_CFunction(get_isnil);
        static LuaInterface.lua_CFunction unbindFunction = new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction);
        static LuaInterface.lua_CFunction gcFunction = new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC);
        /// <summary>
        /// Shared with LuaStatic.objs; get_isnil looks userdata addresses up here.
        /// </summary>
        public readonly static Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        public LuaUIButtonMessage()
        {
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_target(IntPtr L)
        {
            // o is null whenever slot 1 does not resolve to a UIButtonMessage, including when it
            // holds another wrapped type.
            UIButtonMessage o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonMessage;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // UnityEngine.Object overloads ==, so a destroyed target takes this branch too and is
            // handed over as null rather than as the destroyed object.
            if (o.target == null)
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o.target);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_target(IntPtr L)
        {
            UIButtonMessage o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonMessage;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // nil clears the target. Any other value must cast to GameObject or the cast throws,
            // so a component or another wrapped object is rejected.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                o.target = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
                o.target = null;
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_functionName(IntPtr L)
        {
            UIButtonMessage o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonMessage;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushstring(L, o.functionName);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_functionName(IntPtr L)
        {
            UIButtonMessage o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonMessage;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tostring also accepts a number and converts it to its string form, so passing 5
            // stores "5".
            o.functionName = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_trigger(IntPtr L)
        {
            UIButtonMessage o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonMessage;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The enum goes to Lua as its underlying integer, so scripts compare against numbers,
            // not member names.
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)o.trigger);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_trigger(IntPtr L)
        {
            UIButtonMessage o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonMessage;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The integer is cast straight to Trigger. lua_tointeger gives 0 for a non-number, and
            // a value with no named member is stored as it is.
            o.trigger = (UIButtonMessage.Trigger)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_includeChildren(IntPtr L)
        {
            UIButtonMessage o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonMessage;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, o.includeChildren);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_includeChildren(IntPtr L)
        {
            UIButtonMessage o = LuaInterface.Funcs.GetObj(L, 1) as UIButtonMessage;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Only nil and false clear the flag; 0 or any other value sets it.
            o.includeChildren = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Reads the userdata address directly instead of calling GetObj, so it never raises
            // the nullobj error. An unregistered address reports true, and a registered one
            // reports whether its object is null.
            IntPtr pUserdata = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIButtonMessage o = null;
            object lobj = null;
            if (objs.TryGetValue(pUserdata.ToInt64(), out lobj))
            {
                o = (UIButtonMessage)lobj;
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
            // Each call handles one phase; an unlisted value does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIButtonMessage));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // Pairs are added as key, callback, lua_settable(-3), which stores them in the table
            // below and pops both. The table stays on top until RegisterClassTable takes it and
            // lua_pop drops the slot.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "get_target");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getTargetFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "set_target");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setTargetFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "get_functionName");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getFunctionNameFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "set_functionName");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setFunctionNameFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "get_trigger");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getTriggerFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "set_trigger");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setTriggerFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "get_includeChildren");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getIncludeChildrenFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "set_includeChildren");
            LuaInterface.LuaDLL.lua_pushcfunction(L, setIncludeChildrenFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, getIsNilFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaDLL.lua_pushstring(L, "unbind");
            LuaInterface.LuaDLL.lua_pushcfunction(L, unbindFunction);
            LuaInterface.LuaDLL.lua_settable(L, -3);

            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIButtonMessage));

            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            // If a metatable exists for the type, it is attached to the class table, which stays
            // on the stack.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIButtonMessage));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIButtonMessage)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            // M is the table scripts see for the type: it holds a name field and the shared __gc
            // handler, and the fresh table T pushed next becomes its metatable.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIButtonMessage");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, gcFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            // Each lua_pushvalue(-4) reaches past the previous copy, copying in turn the class
            // table, M and T as createcstable's three arguments.
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);

            // After the call only [class table, M, T] remain; lua_setmetatable(-2) then pops T and
            // sets it as M's metatable.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);

            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            // package.loaded["UIButtonMessage"] = M lets require return M directly.
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIButtonMessage");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIButtonMessage"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIButtonMessage");
            }

            // -3 again refers to M, under package and package.loaded. The copy is what
            // RegisterUserdataMetatable receives, and lua_pop(5) then clears the class table, M,
            // package, package.loaded and the copy.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIButtonMessage));

            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
