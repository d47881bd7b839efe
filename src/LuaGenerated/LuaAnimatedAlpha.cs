/*
 * Exposes AnimatedAlpha's alpha value to Lua through a getter and a setter. It follows the same
 * register, metatable-link and type-name phases as the other generated bindings, and get_isnil
 * resolves userdata through the shared objs map.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;
using System.Collections.Generic;

namespace LuaGenerated {
    public class LuaAnimatedAlpha {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_alpha(IntPtr L) {
            // A nil or wrongly typed receiver becomes null and raises a Lua error with a
            // traceback.
            AnimatedAlpha act = Funcs.GetObj(L, 1) as AnimatedAlpha;
            if (act == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Alpha is pushed as a Lua number and widened from float.
            LuaDLL.lua_pushnumber(L, act.alpha);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_alpha(IntPtr L) {
            AnimatedAlpha act = Funcs.GetObj(L, 1) as AnimatedAlpha;
            if (act == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The Lua number is narrowed to float. Because lua_tonumber yields 0 for a missing or
            // non-numeric argument, calling set_alpha with no value sets alpha to 0.
            act.alpha = (float) LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            // True when the address has no objs entry or the entry is null or fails its boolean
            // test (for example a destroyed Unity object).
            IntPtr self = LuaDLL.lua_touserdata(L, 1);
            AnimatedAlpha obj = null;
            object o = null;
            if (objs.TryGetValue(self.ToInt64(), out o)) {
                obj = (AnimatedAlpha) o;
                LuaDLL.lua_pushboolean(L, obj == null || !obj);
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Called once per phase; the LUA_SET_MTLINK phase needs the class table created in the
        /// LUA_REGISTER phase.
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(AnimatedAlpha));
                break;
            }
        }

        public static void Register(IntPtr L) {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_alpha);
            LuaDLL.lua_setfield(L, -2, "get_alpha");
            LuaDLL.lua_pushcfunction(L, set_alpha);
            LuaDLL.lua_setfield(L, -2, "set_alpha");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // The class table holds get_alpha, set_alpha, get_isnil and a dummy unbind, and is
            // popped after it is registered.
            LuaStatic.RegisterClassTable(L, typeof(AnimatedAlpha));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(AnimatedAlpha));
            if (LuaStatic.GetClassMetatable(L, typeof(AnimatedAlpha))) {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "AnimatedAlpha");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            // As in the other bindings, createcstable receives the class table, the script-facing
            // table and this new table, which then becomes the script-facing table's metatable.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "AnimatedAlpha");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AnimatedAlpha")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "AnimatedAlpha");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(AnimatedAlpha));
            // Pops the class table, script-facing table, package, package.loaded and the copy
            // passed to RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }

        /// <summary>
        /// Same shared map as LuaStatic.objs, not a per-class copy.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;
    }
}
