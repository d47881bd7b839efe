/*
 * Exposes a UIToggledObjects component to Lua scripts through the LuaInterface binding layer.
 * Initialize is driven through three phases. Register builds a function table holding Toggle,
 * get_isnil and a no-op unbind, then hands it to RegisterClassTable. SetMtLink builds the
 * metatable used for the type's userdata and publishes it in package.loaded and, when the short
 * name is valid, as a global, while the type-name phase records the type with
 * LuaStringToTypeMapper. Toggle and get_isnil receive the wrapped component as argument 1, and
 * get_isnil looks instances up in the dictionary shared with LuaStatic.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaGenerated
{
    public class LuaUIToggledObjects
    {
        /// <summary>
        /// Same dictionary instance as LuaStatic.objs, keyed by the userdata address as a 64-bit
        /// integer; get_isnil reads it to map a Lua value back to its component.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        static LuaInterface.lua_CFunction cachedToggle;
        static LuaInterface.lua_CFunction cachedGetIsnil;
        static LuaInterface.lua_CFunction cachedUnbind;
        static LuaInterface.lua_CFunction cachedGc;

        public LuaUIToggledObjects()
        {
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int Toggle(IntPtr L)
        {
            // The as cast yields null for an argument of another type, and Unity's overloaded ==
            // also treats a destroyed component as null, so both cases raise a Lua error with a
            // traceback instead of calling Toggle.
            UIToggledObjects uiToggledObjects = LuaInterface.Funcs.GetObj(L, 1) as UIToggledObjects;
            if ((UnityEngine.Object) uiToggledObjects == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            uiToggledObjects.Toggle();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr num = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            object obj = (object) null;
            // A userdata address missing from the dictionary is reported as nil (true); a found
            // entry is nil only when the component was destroyed. The direct cast assumes the
            // stored object is a UIToggledObjects.
            if (LuaUIToggledObjects.objs.TryGetValue(num.ToInt64(), out obj))
            {
                UIToggledObjects uiToggledObjects = (UIToggledObjects) obj;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object) uiToggledObjects == (UnityEngine.Object) null);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, true);
            return 1;
        }

        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    LuaUIToggledObjects.Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    LuaUIToggledObjects.SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof (UIToggledObjects));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // The new table is filled, passed to RegisterClassTable while it is on top, then
            // removed by the single pop.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUIToggledObjects.Toggle));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Toggle");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUIToggledObjects.get_isnil));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof (UIToggledObjects));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof (UIToggledObjects));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof (UIToggledObjects)))
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIToggledObjects");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            // Stack here is class table, userdata metatable, new table; the three pushvalue(-4)
            // calls pass them to createcstable in that order, and its results are discarded.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIToggledObjects");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIToggledObjects"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIToggledObjects");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof (UIToggledObjects));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
