/*
 * Exposes a UIButtonScale's tweenTarget, hover, pressed and duration to Lua as C functions, each
 * taking the target object as stack argument 1 and, for setters, the new value as argument 2.
 * Every accessor resolves the object through Funcs.GetObj and raises a Lua error with a traceback
 * when that yields nothing. Initialize dispatches by phase. Register puts these functions into one
 * table handed to LuaStatic.RegisterClassTable. SetMtLink reads that class table back, builds the
 * metatables around it and publishes a module table.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using LuaGenerated;
using UnityEngine;

namespace LuaGenerated
{
    public class LuaUIButtonScale
    {
        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, keyed by a userdata pointer
        /// converted to Int64; get_isnil looks objects up here directly.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_tweenTarget(System.IntPtr L)
        {
            UIButtonScale obj = Funcs.GetObj(L, 1) as UIButtonScale;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Unity's overloaded null comparison also treats a destroyed Transform as null, so a
            // destroyed target takes the null branch.
            if (obj.tweenTarget == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, obj.tweenTarget);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_tweenTarget(System.IntPtr L)
        {
            UIButtonScale obj = Funcs.GetObj(L, 1) as UIButtonScale;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A nil argument clears the target; any other value goes through a direct cast, so the
            // object at index 2 must be a Transform.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                obj.tweenTarget = (Transform)Funcs.GetObj(L, 2);
            }
            else
            {
                obj.tweenTarget = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_hover(System.IntPtr L)
        {
            UIButtonScale obj = Funcs.GetObj(L, 1) as UIButtonScale;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaStatic.WriteVector3ToLua(L, obj.hover);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_hover(System.IntPtr L)
        {
            UIButtonScale obj = Funcs.GetObj(L, 1) as UIButtonScale;
            UnityEngine.Vector3 v;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Replaces the whole vector; there is no way to change a single component from here.
            v = LuaStatic.ReadVector3FromLua(L, 2);
            obj.hover = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_pressed(System.IntPtr L)
        {
            UIButtonScale obj = Funcs.GetObj(L, 1) as UIButtonScale;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaStatic.WriteVector3ToLua(L, obj.pressed);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_pressed(System.IntPtr L)
        {
            UIButtonScale obj = Funcs.GetObj(L, 1) as UIButtonScale;
            UnityEngine.Vector3 v;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            v = LuaStatic.ReadVector3FromLua(L, 2);
            obj.pressed = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_duration(System.IntPtr L)
        {
            UIButtonScale obj = Funcs.GetObj(L, 1) as UIButtonScale;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The float is widened to a Lua number (double) for the push.
            LuaDLL.lua_pushnumber(L, obj.duration);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_duration(System.IntPtr L)
        {
            UIButtonScale obj = Funcs.GetObj(L, 1) as UIButtonScale;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Standard lua_tonumber gives 0 for a non-numeric argument, so such a value sets
            // duration to 0; the cast narrows the double, e.g. 0.1 is stored as the nearest float.
            obj.duration = (float)(LuaDLL.lua_tonumber(L, 2));
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            // Uses the raw userdata pointer instead of Funcs.GetObj, so an unregistered pointer
            // reports true rather than raising the "nullobj call" error.
            System.IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
            UIButtonScale obj = null;
            object tempobj = null;

            if (objs.TryGetValue(ptr.ToInt64(), out tempobj))
            {
                obj = (UIButtonScale)tempobj;
                LuaDLL.lua_pushboolean(L, obj == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // Any other phase value does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;

                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIButtonScale));
                    break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // The new table stays at -1 throughout: each lua_setfield(-2) stores the just-pushed
            // function under its name and pops it.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_tweenTarget);
            LuaDLL.lua_setfield(L, -2, "get_tweenTarget");
            LuaDLL.lua_pushcfunction(L, set_tweenTarget);
            LuaDLL.lua_setfield(L, -2, "set_tweenTarget");
            LuaDLL.lua_pushcfunction(L, get_hover);
            LuaDLL.lua_setfield(L, -2, "get_hover");
            LuaDLL.lua_pushcfunction(L, set_hover);
            LuaDLL.lua_setfield(L, -2, "set_hover");
            LuaDLL.lua_pushcfunction(L, get_pressed);
            LuaDLL.lua_setfield(L, -2, "get_pressed");
            LuaDLL.lua_pushcfunction(L, set_pressed);
            LuaDLL.lua_setfield(L, -2, "set_pressed");
            LuaDLL.lua_pushcfunction(L, get_duration);
            LuaDLL.lua_setfield(L, -2, "get_duration");
            LuaDLL.lua_pushcfunction(L, set_duration);
            LuaDLL.lua_setfield(L, -2, "set_duration");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // "unbind" is mapped to LuaStatic.dummyFunction.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(UIButtonScale));
            // Pops the function table, restoring the stack depth Register started with.
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // Stack after this: class table C. If a class metatable exists, it is pushed and
            // lua_setmetatable pops it onto C.
            LuaStatic.GetClassTable(L, typeof(UIButtonScale));

            if (LuaStatic.GetClassMetatable(L, typeof(UIButtonScale)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // Starts table M, which gets the "name" field and a __gc handler; the stack is now C,
            // M.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIButtonScale");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            // Pushes table T. The three pushvalue(-4) calls each reach three slots below the top,
            // copying C, then M, then T, so createcstable receives (C, M, T).
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // Calls with 3 arguments and 0 results, popping the function and its arguments; the
            // stack returns to C, M, T.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops T and makes it M's metatable, leaving C, M.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is M here (stack C, M, package, loaded), so package.loaded.UIButtonScale
            // receives M, not the class table C.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UIButtonScale");

            // The global is set only when the type mapper accepts the short name; the same -3 slot
            // gives M again.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIButtonScale"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIButtonScale");
            }

            // Pushes one more copy of M for RegisterUserdataMetatable.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIButtonScale));
            // Pops C, M, package, loaded and the M copy. This restores the original stack only if
            // RegisterUserdataMetatable leaves the depth unchanged.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
