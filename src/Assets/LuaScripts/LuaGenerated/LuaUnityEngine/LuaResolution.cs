/*
 * Lets Lua read and write the height, width and refreshRate fields of a UnityEngine.Resolution
 * value through get_/set_ C functions. Initialize runs in phases. Register builds a table of these
 * functions for RegisterClassTable. SetMtLink looks up the class table by the same type and builds
 * a second table, stored in package.loaded and optionally as the global Resolution. The type-name
 * phase records the type with LuaStringToTypeMapper.
 */
namespace LuaGenerated.LuaUnityEngine
{
    public class LuaResolution
    {
        /// <summary>
        /// Refers to the same dictionary instance that LuaStatic.objs holds when this class
        /// initializes.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        public LuaResolution()
        {
        }

        /// <summary>
        /// The attribute lets this method be passed to native code as a lua_CFunction. The int
        /// returned is the number of values it leaves on the Lua stack.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_height(System.IntPtr L)
        {
            // Resolution is a struct, so this cast unboxes a copy of the value in slot 1.
            UnityEngine.Resolution a = (UnityEngine.Resolution)LuaInterface.Funcs.GetObj(L, 1);
            LuaInterface.LuaDLL.lua_pushinteger(L, a.height);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_height(System.IntPtr L)
        {
            // Each setter takes the Resolution in slot 1 and the new integer in slot 2, and pushes
            // nothing.
            UnityEngine.Resolution a = (UnityEngine.Resolution)LuaInterface.Funcs.GetObj(L, 1);
            int b = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            // Only the unboxed copy changes here. Without ModifyValue writing it back to slot 1,
            // Lua would keep the old height.
            a.height = b;
            LuaInterface.Funcs.ModifyValue(L, 1, (object)a);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_width(System.IntPtr L)
        {
            UnityEngine.Resolution a = (UnityEngine.Resolution)LuaInterface.Funcs.GetObj(L, 1);
            LuaInterface.LuaDLL.lua_pushinteger(L, a.width);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_width(System.IntPtr L)
        {
            UnityEngine.Resolution a = (UnityEngine.Resolution)LuaInterface.Funcs.GetObj(L, 1);
            int b = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            a.width = b;
            LuaInterface.Funcs.ModifyValue(L, 1, (object)a);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_refreshRate(System.IntPtr L)
        {
            UnityEngine.Resolution a = (UnityEngine.Resolution)LuaInterface.Funcs.GetObj(L, 1);
            LuaInterface.LuaDLL.lua_pushinteger(L, a.refreshRate);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_refreshRate(System.IntPtr L)
        {
            UnityEngine.Resolution a = (UnityEngine.Resolution)LuaInterface.Funcs.GetObj(L, 1);
            int b = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            a.refreshRate = b;
            LuaInterface.Funcs.ModifyValue(L, 1, (object)a);
            return 0;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // There is no default case, so any other LuaInitializeType value does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Resolution));
                    break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // Each pushcfunction puts a function above the new table. setfield at -2 then stores
            // it in the table and pops it, so the table stays on top.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaResolution.get_height));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_height");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaResolution.set_height));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_height");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaResolution.get_width));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_width");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaResolution.set_width));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_width");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaResolution.get_refreshRate));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_refreshRate");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaResolution.set_refreshRate));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_refreshRate");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Resolution));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // Calling lua_setmetatable at -2 attaches the metatable pushed above the class table
            // and pops it.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.Resolution));

            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Resolution)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            // The stack now grows from class table C to a new table T, which gets name and __gc,
            // and then to a new table M. Each pushvalue -4 reaches one slot deeper as the stack
            // grows, so createcstable receives copies of C, T and M and returns nothing. After
            // that, M becomes T's metatable, leaving C and T.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "Resolution");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            // With package and package.loaded pushed, T sits at -3. T is stored under
            // "UnityEngine.Resolution", as the optional global, and as the value on top for
            // RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UnityEngine.Resolution");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Resolution"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "Resolution");
            }

            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Resolution));
            // Pops C, T, package, package.loaded and the last copy of T.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
