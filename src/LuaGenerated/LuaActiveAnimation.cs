/*
 * Exposes ActiveAnimation to Lua scripts. Each attributed static method is a Lua C function: it
 * reads its arguments from the Lua stack at L, calls into ActiveAnimation, and returns how many
 * values it pushed back. Register gathers these functions into a class table. SetMtLink then
 * builds the script-facing table, gives it metatables and publishes it under package.loaded and
 * possibly as a global. Initialize dispatches to either phase or to type-name registration, and
 * get_isnil resolves userdata through the shared objs map.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;

namespace LuaGenerated {
    public class LuaActiveAnimation {
        /// <summary>
        /// Getter for the static ActiveAnimation.current. It reads no Lua arguments and always
        /// pushes one value, handing null to AddGameObject2Lua when there is no current instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_current(IntPtr L) {
            if (ActiveAnimation.current == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, ActiveAnimation.current);
            }

            return 1;
        }

        /// <summary>
        /// Setter for the static current. A Lua nil at index 1 clears it; anything else goes
        /// through Funcs.GetObj and a direct cast, so an object of another type throws
        /// InvalidCastException. It pushes nothing, hence returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_current(IntPtr L) {
            if (!LuaDLL.lua_isnil(L, 1)) {
                ActiveAnimation.current = (ActiveAnimation) Funcs.GetObj(L, 1);
            } else {
                ActiveAnimation.current = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isPlaying(IntPtr L) {
            // The as-cast turns both nil and a wrong type into null, so either case raises a Lua
            // error with a traceback instead of a C# exception.
            ActiveAnimation act = Funcs.GetObj(L, 1) as ActiveAnimation;
            if (act == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushboolean(L, act.isPlaying);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Finish(IntPtr L) {
            // Finish and Reset use the same receiver check as get_isPlaying, call the method and
            // push no results.
            ActiveAnimation act = Funcs.GetObj(L, 1) as ActiveAnimation;
            if (act == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            act.Finish();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Reset(IntPtr L) {
            ActiveAnimation act = Funcs.GetObj(L, 1) as ActiveAnimation;
            if (act == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            act.Reset();
            return 0;
        }

        /// <summary>
        /// Lua has no overloading, so each ActiveAnimation.Play overload gets its own name here.
        /// Play2 takes an Animation, clip name, direction, enable condition and disable condition.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play2(IntPtr L) {
            UnityEngine.Animation a1;
            if (!LuaDLL.lua_isnil(L, 1)) {
                a1 = (UnityEngine.Animation) Funcs.GetObj(L, 1);
            } else {
                a1 = null;
            }

            string a2;
            a2 = LuaDLL.lua_tostring(L, 2);

            AnimationOrTween.Direction a3;
            // The enums arrive as Lua integers and are cast straight to the enum type, with no
            // range check; a missing argument reads as 0.
            a3 = (AnimationOrTween.Direction)LuaDLL.lua_tointeger(L, 3);

            AnimationOrTween.EnableCondition a4;
            a4 = (AnimationOrTween.EnableCondition)LuaDLL.lua_tointeger(L, 4);

            AnimationOrTween.DisableCondition a5;
            a5 = (AnimationOrTween.DisableCondition)LuaDLL.lua_tointeger(L, 5);

            ActiveAnimation o = ActiveAnimation.Play(a1,a2,a3,a4,a5);
            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        /// <summary>
        /// Three-argument overload: Animation, clip name and direction.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play(IntPtr L) {
            UnityEngine.Animation a1;
            if (!LuaDLL.lua_isnil(L, 1)) {
                a1 = (UnityEngine.Animation) Funcs.GetObj(L, 1);
            } else {
                a1 = null;
            }

            string a2;
            a2 = LuaDLL.lua_tostring(L, 2);

            AnimationOrTween.Direction a3;
            a3 = (AnimationOrTween.Direction)LuaDLL.lua_tointeger(L, 3);

            ActiveAnimation o = ActiveAnimation.Play(a1,a2,a3);
            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        /// <summary>
        /// Two-argument overload with no clip name, so the direction sits at index 2 rather than 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play3(IntPtr L) {
            UnityEngine.Animation a1;
            if (!LuaDLL.lua_isnil(L, 1)) {
                a1 = (UnityEngine.Animation) Funcs.GetObj(L, 1);
            } else {
                a1 = null;
            }

            AnimationOrTween.Direction a2;
            a2 = (AnimationOrTween.Direction)LuaDLL.lua_tointeger(L, 2);

            ActiveAnimation o = ActiveAnimation.Play(a1,a2);
            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        /// <summary>
        /// Same argument layout as Play2, but index 1 is cast to Animator, which selects the
        /// Animator overload of Play.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play4(IntPtr L) {
            UnityEngine.Animator a1;
            if (!LuaDLL.lua_isnil(L, 1)) {
                a1 = (UnityEngine.Animator) Funcs.GetObj(L, 1);
            } else {
                a1 = null;
            }

            string a2;
            a2 = LuaDLL.lua_tostring(L, 2);

            AnimationOrTween.Direction a3;
            a3 = (AnimationOrTween.Direction)LuaDLL.lua_tointeger(L, 3);

            AnimationOrTween.EnableCondition a4;
            a4 = (AnimationOrTween.EnableCondition)LuaDLL.lua_tointeger(L, 4);

            AnimationOrTween.DisableCondition a5;
            a5 = (AnimationOrTween.DisableCondition)LuaDLL.lua_tointeger(L, 5);

            ActiveAnimation o = ActiveAnimation.Play(a1,a2,a3,a4,a5);
            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        /// <summary>
        /// Pushes true when the userdata address at index 1 has no entry in objs, or the entry is
        /// null or fails the object's boolean test (as a destroyed Unity object does); otherwise it
        /// pushes false.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            IntPtr self = LuaDLL.lua_touserdata(L, 1);
            ActiveAnimation obj = null;
            object o = null;
            if (objs.TryGetValue(self.ToInt64(), out o)) {
                obj = (ActiveAnimation) o;
                LuaDLL.lua_pushboolean(L, obj == null || !obj);
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Called once per phase. SetMtLink fetches the class table by type, so it depends on
        /// Register having run earlier for ActiveAnimation.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(ActiveAnimation));
                break;
            }
        }

        public static void Register(IntPtr L) {
            // Each pushcfunction/setfield pair stores one function in the table at -2 and pops the
            // function, leaving the table on top for the next pair.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_current);
            LuaDLL.lua_setfield(L, -2, "get_current");
            LuaDLL.lua_pushcfunction(L, set_current);
            LuaDLL.lua_setfield(L, -2, "set_current");
            LuaDLL.lua_pushcfunction(L, get_isPlaying);
            LuaDLL.lua_setfield(L, -2, "get_isPlaying");
            LuaDLL.lua_pushcfunction(L, Finish);
            LuaDLL.lua_setfield(L, -2, "Finish");
            LuaDLL.lua_pushcfunction(L, Reset);
            LuaDLL.lua_setfield(L, -2, "Reset");
            LuaDLL.lua_pushcfunction(L, Play2);
            LuaDLL.lua_setfield(L, -2, "Play2");
            LuaDLL.lua_pushcfunction(L, Play);
            LuaDLL.lua_setfield(L, -2, "Play");
            LuaDLL.lua_pushcfunction(L, Play3);
            LuaDLL.lua_setfield(L, -2, "Play3");
            LuaDLL.lua_pushcfunction(L, Play4);
            LuaDLL.lua_setfield(L, -2, "Play4");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(ActiveAnimation));
            // Drops the table so the stack ends as it began, provided RegisterClassTable leaves
            // the table in place.
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(ActiveAnimation));
            if (LuaStatic.GetClassMetatable(L, typeof(ActiveAnimation))) {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // The stack now holds the class table; this pushes the script-facing table, which
            // receives a name and the GC hook.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "ActiveAnimation");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            // createcstable is called with the class table, the script-facing table and the second
            // new table. With the function on top, each pushvalue -4 reaches three slots down,
            // copying those three tables in turn.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Sets the second table as the metatable of the script-facing table and pops it.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // Registering the table in package.loaded makes require("ActiveAnimation") return it.
            LuaDLL.lua_setfield(L, -2, "ActiveAnimation");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ActiveAnimation")) {
                // The table is bound to a global only when the mapper accepts the short name.
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "ActiveAnimation");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(ActiveAnimation));
            // The five values removed are the class table, script-facing table, package,
            // package.loaded and the copy pushed for RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }

        /// <summary>
        /// Alias of the shared LuaStatic.objs map, keyed by userdata address as read in get_isnil.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;
    }
}
