/*
 * Exposes the TweenVolume component to Lua as static callbacks that read arguments from Lua stack
 * slots and push results back, returning how many values they pushed. Instance callbacks expect
 * the component userdata in slot 1 and raise a Lua error when it is missing or destroyed. Begin is
 * static and takes its arguments from slots 1 to 3. Initialize is called once per setup phase.
 * Register builds the function table, SetMtLink wires the metatables and publishes the type under
 * package.loaded and possibly as a global, and the type-name phase records the class with
 * LuaStringToTypeMapper.
 */
namespace LuaGenerated {
    using System;

    /// <summary>
    /// Tween the audio source's volume.
    /// </summary>
    public class LuaTweenVolume {
        /// <summary>
        /// Holds the same dictionary instance as LuaStatic.objs, not a copy, so get_isnil sees
        /// every userdata-address entry recorded by the shared bridge.
        /// </summary>
        public readonly static System.Collections.Generic.Dictionary<long, object> objs=LuaInterface.LuaStatic.objs;
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_audioSource(IntPtr L)
        {
            // The as-cast leaves obj null when slot 1 holds some other type, so a wrong receiver
            // is reported the same way as a missing one.
            TweenVolume obj = LuaInterface.Funcs.GetObj(L, 1) as TweenVolume;
            // Casting to UnityEngine.Object makes the comparison use Unity's overloaded equality,
            // so a destroyed component also counts as null here.
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // A missing audio source is still pushed, as null, so both branches leave the one
            // result that the return count of 1 promises.
            if ((UnityEngine.Object)obj.audioSource == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.audioSource);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_value(IntPtr L)
        {
            TweenVolume obj = LuaInterface.Funcs.GetObj(L, 1) as TweenVolume;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The float value is pushed as a Lua number, and returning 1 tells Lua that one result
            // is on the stack.
            LuaInterface.LuaDLL.lua_pushnumber(L, obj.value);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_value(IntPtr L)
        {
            TweenVolume obj = LuaInterface.Funcs.GetObj(L, 1) as TweenVolume;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tonumber yields 0 for a non-numeric argument, so passing nil sets value to 0
            // instead of failing.
            obj.value = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            // A setter pushes nothing, so it returns 0 results.
            return 0;
        }


        /// <summary>
        /// Begin the tweening process.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Begin(IntPtr L)
        {
            UnityEngine.GameObject go = null;
            // A nil first argument is passed on as a null GameObject. Anything else is cast
            // directly, which throws if the object is not a GameObject.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                go = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                go = null;
            }
            float duration = 0f;
            // Missing or non-numeric duration and amount become 0. For example, Begin(go) calls
            // TweenVolume.Begin(go, 0, 0).
            duration = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            float amount = 0f;
            amount = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
            TweenVolume v = TweenVolume.Begin(go, duration, amount);
            // The returned component, or null, is pushed as the single Lua result.
            if (v == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, v);
            }return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetStartToCurrentValue(IntPtr L)
        {
            TweenVolume obj = LuaInterface.Funcs.GetObj(L, 1) as TweenVolume;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Forwards to the component's own method and pushes nothing, hence 0 results.
            obj.SetStartToCurrentValue();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetEndToCurrentValue(IntPtr L)
        {
            TweenVolume obj = LuaInterface.Funcs.GetObj(L, 1) as TweenVolume;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.SetEndToCurrentValue();
            return 0;
        }

        //@@@lua static

    //@@@lua
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int get_isnil(IntPtr L)
    {
// Reads the raw userdata address in slot 1 and looks it up in objs instead of calling GetObj, so
// no error is raised. It pushes true when there is no entry or the mapped component is destroyed,
// and false only for a live one.
IntPtr p = LuaInterface.LuaDLL.lua_touserdata(L, 1);
        TweenVolume obj = null;
        object t=null;
        if (objs.TryGetValue(p.ToInt64(), out t))
        {
            obj = (TweenVolume)t;
            LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)obj == (UnityEngine.Object)null);
        }else
        {
        LuaInterface.LuaDLL.lua_pushboolean(L, true);
        }
        return 1;
    }

    /// <summary>
    /// Handles one setup phase per call. Enum values other than the three handled here fall through
    /// the switch and do nothing.
    /// </summary>
    public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
                    switch (initializeType)
        {
            case LuaInitializeType.LUA_REGISTER:
            {
                Register(L);
                break;
            }
            case LuaInitializeType.LUA_SET_MTLINK:
            {
                SetMtLink(L);
                break;
            }
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
            {
                LuaStringToTypeMapper.Instance.AddClassType(typeof(TweenVolume));
                break;
            }
        }
        }


        public static void Register(IntPtr L)
        {
        // Each pushcfunction/setfield(-2) pair stores one callback in this table under its Lua
        // name and pops the function, so the table stays on top for the next pair.
        LuaInterface.LuaDLL.lua_newtable(L);

        //@@@register_eventfuncs
                        LuaInterface.LuaDLL.lua_pushcfunction(L, get_audioSource);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "get_audioSource");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, get_value);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "get_value");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, set_value);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "set_value");


        //@@@register_funcs
                        LuaInterface.LuaDLL.lua_pushcfunction(L, Begin);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "Begin");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, SetStartToCurrentValue);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "SetStartToCurrentValue");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, SetEndToCurrentValue);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "SetEndToCurrentValue");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "get_isnil");

                        LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
                        LuaInterface.LuaDLL.lua_setfield(L, ( - 2), "unbind");

       // After the table is handed to RegisterClassTable, pop(1) removes the table pushed at the
       // start of Register.
       LuaInterface.LuaStatic.RegisterClassTable(L,typeof(TweenVolume));
                LuaInterface.LuaDLL.lua_pop(L, 1);

        }

        public static void SetMtLink(IntPtr L)
        {
        // Looks the class table up by the same type key that Register passes to
        // RegisterClassTable. When GetClassMetatable reports success, setmetatable(-2) pops the
        // value it pushed and attaches it to the class table beneath.
        LuaInterface.LuaStatic.GetClassTable(L, typeof(TweenVolume));
        if (LuaInterface.LuaStatic.GetClassMetatable(L,typeof(TweenVolume)))
        {
        LuaInterface.LuaDLL.lua_setmetatable(L, (-2));
        }            LuaInterface.LuaDLL.lua_newtable(L);
// The new table M gets name and __gc fields here and is the table later pushed for
// RegisterUserdataMetatable.
LuaInterface.LuaDLL.lua_pushstring(L, "TweenVolume");
LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
        LuaInterface.LuaDLL.lua_pushcfunction(L,LuaInterface.LuaStatic.GameObjectGC);
        LuaInterface.LuaDLL.lua_setfield(L,(-2),"__gc");
        // Stack trace: with the class table C, M and this fresh table P in place, each
        // pushvalue(-4) reaches past the values just pushed. createcstable is therefore called
        // with C, M and P in that order. pcall(3, 0) pops the function and its arguments, and
        // setmetatable(-2) then pops P and makes it M's metatable.
        LuaInterface.LuaDLL.lua_newtable(L);
        LuaInterface.LuaDLL.lua_getglobal(L,"createcstable");
        LuaInterface.LuaDLL.lua_pushvalue(L, -4);
        LuaInterface.LuaDLL.lua_pushvalue(L, -4);
        LuaInterface.LuaDLL.lua_pushvalue(L, -4);
        LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
        LuaInterface.LuaDLL.lua_setmetatable(L, -2);

        // M, now two slots below package.loaded, is stored as package.loaded.TweenVolume. The
        // global of the same name is set only when the mapper accepts the short name.
        LuaInterface.LuaDLL.lua_getglobal(L, "package");
        LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
        LuaInterface.LuaDLL.lua_pushvalue(L, -3);
        LuaInterface.LuaDLL.lua_setfield(L,-2, "TweenVolume");
        if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenVolume"))
        {
        LuaInterface.LuaDLL.lua_pushvalue(L, -3);
        LuaInterface.LuaDLL.lua_setglobal(L,"TweenVolume");
        }LuaInterface.LuaDLL.lua_pushvalue(L,-3);
        // The pushvalue just before this call puts M on top again for RegisterUserdataMetatable.
        // pop(5) then discards the entries this method built up.
        LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(TweenVolume));
        LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
