/*
 * Exposes a UISpriteAnimation's frame count, playback rate, name prefix, loop flag and playing
 * state, plus its rebuild and reset methods, to Lua as C callbacks. Each callback takes the target
 * object from stack slot 1, raises a Lua error when that slot does not resolve to a
 * UISpriteAnimation, and setters read the new value from slot 2. Initialize runs one phase per
 * call: LUA_REGISTER builds the method table, LUA_SET_MTLINK wires metatables and publishes the
 * class to Lua, and LUA_ADD_TYPE_NAME records the type with the name mapper.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaUISpriteAnimation
    {
        /// <summary>
        /// Same dictionary instance as LuaStatic.objs, keyed by userdata address; get_isnil looks
        /// objects up here directly.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
        public LuaUISpriteAnimation()
        {
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_frames(IntPtr L)
        {
            // The as-cast gives null both when no object is found and when the object has another
            // type, so both cases take the error path below.
            UISpriteAnimation obj = Funcs.GetObj(L, 1) as UISpriteAnimation;
            if (null == obj)
            {
                LuaStatic.traceback(L, "nullobj call");
                // lua_error raises a Lua error; the return after it only gives the method its int
                // return value.
                LuaDLL.lua_error(L);
                return 1;
            }
            // The returned count tells Lua how many values were pushed: getters push one result,
            // setters push none.
            LuaDLL.lua_pushinteger(L, obj.frames);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_framesPerSecond(IntPtr L)
        {
            UISpriteAnimation obj = Funcs.GetObj(L, 1) as UISpriteAnimation;
            if (null == obj)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.framesPerSecond);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_framesPerSecond(IntPtr L)
        {
            UISpriteAnimation obj = Funcs.GetObj(L, 1) as UISpriteAnimation;
            if (null == obj)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tointeger yields 0 when slot 2 is not a number, so a call with a missing or
            // non-numeric argument sets the rate to 0.
            obj.framesPerSecond = LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_namePrefix(IntPtr L)
        {
            UISpriteAnimation obj = Funcs.GetObj(L, 1) as UISpriteAnimation;
            if (null == obj)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushstring(L, obj.namePrefix);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_namePrefix(IntPtr L)
        {
            UISpriteAnimation obj = Funcs.GetObj(L, 1) as UISpriteAnimation;
            if (null == obj)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tostring also accepts a number in slot 2 and stores its string form, so
            // set_namePrefix(5) stores "5".
            obj.namePrefix = LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_loop(IntPtr L)
        {
            UISpriteAnimation obj = Funcs.GetObj(L, 1) as UISpriteAnimation;
            if (null == obj)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, obj.loop);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_loop(IntPtr L)
        {
            UISpriteAnimation obj = Funcs.GetObj(L, 1) as UISpriteAnimation;
            if (null == obj)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Lua truthiness applies: only nil and false give false, so passing 0 or an empty
            // string turns looping on.
            obj.loop = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isPlaying(IntPtr L)
        {
            UISpriteAnimation obj = Funcs.GetObj(L, 1) as UISpriteAnimation;
            if (null == obj)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // isPlaying has no setter; Lua can only read it.
            LuaDLL.lua_pushboolean(L, obj.isPlaying);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RebuildSpriteList(IntPtr L)
        {
            UISpriteAnimation obj = Funcs.GetObj(L, 1) as UISpriteAnimation;
            if (null == obj)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.RebuildSpriteList();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ResetToBeginning(IntPtr L)
        {
            UISpriteAnimation obj = Funcs.GetObj(L, 1) as UISpriteAnimation;
            if (null == obj)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.ResetToBeginning();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Unlike the other callbacks, this does not go through Funcs.GetObj and never raises;
            // an address missing from objs simply reports true.
            IntPtr ud = LuaDLL.lua_touserdata(L, 1);
            UISpriteAnimation obj = null;
            object v = null;
            if (objs.TryGetValue(ud.ToInt64(), out v))
                obj = (UISpriteAnimation)v;
            LuaDLL.lua_pushboolean(L, null == obj);
            return 1;
        }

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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UISpriteAnimation));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // The new table stays at the top of the stack; each pushcfunction puts a callback
            // above it and setfield at -2 stores that callback in the table under its Lua name.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_frames);
            LuaDLL.lua_setfield(L, -2, "get_frames");
            LuaDLL.lua_pushcfunction(L, get_framesPerSecond);
            LuaDLL.lua_setfield(L, -2, "get_framesPerSecond");
            LuaDLL.lua_pushcfunction(L, set_framesPerSecond);
            LuaDLL.lua_setfield(L, -2, "set_framesPerSecond");
            LuaDLL.lua_pushcfunction(L, get_namePrefix);
            LuaDLL.lua_setfield(L, -2, "get_namePrefix");
            LuaDLL.lua_pushcfunction(L, set_namePrefix);
            LuaDLL.lua_setfield(L, -2, "set_namePrefix");
            LuaDLL.lua_pushcfunction(L, get_loop);
            LuaDLL.lua_setfield(L, -2, "get_loop");
            LuaDLL.lua_pushcfunction(L, set_loop);
            LuaDLL.lua_setfield(L, -2, "set_loop");
            LuaDLL.lua_pushcfunction(L, get_isPlaying);
            LuaDLL.lua_setfield(L, -2, "get_isPlaying");
            LuaDLL.lua_pushcfunction(L, RebuildSpriteList);
            LuaDLL.lua_setfield(L, -2, "RebuildSpriteList");
            LuaDLL.lua_pushcfunction(L, ResetToBeginning);
            LuaDLL.lua_setfield(L, -2, "ResetToBeginning");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // Lua code calling unbind reaches LuaStatic.dummyFunction.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // With the method table on top, it is handed to LuaStatic under this type; the pop
            // then removes it from the stack.
            LuaStatic.RegisterClassTable(L, typeof(UISpriteAnimation));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            // Pushes the class table; the metatable is attached only when GetClassMetatable
            // reports one, and setmetatable pops it again, so the class table stays on top.
            LuaStatic.GetClassTable(L, typeof(UISpriteAnimation));
            if (LuaStatic.GetClassMetatable(L, typeof(UISpriteAnimation)))
                LuaDLL.lua_setmetatable(L, -2);
            // Stack is now class table, then a new type table that gets a name field and a __gc
            // handler.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UISpriteAnimation");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue of -4 copies the next of class table, type table and empty table, so
            // createcstable receives those three in that order.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // createcstable is called with three arguments and no results, leaving class table,
            // type table and empty table on the stack.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is the type table, which becomes package.loaded.UISpriteAnimation, so
            // require("UISpriteAnimation") returns it.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UISpriteAnimation");
            // The global of the same name is set only when the mapper accepts the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UISpriteAnimation"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UISpriteAnimation");            
            }

            // Pushes the type table again as the argument to RegisterUserdataMetatable.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UISpriteAnimation));
            // Pops class table, type table, package, package.loaded and the last type-table copy;
            // this count balances only if RegisterUserdataMetatable leaves the stack as it found
            // it.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
