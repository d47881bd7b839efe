/*
 * Exposes the static GUIRoot accessors to Lua. Each callback takes no arguments, calls one GUIRoot
 * getter and hands the result to LuaStatic.AddGameObject2Lua, reporting a single return value.
 * Register and SetMtLink install the callbacks and metatables in phases, and the class table is
 * published under the name GUIRoot.
 */
namespace LuaGenerated {
    using System;
    using System.Collections.Generic;
    using LuaInterface;
    using UnityEngine;

    public class LuaGUIRoot {
        /// <summary>
        /// This is an alias of LuaStatic.objs; no callback in this class reads it.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        public LuaGUIRoot() {}

        /// <summary>
        /// Both branches call AddGameObject2Lua, the null branch with a literal null, so the
        /// callback reports one result even when no root object exists.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetUIRootObj(IntPtr L) {
            GameObject o = GUIRoot.GetUIRootObj();

            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetUIRoot(IntPtr L) {
            // UIRoot, Camera and UICamera results go through the same AddGameObject2Lua call as
            // plain GameObjects.
            UIRoot o = GUIRoot.GetUIRoot();

            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetCameraObj(IntPtr L) {
            GameObject o = GUIRoot.GetCameraObj();

            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetCamera(IntPtr L) {
            Camera o = GUIRoot.GetCamera();

            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetUICamera(IntPtr L) {
            UICamera o = GUIRoot.GetUICamera();

            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        /// <summary>
        /// The LUA_ADD_TYPE_NAME phase records GUIRoot itself, not this wrapper, in the type
        /// mapper. Unknown phases are ignored.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
            case LuaInitializeType.LUA_REGISTER :
                Register(L);

                break;

            case LuaInitializeType.LUA_SET_MTLINK :
                SetMtLink(L);

                break;

            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(GUIRoot));
                break;
            }
        }

        /// <summary>
        /// None of the callbacks reads a self argument, so only static entries are stored. unbind
        /// maps to LuaStatic.dummyFunction, and the table is popped after RegisterClassTable.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushcfunction(L, GetUIRootObj);
            LuaDLL.lua_setfield(L, -2, "GetUIRootObj");
            LuaDLL.lua_pushcfunction(L, GetUIRoot);
            LuaDLL.lua_setfield(L, -2, "GetUIRoot");
            LuaDLL.lua_pushcfunction(L, GetCameraObj);
            LuaDLL.lua_setfield(L, -2, "GetCameraObj");
            LuaDLL.lua_pushcfunction(L, GetCamera);
            LuaDLL.lua_setfield(L, -2, "GetCamera");
            LuaDLL.lua_pushcfunction(L, GetUICamera);
            LuaDLL.lua_setfield(L, -2, "GetUICamera");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(GUIRoot));
            LuaDLL.lua_pop(L, 1);
            return;
        }

        public static void SetMtLink(IntPtr L) {
            // Builds a table named GUIRoot with GameObjectGC as __gc. createcstable links it with
            // the class table and an empty table, which then becomes its metatable, and the table
            // is stored in package.loaded.GUIRoot.
            LuaStatic.GetClassTable(L, typeof(GUIRoot));

            if (LuaStatic.GetClassMetatable(L, typeof(GUIRoot))) {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "GUIRoot");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // The three pushvalue -4 calls select the class table, the named table and the empty
            // table in turn.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "GUIRoot");

            // The global GUIRoot is set only when the type mapper accepts that short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("GUIRoot")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "GUIRoot");
            }

            // This last copy of the named table is passed to RegisterUserdataMetatable. The pop of
            // 5 is sized for it plus the four values beneath.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(GUIRoot));
            LuaDLL.lua_pop(L, 5);
            return;
        }
    }
}
