/*
 * Exposes an FxOne object to Lua. Each static callback takes the FxOne instance from stack slot 1
 * and either reads or writes one member or calls one method with arguments from later slots. It
 * then returns how many results it pushed. Initialize runs in phases: Register builds a table of
 * these callbacks and hands it to LuaStatic, and SetMtLink later fetches that class table and
 * builds the metatable chain, the package.loaded entry and an optional global for the type.
 */
namespace LuaGenerated {
    using System;
    using System.Collections.Generic;
    using LuaInterface;
    using UnityEngine;

    public class LuaFxOne {
        /// <summary>
        /// This is the same dictionary instance as LuaStatic.objs; get_isnil looks objects up in it
        /// by userdata address.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        public LuaFxOne() {}

        /// <summary>
        /// Every instance callback starts this way: slot 1 is cast with as, so a value of the wrong
        /// type and a missing object both come out null.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Stable(IntPtr L) {
            FxOne obj = Funcs.GetObj(L, 1) as FxOne;

            // On a null self, a traceback with "nullobj call" is produced and a Lua error is
            // raised instead of touching the object.
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);

                return 1;
            }

            LuaDLL.lua_pushboolean(L, obj.Stable);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Stable(IntPtr L) {
            FxOne obj = Funcs.GetObj(L, 1) as FxOne;

            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);

                return 1;
            }

            // lua_toboolean follows Lua truthiness: only nil, false or an absent second argument
            // give false, so 0 or "" set Stable to true.
            obj.Stable = LuaDLL.lua_toboolean(L, 2);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_id(IntPtr L) {
            FxOne obj = Funcs.GetObj(L, 1) as FxOne;

            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);

                return 1;
            }

            LuaDLL.lua_pushinteger(L, obj.id);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_id(IntPtr L) {
            FxOne obj = Funcs.GetObj(L, 1) as FxOne;

            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);

                return 1;
            }

            // lua_tointeger gives 0 for a non-numeric or absent argument. In an unchecked context
            // the (int) cast keeps the low 32 bits, so 4294967297 becomes 1.
            obj.id = (int)LuaDLL.lua_tointeger(L, 2);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play(IntPtr L) {
            FxOne obj = Funcs.GetObj(L, 1) as FxOne;

            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);

                return 1;
            }

            float delay = 0f;
            // lua_tonumber yields 0 when slot 2 is absent or not convertible, so calling Play()
            // with no argument plays with zero delay.
            delay = (float)LuaDLL.lua_tonumber(L, 2);
            obj.Play(delay);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play2(IntPtr L) {
            FxOne obj = Funcs.GetObj(L, 1) as FxOne;

            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);

                return 1;
            }

            float delay = 0f;
            delay = (float)LuaDLL.lua_tonumber(L, 2);
            bool forceRestart = false;
            // The same truthiness rule applies here: forceRestart is false only when slot 3 is
            // nil, false or missing.
            forceRestart = LuaDLL.lua_toboolean(L, 3);
            obj.Play2(delay, forceRestart);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Stop(IntPtr L) {
            FxOne obj = Funcs.GetObj(L, 1) as FxOne;

            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);

                return 1;
            }

            obj.Stop();

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int StopPlay(IntPtr L) {
            FxOne obj = Funcs.GetObj(L, 1) as FxOne;

            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);

                return 1;
            }

            obj.StopPlay();

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int IsPlaying(IntPtr L) {
            FxOne obj = Funcs.GetObj(L, 1) as FxOne;

            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);

                return 1;
            }

            bool o = obj.IsPlaying();
            LuaDLL.lua_pushboolean(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetParticleSystemsMaxLifeTime(IntPtr L) {
            FxOne obj = Funcs.GetObj(L, 1) as FxOne;

            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);

                return 1;
            }

            float o = obj.GetParticleSystemsMaxLifeTime();
            LuaDLL.lua_pushnumber(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            // Tells Lua whether its handle still maps to an object. The userdata address in slot 1
            // is the key into objs, and either a missing entry or a null stored value pushes true.
            // Unlike the other callbacks, no null-self error is raised here.
            IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
            FxOne o = null;

            object obj = null;

            if (objs.TryGetValue(ptr.ToInt64(), out obj)) {
                o = (FxOne)obj;
                LuaDLL.lua_pushboolean(L, o == null);
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;

        }

        /// <summary>
        /// SetMtLink fetches the class table through LuaStatic.GetClassTable, which pairs with the
        /// RegisterClassTable call in Register, so the LUA_REGISTER phase has to come first. Other
        /// enum values do nothing.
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
                LuaStringToTypeMapper.Instance.AddClassType(typeof(FxOne));
                break;
            }
        }

        public static void Register(IntPtr L) {
            // Each lua_setfield at -2 stores the function just pushed into the table beneath it
            // and pops the function, so the table stays on top. unbind maps to
            // LuaStatic.dummyFunction.
            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushcfunction(L, get_Stable);
            LuaDLL.lua_setfield(L, -2, "get_Stable");
            LuaDLL.lua_pushcfunction(L, set_Stable);
            LuaDLL.lua_setfield(L, -2, "set_Stable");
            LuaDLL.lua_pushcfunction(L, get_id);
            LuaDLL.lua_setfield(L, -2, "get_id");
            LuaDLL.lua_pushcfunction(L, set_id);
            LuaDLL.lua_setfield(L, -2, "set_id");
            LuaDLL.lua_pushcfunction(L, Play);
            LuaDLL.lua_setfield(L, -2, "Play");
            LuaDLL.lua_pushcfunction(L, Play2);
            LuaDLL.lua_setfield(L, -2, "Play2");
            LuaDLL.lua_pushcfunction(L, Stop);
            LuaDLL.lua_setfield(L, -2, "Stop");
            LuaDLL.lua_pushcfunction(L, StopPlay);
            LuaDLL.lua_setfield(L, -2, "StopPlay");
            LuaDLL.lua_pushcfunction(L, IsPlaying);
            LuaDLL.lua_setfield(L, -2, "IsPlaying");
            LuaDLL.lua_pushcfunction(L, GetParticleSystemsMaxLifeTime);
            LuaDLL.lua_setfield(L, -2, "GetParticleSystemsMaxLifeTime");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(FxOne));
            LuaDLL.lua_pop(L, 1);
            return;
        }

        public static void SetMtLink(IntPtr L) {
            // Leaves the class table on the stack. When GetClassMetatable reports true,
            // lua_setmetatable on -2 makes the value it supplied that table's metatable.
            LuaStatic.GetClassTable(L, typeof(FxOne));

            if (LuaStatic.GetClassMetatable(L, typeof(FxOne))) {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // This new table carries the type name and the GameObjectGC collector under __gc.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "FxOne");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            // Each pushvalue -4 reaches one slot deeper as the stack grows. As a result,
            // createcstable receives the class table, the named table and the empty table, in that
            // order, and returns nothing.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Makes the empty table, now on top, the metatable of the named table.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // package.loaded.FxOne is set to the named table, so require "FxOne" returns it.
            LuaDLL.lua_setfield(L, -2, "FxOne");

            // The same table also becomes the global FxOne, but only when the type mapper accepts
            // the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("FxOne")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "FxOne");
            }

            // Pushes the named table again for RegisterUserdataMetatable. The pop of 5 that
            // follows is sized for the class table, the named table, package, package.loaded and
            // this copy.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(FxOne));
            LuaDLL.lua_pop(L, 5);
            return;
        }
    }
}
