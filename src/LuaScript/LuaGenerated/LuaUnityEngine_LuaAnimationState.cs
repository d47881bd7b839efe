/*
 * Exposes UnityEngine.AnimationState to Lua through static callbacks with the lua_CFunction
 * signature. Every accessor and method reads the wrapped object from stack slot 1 with
 * Funcs.GetObj and raises a Lua error with a traceback when that is not an AnimationState. Setters
 * and methods then read their arguments from slot 2 onward. Enum properties cross as integers and
 * float properties as Lua numbers. Initialize runs in phases: Register builds a table of the
 * callbacks and hands it to LuaStatic.RegisterClassTable, and SetMtLink later fetches that class
 * table, links metatables, and publishes a per-type table in package.loaded, optionally as a
 * global, and as the userdata metatable.
 */
namespace LuaGenerated.LuaUnityEngine {
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using LuaInterface;
    
    
    public class LuaAnimationState {

        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, so entries added through
        /// either name are visible through both.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
        
        /// <summary>
        /// Every member is static, so instances carry no state.
        /// </summary>
        public LuaAnimationState() {
        }
        
        /// <summary>
        /// Getters return 1 because they push exactly one result. Setters return 0 because they
        /// push nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_enabled(IntPtr L) {
            // The 'as' cast yields null both when slot 1 resolves to nothing and when it resolves
            // to an object of another type, so both cases take the error path below.
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, obj.enabled);
            return 1;
        }
        
        /// <summary>
        /// Slot 2 follows Lua truthiness: nil, false or a missing argument disables the state,
        /// while any other value enables it, including the number 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_enabled(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            obj.enabled = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_weight(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The float widens to a Lua number, so reading back a value Lua wrote may differ
            // slightly from the double that Lua passed in.
            LuaDLL.lua_pushnumber(L, obj.weight);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_weight(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Standard lua_tonumber gives 0 for a value that is not a number or a numeric string,
            // so a missing argument sets the weight to 0.
            obj.weight = ((float)(LuaDLL.lua_tonumber(L, 2)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_wrapMode(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The enum goes to Lua as its underlying integer, and set_wrapMode expects the same
            // integer codes back.
            LuaDLL.lua_pushinteger(L, ((int)(obj.wrapMode)));
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_wrapMode(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The integer is cast straight to WrapMode with no range check, so any integer is
            // stored as given.
            obj.wrapMode = ((UnityEngine.WrapMode)(LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_time(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, obj.time);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_time(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The value is narrowed from a Lua number to float before it is assigned. A
            // non-numeric argument becomes 0, which rewinds the state to its start.
            obj.time = ((float)(LuaDLL.lua_tonumber(L, 2)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_normalizedTime(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, obj.normalizedTime);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_normalizedTime(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Takes the same narrowing and zero default as set_time, but the value is expressed as
            // a fraction of the clip rather than in seconds.
            obj.normalizedTime = ((float)(LuaDLL.lua_tonumber(L, 2)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_speed(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, obj.speed);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_speed(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // A non-numeric or missing argument yields 0 here as well, so the speed is set to 0.
            obj.speed = ((float)(LuaDLL.lua_tonumber(L, 2)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_normalizedSpeed(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, obj.normalizedSpeed);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_normalizedSpeed(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Receives the same narrowing and zero default as the other float setters.
            obj.normalizedSpeed = ((float)(LuaDLL.lua_tonumber(L, 2)));
            return 0;
        }
        
        /// <summary>
        /// Only a getter is registered for length, so Lua scripts can read it but cannot assign it.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_length(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, obj.length);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_layer(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, obj.layer);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_layer(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The value from lua_tointeger is explicitly cast to int before it is assigned to the
            // layer.
            obj.layer = ((int)(LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_clip(IntPtr L) {
            // Both branches push through AddGameObject2Lua, so Lua always receives one value. A
            // missing clip is passed as an explicit null.
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if ((obj.clip == null)) {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else {
                LuaStatic.AddGameObject2Lua(L, obj.clip);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_name(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushstring(L, obj.name);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_name(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The string is taken from slot 2 as lua_tostring returns it, so numbers convert to
            // their text form.
            obj.name = LuaDLL.lua_tostring(L, 2);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_blendMode(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Like wrapMode, the blend mode crosses the boundary as its integer code.
            LuaDLL.lua_pushinteger(L, ((int)(obj.blendMode)));
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_blendMode(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The cast applies no range check, so any integer is stored as given.
            obj.blendMode = ((UnityEngine.AnimationBlendMode)(LuaDLL.lua_tointeger(L, 2)));
            return 0;
        }
        
        /// <summary>
        /// Lua call shape is state:AddMixingTransform(transform, recursive). Slot 2 may be nil, and
        /// slot 3 is read with Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int AddMixingTransform(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            Transform mix;
            // A nil slot 2 becomes a null Transform. Any other value goes through a direct cast,
            // which throws InvalidCastException if GetObj returns something that is not a
            // Transform.
            if ((LuaDLL.lua_isnil(L, 2) == false)) {
                mix = ((Transform)(Funcs.GetObj(L, 2)));
            }
            else {
                mix = null;
            }
            bool recursive;
            // A missing third argument reads as false, so by default only the given transform is
            // added, without its children.
            recursive = LuaDLL.lua_toboolean(L, 3);
            obj.AddMixingTransform(mix, recursive);
            return 0;
        }
        
        /// <summary>
        /// Takes its transform argument from slot 2 by the same rules as AddMixingTransform, but
        /// has no recursive flag.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RemoveMixingTransform(IntPtr L) {
            UnityEngine.AnimationState obj = Funcs.GetObj(L, 1) as UnityEngine.AnimationState;
            if (obj == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            Transform mix;
            if ((LuaDLL.lua_isnil(L, 2) == false)) {
                mix = ((Transform)(Funcs.GetObj(L, 2)));
            }
            else {
                mix = null;
            }
            obj.RemoveMixingTransform(mix);
            return 0;
        }
        
        /// <summary>
        /// Called once per initialization phase. Any phase value not listed here does nothing for
        /// this type.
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
                    // Records the type with the shared mapper, which SetMtLink later consults
                    // through IsValidTypeShortName before creating a global.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.AnimationState));
                    break;
            }
        }
        
        /// <summary>
        /// Builds the method table on top of the stack. Each pushcfunction/setfield pair stores one
        /// callback under its name and pops it, leaving the table at -1 for the next pair.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_enabled);
            LuaDLL.lua_setfield(L, -2, "get_enabled");
            LuaDLL.lua_pushcfunction(L, set_enabled);
            LuaDLL.lua_setfield(L, -2, "set_enabled");
            LuaDLL.lua_pushcfunction(L, get_weight);
            LuaDLL.lua_setfield(L, -2, "get_weight");
            LuaDLL.lua_pushcfunction(L, set_weight);
            LuaDLL.lua_setfield(L, -2, "set_weight");
            LuaDLL.lua_pushcfunction(L, get_wrapMode);
            LuaDLL.lua_setfield(L, -2, "get_wrapMode");
            LuaDLL.lua_pushcfunction(L, set_wrapMode);
            LuaDLL.lua_setfield(L, -2, "set_wrapMode");
            LuaDLL.lua_pushcfunction(L, get_time);
            LuaDLL.lua_setfield(L, -2, "get_time");
            LuaDLL.lua_pushcfunction(L, set_time);
            LuaDLL.lua_setfield(L, -2, "set_time");
            LuaDLL.lua_pushcfunction(L, get_normalizedTime);
            LuaDLL.lua_setfield(L, -2, "get_normalizedTime");
            LuaDLL.lua_pushcfunction(L, set_normalizedTime);
            LuaDLL.lua_setfield(L, -2, "set_normalizedTime");
            LuaDLL.lua_pushcfunction(L, get_speed);
            LuaDLL.lua_setfield(L, -2, "get_speed");
            LuaDLL.lua_pushcfunction(L, set_speed);
            LuaDLL.lua_setfield(L, -2, "set_speed");
            LuaDLL.lua_pushcfunction(L, get_normalizedSpeed);
            LuaDLL.lua_setfield(L, -2, "get_normalizedSpeed");
            LuaDLL.lua_pushcfunction(L, set_normalizedSpeed);
            LuaDLL.lua_setfield(L, -2, "set_normalizedSpeed");
            LuaDLL.lua_pushcfunction(L, get_length);
            LuaDLL.lua_setfield(L, -2, "get_length");
            LuaDLL.lua_pushcfunction(L, get_layer);
            LuaDLL.lua_setfield(L, -2, "get_layer");
            LuaDLL.lua_pushcfunction(L, set_layer);
            LuaDLL.lua_setfield(L, -2, "set_layer");
            LuaDLL.lua_pushcfunction(L, get_clip);
            LuaDLL.lua_setfield(L, -2, "get_clip");
            LuaDLL.lua_pushcfunction(L, get_name);
            LuaDLL.lua_setfield(L, -2, "get_name");
            LuaDLL.lua_pushcfunction(L, set_name);
            LuaDLL.lua_setfield(L, -2, "set_name");
            LuaDLL.lua_pushcfunction(L, get_blendMode);
            LuaDLL.lua_setfield(L, -2, "get_blendMode");
            LuaDLL.lua_pushcfunction(L, set_blendMode);
            LuaDLL.lua_setfield(L, -2, "set_blendMode");
            LuaDLL.lua_pushcfunction(L, AddMixingTransform);
            LuaDLL.lua_setfield(L, -2, "AddMixingTransform");
            LuaDLL.lua_pushcfunction(L, RemoveMixingTransform);
            LuaDLL.lua_setfield(L, -2, "RemoveMixingTransform");
            // The name unbind is mapped to LuaStatic.dummyFunction rather than to a callback
            // defined in this class.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            
            // The table is still on top here, which is where RegisterClassTable finds it.
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.AnimationState));
            
            // Pops the method table so the stack is left as it was on entry.
            LuaDLL.lua_pop(L, 1);
        }
        
        /// <summary>
        /// Requires Register to have run first, since it starts by fetching the class table that
        /// Register stored.
        /// </summary>
        public static void SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.AnimationState));
            // When a class metatable exists, it is pushed and then assigned to the class table,
            // which pops it. Otherwise the stack still holds only the class table.
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.AnimationState))) {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // Starts the per-type table. This table, not the class table, is what gets published
            // below, and its __gc entry routes collection through LuaStatic.GameObjectGC.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "AnimationState");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            // With the stack as class table, type table, new table and function, each pushvalue of
            // -4 copies the next of those three tables. Traced: class at -4 first, then the type
            // table, then the new table, so createcstable receives them in that order.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // The pcall asks for no results, and its status is not checked here.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Makes the third table the metatable of the per-type table and pops it. This leaves
            // the class table and the per-type table on the stack.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Copies the per-type table so that require('UnityEngine.AnimationState') returns it.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.AnimationState");
            // The short global name is set only when the mapper accepts it. The module entry above
            // is set either way.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AnimationState")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "AnimationState");
            }
            // Pushes one more copy of the per-type table for RegisterUserdataMetatable, so wrapped
            // AnimationState objects take it as their metatable.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.AnimationState));
            // Pops five values: the class table, the per-type table, package, package.loaded and
            // the copy pushed for RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
