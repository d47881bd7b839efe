/*
 * Exposes the target, gameCamera, uiCamera and disableIfInvisible members of UIFollowTarget to Lua
 * through static C-callable getters and setters, each of which takes its instance from stack slot
 * 1. Initialize runs in phases. The register phase builds a table of these functions and records
 * it as the class table. The metatable phase links that class table to its metatable, builds a
 * named table with a __gc handler, passes the tables to the Lua function createcstable, and
 * publishes the result in package.loaded. get_isnil checks liveness through objs, which refers to
 * the same dictionary as LuaStatic.objs.
 */
namespace LuaGenerated {
    using LuaInterface;
    using System;
    using System.Collections.Generic;
    public class LuaUIFollowTarget {
        public LuaUIFollowTarget() {
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_target(IntPtr L) {
            // Slot 1 is the receiver; the as-cast yields null for a missing or differently typed
            // object, and that case raises a Lua error with a traceback.
            UIFollowTarget target = Funcs.GetObj(L, 1) as UIFollowTarget;
            if ((target == (UIFollowTarget)null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Unity's overloaded equality makes a destroyed Transform compare equal to null too,
            // so a destroyed target reaches Lua the same way as an unset one.
            if ((target.target == (UnityEngine.Transform)null)) {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else {
                LuaStatic.AddGameObject2Lua(L, target.target);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_target(IntPtr L) {
            UIFollowTarget target = Funcs.GetObj(L, 1) as UIFollowTarget;
            if ((target == (UIFollowTarget)null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // A nil in slot 2 clears the field. Any other value is cast explicitly, so an object
            // of another type throws InvalidCastException rather than becoming null.
            if ((LuaDLL.lua_isnil(L, 2) == false)) {
                target.target = ((UnityEngine.Transform)(Funcs.GetObj(L, 2)));
            }
            else {
                target.target = null;
            }
            // Setters push nothing, so zero results are reported.
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_gameCamera(IntPtr L) {
            UIFollowTarget target = Funcs.GetObj(L, 1) as UIFollowTarget;
            if ((target == (UIFollowTarget)null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if ((target.gameCamera == (UnityEngine.Camera)null)) {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else {
                LuaStatic.AddGameObject2Lua(L, target.gameCamera);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_gameCamera(IntPtr L) {
            UIFollowTarget target = Funcs.GetObj(L, 1) as UIFollowTarget;
            if ((target == (UIFollowTarget)null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if ((LuaDLL.lua_isnil(L, 2) == false)) {
                // Same pattern as set_target: nil clears the camera, and anything else must be a
                // Camera.
                target.gameCamera = ((UnityEngine.Camera)(Funcs.GetObj(L, 2)));
            }
            else {
                target.gameCamera = null;
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_uiCamera(IntPtr L) {
            UIFollowTarget target = Funcs.GetObj(L, 1) as UIFollowTarget;
            if ((target == (UIFollowTarget)null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if ((target.uiCamera == (UnityEngine.Camera)null)) {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else {
                LuaStatic.AddGameObject2Lua(L, target.uiCamera);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_uiCamera(IntPtr L) {
            UIFollowTarget target = Funcs.GetObj(L, 1) as UIFollowTarget;
            if ((target == (UIFollowTarget)null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if ((LuaDLL.lua_isnil(L, 2) == false)) {
                // Same pattern as set_target: nil clears the camera, and anything else must be a
                // Camera.
                target.uiCamera = ((UnityEngine.Camera)(Funcs.GetObj(L, 2)));
            }
            else {
                target.uiCamera = null;
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_disableIfInvisible(IntPtr L) {
            UIFollowTarget target = Funcs.GetObj(L, 1) as UIFollowTarget;
            if ((target == (UIFollowTarget)null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, (target.disableIfInvisible == true));
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_disableIfInvisible(IntPtr L) {
            UIFollowTarget target = Funcs.GetObj(L, 1) as UIFollowTarget;
            if ((target == (UIFollowTarget)null)) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness: only nil and false give false, so a number
            // such as 0 sets the flag to true.
            target.disableIfInvisible = (bool)(LuaDLL.lua_toboolean(L, 2));
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            // Reads the raw userdata pointer instead of calling Funcs.GetObj and uses its 64-bit
            // value as the key into objs. The result is true when no entry exists, or when the
            // entry compares equal to null, which for a Unity object includes a destroyed one.
            IntPtr x = LuaDLL.lua_touserdata(L, 1);
            UIFollowTarget target = null;
            object o = null;
            if (objs.TryGetValue(x.ToInt64(), out o)) {
                target = ((UIFollowTarget)(o));
                LuaDLL.lua_pushboolean(L, (target == (UIFollowTarget)null));
            }
            else {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            // Any initializeType other than the three handled cases does nothing.
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                Register(L);
                break;
                case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);
                break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UIFollowTarget));
                break;
            }
        }
        public static void Register(IntPtr L) {
            // The new table stays at index -1 throughout. Each pushcfunction followed by
            // setfield(-2) stores one function under its Lua name and pops only that function.
            // "unbind" maps to LuaStatic.dummyFunction.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_target);
            LuaDLL.lua_setfield(L, -2, "get_target");
            LuaDLL.lua_pushcfunction(L, set_target);
            LuaDLL.lua_setfield(L, -2, "set_target");
            LuaDLL.lua_pushcfunction(L, get_gameCamera);
            LuaDLL.lua_setfield(L, -2, "get_gameCamera");
            LuaDLL.lua_pushcfunction(L, set_gameCamera);
            LuaDLL.lua_setfield(L, -2, "set_gameCamera");
            LuaDLL.lua_pushcfunction(L, get_uiCamera);
            LuaDLL.lua_setfield(L, -2, "get_uiCamera");
            LuaDLL.lua_pushcfunction(L, set_uiCamera);
            LuaDLL.lua_setfield(L, -2, "set_uiCamera");
            LuaDLL.lua_pushcfunction(L, get_disableIfInvisible);
            LuaDLL.lua_setfield(L, -2, "get_disableIfInvisible");
            LuaDLL.lua_pushcfunction(L, set_disableIfInvisible);
            LuaDLL.lua_setfield(L, -2, "set_disableIfInvisible");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(UIFollowTarget));
            LuaDLL.lua_pop(L, 1);
        }
        public static void SetMtLink(IntPtr L) {
            // Stack after this call: class table T. If a metatable is found it is pushed, and
            // setmetatable pops it onto T.
            LuaStatic.GetClassTable(L, typeof(UIFollowTarget));
            if (LuaStatic.GetClassMetatable(L, typeof(UIFollowTarget))) {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // M, the table that Lua code receives, gets a name field and a __gc handler,
            // LuaStatic.GameObjectGC.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIFollowTarget");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // With T, M, N and createcstable on the stack, index -4 refers to T, then to M, then
            // to N as each copy is pushed, so the function is called as createcstable(T, M, N).
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // The stack is now T, M, N; this pops N and makes it M's metatable.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Stack: T, M, package, loaded; index -3 is M, so package.loaded.UIFollowTarget
            // becomes M.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UIFollowTarget");
            // M is also set as a global only when the type mapper accepts the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIFollowTarget")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIFollowTarget");
            }
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIFollowTarget));
            // Removes T, M, package, loaded and the last copy of M, assuming
            // RegisterUserdataMetatable leaves the stack as it found it.
            LuaDLL.lua_pop(L, 5);
        }
        /// <summary>
        /// Holds a reference to LuaStatic.objs, so lookups here see entries that LuaStatic adds.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
    }
}
