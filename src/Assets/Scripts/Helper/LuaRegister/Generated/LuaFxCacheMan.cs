/*
 * Exposes FxCacheMan to Lua as a table of C callbacks that read arguments from the Lua stack, call
 * the matching instance or static member, push any result and return how many values they pushed.
 * Instance callbacks expect the FxCacheMan userdata at stack index 1 and raise a Lua error when it
 * does not resolve; static callbacks read their arguments from index 1 onward. Initialize runs in
 * phases. LUA_REGISTER builds the function table and registers it as the class table.
 * LUA_SET_MTLINK fetches that class table through GetClassTable, links metatables, publishes a
 * proxy table in package.loaded and registers the userdata metatable.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaFxCacheMan
    {
        /// <summary>
        /// Takes no stack arguments and hands exactly one value to AddGameObject2Lua on either
        /// branch, null when the singleton is unset, matching the return count of 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_Instance(IntPtr L)
        {
            if (FxCacheMan.Instance == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, FxCacheMan.Instance);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_RenderHide(IntPtr L)
        {
            // The `as` cast gives null when index 1 holds anything other than an FxCacheMan, which
            // includes a call written with a dot instead of a colon, so no object reaches the
            // member access below.
            FxCacheMan obj = Funcs.GetObj(L, 1) as FxCacheMan;
            if (obj == null)
            {
                // Records a traceback tagged "nullobj call" and then raises a Lua error instead of
                // touching a null object.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushboolean(L, obj.RenderHide);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_RenderHide(IntPtr L)
        {
            FxCacheMan obj = Funcs.GetObj(L, 1) as FxCacheMan;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Uses Lua truthiness, so nil, false or a missing second argument store false and any
            // other value stores true.
            obj.RenderHide = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_maxFxCount(IntPtr L)
        {
            FxCacheMan obj = Funcs.GetObj(L, 1) as FxCacheMan;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, obj.maxFxCount);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_maxFxCount(IntPtr L)
        {
            FxCacheMan obj = Funcs.GetObj(L, 1) as FxCacheMan;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A missing or non-numeric argument converts to 0 under Lua's rules, so
            // set_maxFxCount(cache) with no value stores 0.
            obj.maxFxCount = (int)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_maxUnusedFxCount(IntPtr L)
        {
            FxCacheMan obj = Funcs.GetObj(L, 1) as FxCacheMan;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, obj.maxUnusedFxCount);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_maxUnusedFxCount(IntPtr L)
        {
            FxCacheMan obj = Funcs.GetObj(L, 1) as FxCacheMan;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Converted the same way as maxFxCount, so a missing value stores 0.
            obj.maxUnusedFxCount = (int)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// Static members take no object, so their value sits at index 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_lodLevel(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, FxCacheMan.lodLevel);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_lodLevel(IntPtr L)
        {
            // Must be called dot-style, as FxCacheMan.set_lodLevel(2). Colon style would put the
            // class table at index 1, which converts to 0 and would overwrite the level with 0.
            FxCacheMan.lodLevel = (int)LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_HighLodLevel(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, FxCacheMan.HighLodLevel);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_HighLodLevel(IntPtr L)
        {
            FxCacheMan.HighLodLevel = (int)LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_MidLodLevel(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, FxCacheMan.MidLodLevel);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_MidLodLevel(IntPtr L)
        {
            FxCacheMan.MidLodLevel = (int)LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        /// <summary>
        /// Only a getter is registered for LodIndex, so Lua can read it but cannot assign it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_LodIndex(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, FxCacheMan.LodIndex);
            return 1;
        }

        /// <summary>
        /// Static call taking two integers from indexes 1 and 2. For example,
        /// GetMaxLodCostLevelCount(1, 3) passes 1 and 3 and pushes one integer back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GetMaxLodCostLevelCount(IntPtr L)
        {
            int arg0 = 0;
            arg0 = (int)LuaDLL.lua_tointeger(L, 1);

            int arg1 = 0;
            arg1 = (int)LuaDLL.lua_tointeger(L, 2);

            int ret = FxCacheMan.GetMaxLodCostLevelCount(arg0, arg1);
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }

        /// <summary>
        /// Takes three integers from indexes 1 to 3 and pushes nothing, hence the return of 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetMaxLodCostLevelCount(IntPtr L)
        {
            int arg0 = 0;
            arg0 = (int)LuaDLL.lua_tointeger(L, 1);

            int arg1 = 0;
            arg1 = (int)LuaDLL.lua_tointeger(L, 2);

            int arg2 = 0;
            arg2 = (int)LuaDLL.lua_tointeger(L, 3);

            FxCacheMan.SetMaxLodCostLevelCount(arg0, arg1, arg2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GetCurLodCostLevelCount(IntPtr L)
        {
            int arg0 = 0;
            arg0 = (int)LuaDLL.lua_tointeger(L, 1);

            int arg1 = 0;
            arg1 = (int)LuaDLL.lua_tointeger(L, 2);

            int ret = FxCacheMan.GetCurLodCostLevelCount(arg0, arg1);
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }

        /// <summary>
        /// Mirrors SetMaxLodCostLevelCount: three integers from indexes 1 to 3 and no return
        /// values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetCurLodCostLevelCount(IntPtr L)
        {
            int arg0 = 0;
            arg0 = (int)LuaDLL.lua_tointeger(L, 1);

            int arg1 = 0;
            arg1 = (int)LuaDLL.lua_tointeger(L, 2);

            int arg2 = 0;
            arg2 = (int)LuaDLL.lua_tointeger(L, 3);

            FxCacheMan.SetCurLodCostLevelCount(arg0, arg1, arg2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int RequestFx(IntPtr L)
        {
            FxCacheMan obj = Funcs.GetObj(L, 1) as FxCacheMan;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            string arg0 = null;
            // The name comes from index 2 because index 1 holds the cache itself. Under
            // lua_tostring rules a number there is converted to its string form.
            arg0 = LuaDLL.lua_tostring(L, 2);

            int arg1 = 0;
            arg1 = (int)LuaDLL.lua_tointeger(L, 3);

            // Both branches below pass one value to AddGameObject2Lua, so Lua always receives
            // exactly one result, which may be a null object.
            FxOne ret = obj.RequestFx(arg0, arg1);
            if (ret == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, ret);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GiveBack(IntPtr L)
        {
            FxCacheMan obj = Funcs.GetObj(L, 1) as FxCacheMan;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            FxOne arg0 = null;
            // A nil second argument passes null to GiveBack. Any other value is converted with a
            // direct cast rather than `as`, so a non-FxOne object throws InvalidCastException
            // instead of becoming null.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                arg0 = (FxOne)Funcs.GetObj(L, 2);
            }
            else
            {
                arg0 = null;
            }

            obj.GiveBack(arg0);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int RemoveFx(IntPtr L)
        {
            FxCacheMan obj = Funcs.GetObj(L, 1) as FxCacheMan;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Same argument handling as GiveBack: nil maps to null, and other values are cast
            // directly to FxOne.
            FxOne arg0 = null;
            if (!LuaDLL.lua_isnil(L, 2))
            {
                arg0 = (FxOne)Funcs.GetObj(L, 2);
            }
            else
            {
                arg0 = null;
            }

            obj.RemoveFx(arg0);
            return 0;
        }

        /// <summary>
        /// Reads the raw userdata address at index 1 and uses it as the key into the shared object
        /// map.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr intPtr = LuaDLL.lua_touserdata(L, 1);
            FxCacheMan obj = null;
            object val = null;

            // Pushes true when the address has no entry in the map. When an entry exists, it
            // pushes true only if the stored value is null.
            if (objs.TryGetValue(intPtr.ToInt64(), out val))
            {
                obj = (FxCacheMan)val;
                LuaDLL.lua_pushboolean(L, obj == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }
        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, so entries added or removed
        /// elsewhere are seen by get_isnil.
        /// </summary>
        public static readonly Dictionary<Int64, object> objs = LuaInterface.LuaStatic.objs;

        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // Each phase is dispatched separately; any other initializeType value does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(FxCacheMan));
                    break;
                default:
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // Builds the class table. Each lua_pushcfunction puts a callback on top, and
            // lua_setfield(-2) stores it in the table under its Lua name and pops it, which keeps
            // the table at the top between pairs.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_Instance);
            LuaDLL.lua_setfield(L, -2, "get_Instance");

            LuaDLL.lua_pushcfunction(L, get_RenderHide);
            LuaDLL.lua_setfield(L, -2, "get_RenderHide");

            LuaDLL.lua_pushcfunction(L, set_RenderHide);
            LuaDLL.lua_setfield(L, -2, "set_RenderHide");

            LuaDLL.lua_pushcfunction(L, get_maxFxCount);
            LuaDLL.lua_setfield(L, -2, "get_maxFxCount");

            LuaDLL.lua_pushcfunction(L, set_maxFxCount);
            LuaDLL.lua_setfield(L, -2, "set_maxFxCount");

            LuaDLL.lua_pushcfunction(L, get_maxUnusedFxCount);
            LuaDLL.lua_setfield(L, -2, "get_maxUnusedFxCount");

            LuaDLL.lua_pushcfunction(L, set_maxUnusedFxCount);
            LuaDLL.lua_setfield(L, -2, "set_maxUnusedFxCount");

            LuaDLL.lua_pushcfunction(L, get_lodLevel);
            LuaDLL.lua_setfield(L, -2, "get_lodLevel");

            LuaDLL.lua_pushcfunction(L, set_lodLevel);
            LuaDLL.lua_setfield(L, -2, "set_lodLevel");

            LuaDLL.lua_pushcfunction(L, get_HighLodLevel);
            LuaDLL.lua_setfield(L, -2, "get_HighLodLevel");

            LuaDLL.lua_pushcfunction(L, set_HighLodLevel);
            LuaDLL.lua_setfield(L, -2, "set_HighLodLevel");

            LuaDLL.lua_pushcfunction(L, get_MidLodLevel);
            LuaDLL.lua_setfield(L, -2, "get_MidLodLevel");

            LuaDLL.lua_pushcfunction(L, set_MidLodLevel);
            LuaDLL.lua_setfield(L, -2, "set_MidLodLevel");

            LuaDLL.lua_pushcfunction(L, get_LodIndex);
            LuaDLL.lua_setfield(L, -2, "get_LodIndex");

            LuaDLL.lua_pushcfunction(L, GetMaxLodCostLevelCount);
            LuaDLL.lua_setfield(L, -2, "GetMaxLodCostLevelCount");

            LuaDLL.lua_pushcfunction(L, SetMaxLodCostLevelCount);
            LuaDLL.lua_setfield(L, -2, "SetMaxLodCostLevelCount");

            LuaDLL.lua_pushcfunction(L, GetCurLodCostLevelCount);
            LuaDLL.lua_setfield(L, -2, "GetCurLodCostLevelCount");

            LuaDLL.lua_pushcfunction(L, SetCurLodCostLevelCount);
            LuaDLL.lua_setfield(L, -2, "SetCurLodCostLevelCount");

            LuaDLL.lua_pushcfunction(L, RequestFx);
            LuaDLL.lua_setfield(L, -2, "RequestFx");

            LuaDLL.lua_pushcfunction(L, GiveBack);
            LuaDLL.lua_setfield(L, -2, "GiveBack");

            LuaDLL.lua_pushcfunction(L, RemoveFx);
            LuaDLL.lua_setfield(L, -2, "RemoveFx");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            // "unbind" is mapped to LuaStatic.dummyFunction.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            // Hands the finished table to RegisterClassTable under typeof(FxCacheMan), then pops
            // one slot from the stack.
            LuaStatic.RegisterClassTable(L, typeof(FxCacheMan));
            LuaDLL.lua_pop(L, 1);
        }


        public static void SetMtLink(IntPtr L)
        {
            // GetClassTable fetches the class table. When GetClassMetatable reports true,
            // lua_setmetatable(-2) attaches the value on top to the class table below it and pops
            // that value.
            LuaStatic.GetClassTable(L, typeof(FxCacheMan));
            if (LuaStatic.GetClassMetatable(L, typeof(FxCacheMan)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // Creates a proxy table M tagged with name "FxCacheMan", whose __gc is
            // LuaStatic.GameObjectGC.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "FxCacheMan");
            LuaDLL.lua_setfield(L, -2, "name");

            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            // Pushes a new table N and the global createcstable. The three lua_pushvalue(-4) calls
            // each copy the slot four down, which shifts by one after every push, so they copy the
            // class table, then M, then N. lua_pcall consumes the function and those three copies,
            // and lua_setmetatable then makes N the metatable of M.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);

            // With package and package.loaded pushed, -3 is M, so package.loaded.FxCacheMan is set
            // to the proxy M rather than to the class table.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "FxCacheMan");

            // M is also published as the global FxCacheMan, but only when the type mapper accepts
            // the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("FxCacheMan"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "FxCacheMan");
            }

            // A further copy of M is pushed for RegisterUserdataMetatable. The final pop of 5
            // clears the class table, M, package, package.loaded and this copy.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(FxCacheMan));

            LuaDLL.lua_pop(L, 5);
        }
    }
}
