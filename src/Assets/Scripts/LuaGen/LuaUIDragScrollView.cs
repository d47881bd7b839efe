/*
 * Lets Lua scripts read and set the scrollView of a UIDragScrollView and forward a pan delta to
 * its OnPan, through static callbacks that take the object as Lua argument 1. Each of these
 * callbacks raises a Lua error with a traceback when argument 1 does not resolve to a
 * UIDragScrollView. Initialize runs the same setup phases as the UIDragResize binding: Register
 * collects the callbacks into a table, SetMtLink builds the named type table and publishes it in
 * package.loaded and optionally as a global, and the last phase records the type for name lookup.
 */
namespace LuaGenerated {
    public class LuaUIDragScrollView {
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        public LuaUIDragScrollView()
        {
            return;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_scrollView(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragScrollView;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Each branch pushes one value, with null pushed when no scroll view is set, matching
            // the 1 returned.
            if (obj.scrollView == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.scrollView);
            }

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_scrollView(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragScrollView;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // A Lua nil clears the reference; anything else is fetched with GetObj and hard-cast,
            // which throws if it is not a UIScrollView.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                obj.scrollView = (UIScrollView)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                obj.scrollView = null;
            }

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int OnPan(System.IntPtr L)
        {
            var obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragScrollView;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            
            // delta and arg start as zero vectors, but both are overwritten by the value read from
            // argument 2 before OnPan is called.
            var delta = default(UnityEngine.Vector2);
            
            var arg = default(UnityEngine.Vector2);
            // ReadVector2FromLua converts Lua argument 2 into a Vector2, which is passed straight
            // to UIDragScrollView.OnPan; nothing is returned to Lua.
            arg = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
            delta = arg;
            obj.OnPan(delta);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            System.IntPtr userdata = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIDragScrollView obj = null;
            object cached = null;
            // Looks up the userdata address directly instead of raising an error: no entry pushes
            // true, and a found entry pushes whether it equals null, after a cast that throws if
            // the entry is another type.
            if (LuaInterface.LuaStatic.objs.TryGetValue(userdata.ToInt64(), out cached))
            {
                obj = (UIDragScrollView)cached;
                LuaInterface.LuaDLL.lua_pushboolean(L, obj == null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                {
                    Register(L);
                }
                break;

                case LuaInitializeType.LUA_SET_MTLINK:
                {
                    SetMtLink(L);
                }
                break;

                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                {
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIDragScrollView));
                }
                break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // Each setfield at -2 pops the pushed function into the new table, so OnPan is
            // callable from Lua alongside the accessors; unbind maps to dummyFunction.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_scrollView);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_scrollView");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_scrollView);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_scrollView");
            LuaInterface.LuaDLL.lua_pushcfunction(L, OnPan);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "OnPan");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIDragScrollView));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIDragScrollView));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIDragScrollView)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIDragScrollView");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // As in the UIDragResize binding, each pushvalue(-4) copies the next of class table,
            // type table and this new table T, giving createcstable its three arguments; after the
            // call T becomes the type table's metatable.
            LuaInterface.LuaDLL.lua_newtable(L);
            // get global table createcstable to create c# style table.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            // The type table, at -3 once package and package.loaded are pushed, is stored as
            // package.loaded.UIDragScrollView, and as a global only when the mapper accepts the
            // short name.
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIDragScrollView");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIDragScrollView"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIDragScrollView");
            }

            // This copy of the type table is for RegisterUserdataMetatable; the pop of 5 removes
            // it along with the class table, type table, package and package.loaded.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIDragScrollView));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
