/*
 * Exposes TweenTransform to Lua through two static factory callbacks, an isnil probe and the same
 * three-phase setup as the other generated wrappers. Begin and BeginEx read a GameObject, a
 * duration and one or two Transforms from the Lua arguments. They start the tween through
 * TweenTransform.Begin and push the resulting component back as their single result. Register
 * builds the function table, and SetMtLink links the metatables and publishes the class under
 * package.loaded and, when the short name is valid, as a global.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace LuaGenerated
{
    public class LuaTweenTransform
    {
        /// <summary>
        /// The same shared address-to-object map used by the other wrappers; here only get_isnil
        /// consults it.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        public LuaTweenTransform()
        {
        }
        /// <summary>
        /// Argument 1 is the GameObject, argument 2 the duration and argument 3 a source Transform,
        /// and both object arguments may be nil. The three-argument TweenTransform.Begin is called
        /// and its component, or null, is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Begin(IntPtr L)
        {
            GameObject go = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
                go = (GameObject)LuaInterface.Funcs.GetObj(L, 1);
            else
                go = null;
            float duration = 0.0F;
            // A non-numeric or missing duration reads as 0 and is narrowed from double to float.
            duration = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            Transform from = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 3))
                from = (Transform)LuaInterface.Funcs.GetObj(L, 3);
            else
                from = null;
            TweenTransform obj = TweenTransform.Begin(go, duration, from);
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            else
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj);
            return 1;
        }
        /// <summary>
        /// One table key can hold only one function, so the four-argument TweenTransform.Begin is
        /// exposed under this separate name. It takes an extra target Transform as argument 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int BeginEx(IntPtr L)
        {
            GameObject go = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
                go = (GameObject)LuaInterface.Funcs.GetObj(L, 1);
            else
                go = null;
            float duration = 0.0F;
            duration = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            Transform from = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 3))
                from = (Transform)LuaInterface.Funcs.GetObj(L, 3);
            else
                from = null;
            Transform to = null;
            // A nil fourth argument passes null as the target. A non-nil value that is not a
            // Transform makes the cast throw.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 4))
                to = (Transform)LuaInterface.Funcs.GetObj(L, 4);
            else
                to = null;
            TweenTransform obj = TweenTransform.Begin(go, duration, from, to);
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            else
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj);
            return 1;
        }
        /// <summary>
        /// Returns true when the userdata at argument 1 is not tracked in objs or its
        /// TweenTransform has been destroyed, otherwise false. It never raises the nullobj error.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            TweenTransform obj = null;
            object ret;
            if (objs.TryGetValue(ptr.ToInt64(), out ret))
            {
                obj = (TweenTransform)ret;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)obj == (UnityEngine.Object)null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
        /// <summary>
        /// Dispatches one setup phase; unlisted phase values pass through without effect.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(TweenTransform));
                    break;
            }
        }
        public static void Register(IntPtr L)
        {
            // Only four names go into the function table: the two factories, get_isnil, and an
            // unbind entry bound to the shared dummyFunction.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)Begin);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Begin");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)BeginEx);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "BeginEx");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(TweenTransform));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }
        public static void SetMtLink(IntPtr L)
        {
            // Same stack sequence as the other wrappers. The class table C is pushed first, then
            // metatable M with name and __gc, then table T. createcstable(C, M, T) is called
            // before T becomes M's metatable.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(TweenTransform));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(TweenTransform)))
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "TweenTransform");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)LuaInterface.LuaStatic.GameObjectGC);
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
            // With package and package.loaded above it, index -3 is M, which is stored as
            // package.loaded.TweenTransform and optionally as the global.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TweenTransform");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenTransform"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "TweenTransform");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(TweenTransform));
            // The pop of five clears C, M, package, package.loaded and the copy of M pushed for
            // RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
