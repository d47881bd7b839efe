/*
 * Lets Lua call UnityEngine.Resources.Load, UnloadAsset and UnloadUnusedAssets as C functions.
 * These read their arguments from the Lua stack and push results through
 * LuaStatic.AddGameObject2Lua. Initialize uses the same three phases as LuaResolution: a function
 * table for RegisterClassTable, a second table linked by SetMtLink into package.loaded and
 * optionally the global Resources, and recording the type with LuaStringToTypeMapper.
 */
namespace LuaGenerated.LuaUnityEngine
{
    public class LuaResources
    {
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        public LuaResources()
        {
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Load(System.IntPtr L)
        {
            string a = null;
            // Slot 1 is read as the path. The non-generic overload returns a plain
            // UnityEngine.Object.
            a = LuaInterface.LuaDLL.lua_tostring(L, 1);
            UnityEngine.Object b = UnityEngine.Resources.Load(a);

            // The cast selects UnityEngine.Object's overloaded equality, which also treats a
            // destroyed object as null. Both branches push one value, which matches the return of
            // 1.
            if (b == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, b);
            }

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int UnloadAsset(System.IntPtr L)
        {
            UnityEngine.Object a = null;

            // A nil argument skips GetObj and passes null to Resources.UnloadAsset. Any other
            // value is cast to UnityEngine.Object, which throws InvalidCastException if the stored
            // object is not one.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                a = (UnityEngine.Object)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                a = null;
            }

            UnityEngine.Resources.UnloadAsset(a);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int UnloadUnusedAssets(System.IntPtr L)
        {
            // AsyncOperation is not a UnityEngine.Object, so the null test below is plain
            // reference equality.
            UnityEngine.AsyncOperation a = UnityEngine.Resources.UnloadUnusedAssets();

            if (a == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, a);
            }

            return 1;
        }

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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Resources));
                    break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // Same layout as LuaResolution.Register: each setfield at -2 moves the function on top
            // into the table, and the final pop removes that table.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaResources.Load));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Load");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaResources.UnloadAsset));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UnloadAsset");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaResources.UnloadUnusedAssets));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UnloadUnusedAssets");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Resources));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.Resources));

            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Resources)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            // As in LuaResolution.SetMtLink, new table T (name "Resources", __gc) and its
            // metatable M sit above class table C. createcstable receives copies of C, T and M
            // before M is attached to T.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "Resources");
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
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            // Storing T in package.loaded makes it the value that require("UnityEngine.Resources")
            // returns. The final pop of 5 clears C, T, package, package.loaded and the copy of T
            // given to RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UnityEngine.Resources");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Resources"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "Resources");
            }

            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Resources));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
