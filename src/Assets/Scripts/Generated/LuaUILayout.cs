/*
 * Lets Lua scripts drive a UILayout component: the callbacks set its repositionNow flag, run
 * Reposition, and report whether a Lua handle still points at a live object. Initialize sends each
 * setup phase to one step. Register stores the callbacks in a class table through LuaStatic.
 * SetMtLink fetches the UILayout class table, builds a per-type metatable and publishes it under
 * the name UILayout. Every callback except get_isnil takes its target from stack slot 1 through
 * GetObj.
 */
using System;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaUILayout
    {
        /// <summary>
        /// Holds the same dictionary instance as LuaStatic.objs, keyed by userdata address, so
        /// get_isnil sees entries added there.
        /// </summary>
        public static readonly Dictionary<Int64, System.Object> objs = LuaInterface.LuaStatic.objs;

        public LuaUILayout()
        {
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int set_repositionNow(IntPtr L)
        {
            UILayout obj = LuaInterface.Funcs.GetObj(L, 1) as UILayout;

            // The as cast turns anything in slot 1 that is not a UILayout into null. The callback
            // then raises a Lua error with a traceback instead of touching the object.
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // lua_toboolean follows Lua truthiness: nil, false or a missing argument store false,
            // and any other value, 0 included, stores true. Nothing is pushed back, hence the
            // return of 0.
            obj.repositionNow = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int Reposition(IntPtr L)
        {
            UILayout obj = LuaInterface.Funcs.GetObj(L, 1) as UILayout;

            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            obj.Reposition();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        static public int get_isnil(IntPtr L)
        {
            // Reads the raw userdata address instead of calling GetObj and looks it up in objs.
            // The UnityEngine.Object cast makes == use Unity's null check, so a destroyed
            // component reports true. An address not found in objs also reports true, and exactly
            // one boolean is pushed either way.
            IntPtr obj_ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UILayout obj = null;
            object tag = null;

            if (objs.TryGetValue(obj_ptr.ToInt64(), out tag))
            {
                obj = (UILayout)tag;
                LuaInterface.LuaDLL.lua_pushboolean(L, ((UnityEngine.Object)obj) == null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        static public void Initialize(IntPtr L, LuaInitializeType initializeType)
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UILayout));
                    break;
            }
        }
        static public void Register(System.IntPtr L)
        {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_repositionNow);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_repositionNow");
            LuaInterface.LuaDLL.lua_pushcfunction(L, Reposition);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Reposition");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

            // The table is still on top when RegisterClassTable gets it. lua_pop(1) then removes
            // it, which keeps the stack balanced only if RegisterClassTable leaves the stack as it
            // found it.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UILayout));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }
        static public void SetMtLink(System.IntPtr L)
        {
            // The if relies on GetClassMetatable pushing a value only when it returns true,
            // because lua_setmetatable(-2) pops that value and attaches it to the class table
            // below.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UILayout));

            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UILayout)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UILayout");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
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
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UILayout");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UILayout"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UILayout");
            }

            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UILayout));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
