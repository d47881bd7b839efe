/*
 * Exposes TweenPosition to Lua scripts through static functions that follow the Lua C-function
 * protocol. Each function reads its arguments from the Lua stack of L, calls the matching property
 * or method of TweenPosition, pushes any result and returns how many values it pushed. Instance
 * wrappers expect the object at stack index 1 and a new value, if any, at index 2. Initialize runs
 * one setup phase per call. Register hands LuaStatic a table of these functions keyed by name, and
 * SetMtLink builds the table Lua code sees as TweenPosition and links its metatables. get_isnil
 * looks objects up in the pointer-keyed dictionary shared with LuaStatic.
 */
namespace LuaGenerated
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class LuaTweenPosition
    {
        #region Register functions

        /// <summary>
        /// Each delegate passed to Lua is created once, on first registration, and kept in a static
        /// field so it stays referenced while native code may still call it. _func1 to _func17
        /// follow the order of Register, _func18 backs unbind and _func19 backs __gc in SetMtLink.
        /// </summary>
        static LuaInterface.lua_CFunction _func1;
        static LuaInterface.lua_CFunction _func2;
        static LuaInterface.lua_CFunction _func3;
        static LuaInterface.lua_CFunction _func4;
        static LuaInterface.lua_CFunction _func5;
        static LuaInterface.lua_CFunction _func6;
        static LuaInterface.lua_CFunction _func7;
        static LuaInterface.lua_CFunction _func8;
        static LuaInterface.lua_CFunction _func9;
        static LuaInterface.lua_CFunction _func10;
        static LuaInterface.lua_CFunction _func11;
        static LuaInterface.lua_CFunction _func12;
        static LuaInterface.lua_CFunction _func13;
        static LuaInterface.lua_CFunction _func14;
        static LuaInterface.lua_CFunction _func15;
        static LuaInterface.lua_CFunction _func16;
        static LuaInterface.lua_CFunction _func17;
        static LuaInterface.lua_CFunction _func18;
        static LuaInterface.lua_CFunction _func19;

        /// <summary>
        /// MonoPInvokeCallback lets this static method be called back from native code on AOT
        /// platforms. A missing value at index 1, or one that is not a TweenPosition, fails the
        /// `as` cast and raises a Lua error with a traceback. The return after lua_error is reached
        /// only if lua_error returns to C#.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_cachedTransform(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Both branches push through AddGameObject2Lua, and a missing transform is passed as
            // an explicit null. Every path reports one result.
            if (self.cachedTransform == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, self.cachedTransform);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_cachedTransform(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // A nil argument clears the field. Any other value goes through a direct cast, so an
            // object that is not a Transform throws InvalidCastException rather than taking the
            // Lua error path used for self.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                self.cachedTransform = (Transform)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                self.cachedTransform = null;
            }
            // Setters push nothing, so they report zero results.
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_position(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The Vector3 struct is copied out of the property and written to Lua by
            // WriteVector3ToLua. The value, from and to getters follow the same pattern.
            Vector3 result = self.position;
            LuaInterface.LuaStatic.WriteVector3ToLua(L, result);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_position(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 v;
            // ReadVector3FromLua overwrites this default straight away by reading the vector at
            // index 2. How a non-vector argument is treated is left to that helper.
            v = default(Vector3);

            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            self.position = v;
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_value(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 result = self.value;
            LuaInterface.LuaStatic.WriteVector3ToLua(L, result);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_value(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 v;
            v = default(Vector3);

            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            self.value = v;
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_from(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 result = self.from;
            LuaInterface.LuaStatic.WriteVector3ToLua(L, result);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_from(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 v;
            v = default(Vector3);

            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            self.from = v;
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_to(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 result = self.to;
            LuaInterface.LuaStatic.WriteVector3ToLua(L, result);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_to(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 v;
            v = default(Vector3);

            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            self.to = v;
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_worldSpace(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // worldSpace crosses as a native Lua boolean, not as an object reference.
            LuaInterface.LuaDLL.lua_pushboolean(L, self.worldSpace);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_worldSpace(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness, where only nil and false give false. Passing 0
            // therefore sets worldSpace to true, and leaving the argument out sets it to false.
            self.worldSpace = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Begin(IntPtr L)
        {
            // Begin is static, so index 1 is the target GameObject, not self. Nil becomes a null
            // GameObject and is passed on to TweenPosition.Begin unchanged, while a value that is
            // not a GameObject throws InvalidCastException.
            GameObject go = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                go = (GameObject)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                go = null;
            }
            float duration = 0f;
            // lua_tonumber converts numeric strings and returns 0 for values it cannot convert.
            // For example, "1.5" gives 1.5 and a table gives 0; the double is then narrowed to
            // float.
            duration = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            Vector3 arg1;
            Vector3 v;
            v = default(Vector3);

            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 3);
            arg1 = v;
            // The tween returned by Begin is pushed as the single result, and a null tween is
            // passed as an explicit null.
            TweenPosition o = TweenPosition.Begin(go, duration, arg1);
            if (o == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            }
            return 1;
        }

        /// <summary>
        /// Lua cannot pick overloads by signature, so the four-argument Begin overload is exposed
        /// under the separate name Begin_2. Indices 1 to 3 are read as in Begin.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Begin_2(IntPtr L)
        {
            GameObject go = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                go = (GameObject)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                go = null;
            }
            float duration = 0f;
            duration = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            Vector3 arg1;
            Vector3 v;
            v = default(Vector3);

            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 3);
            arg1 = v;
            bool arg2 = false;
            // Index 4 follows Lua truthiness, so leaving it out passes false to the overload.
            arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 4);
            TweenPosition o = TweenPosition.Begin(go, duration, arg1, arg2);
            if (o == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetStartToCurrentValue(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // SetStartToCurrentValue and SetEndToCurrentValue take no Lua arguments beyond the
            // object and return no values.
            self.SetStartToCurrentValue();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetEndToCurrentValue(IntPtr L)
        {
            TweenPosition self = LuaInterface.Funcs.GetObj(L, 1) as TweenPosition;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            self.SetEndToCurrentValue();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // The raw userdata address at index 1, widened to a long, is the key into objs. An
            // address with no entry pushes true.
            IntPtr oldp = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            TweenPosition self = null;
            object o = default(object);

            if (objs.TryGetValue(oldp.ToInt64(), out o))
            {
                // An entry that is not a TweenPosition makes this cast throw. For a stored entry,
                // the pushed boolean is the result of TweenPosition's own == null comparison.
                self = (TweenPosition)o;
                LuaInterface.LuaDLL.lua_pushboolean(L, self == null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        /// <summary>
        /// objs refers to the same dictionary instance as LuaStatic.objs, keyed by userdata address
        /// stored as a long. readonly fixes the reference only; the contents can still change.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // Only the three listed phases do anything. Any other LuaInitializeType value falls
            // through the switch with no effect.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    // This phase only records TweenPosition with the string-to-type mapper and
                    // does not touch the Lua stack.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(TweenPosition));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // The new table stays on the stack while each pushcfunction places a function above
            // it. The table therefore sits at -2 when lua_setfield stores the function under its
            // name and pops it, which leaves the table on top for the next pair.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func1 ?? (_func1 = new LuaInterface.lua_CFunction(get_cachedTransform)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cachedTransform");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func2 ?? (_func2 = new LuaInterface.lua_CFunction(set_cachedTransform)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_cachedTransform");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func3 ?? (_func3 = new LuaInterface.lua_CFunction(get_position)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_position");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func4 ?? (_func4 = new LuaInterface.lua_CFunction(set_position)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_position");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func5 ?? (_func5 = new LuaInterface.lua_CFunction(get_value)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_value");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func6 ?? (_func6 = new LuaInterface.lua_CFunction(set_value)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_value");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func7 ?? (_func7 = new LuaInterface.lua_CFunction(get_from)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_from");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func8 ?? (_func8 = new LuaInterface.lua_CFunction(set_from)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_from");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func9 ?? (_func9 = new LuaInterface.lua_CFunction(get_to)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_to");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func10 ?? (_func10 = new LuaInterface.lua_CFunction(set_to)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_to");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func11 ?? (_func11 = new LuaInterface.lua_CFunction(get_worldSpace)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_worldSpace");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func12 ?? (_func12 = new LuaInterface.lua_CFunction(set_worldSpace)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_worldSpace");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func13 ?? (_func13 = new LuaInterface.lua_CFunction(Begin)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Begin");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func14 ?? (_func14 = new LuaInterface.lua_CFunction(Begin_2)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Begin_2");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func15 ?? (_func15 = new LuaInterface.lua_CFunction(SetStartToCurrentValue)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetStartToCurrentValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func16 ?? (_func16 = new LuaInterface.lua_CFunction(SetEndToCurrentValue)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetEndToCurrentValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func17 ?? (_func17 = new LuaInterface.lua_CFunction(get_isnil)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is bound to LuaStatic.dummyFunction, not to a method of this class.
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func18 ?? (_func18 = new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            // RegisterClassTable receives the filled table from the top of the stack. The pop then
            // removes one slot, balancing the lua_newtable above.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(TweenPosition));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        #endregion

        public static void SetMtLink(IntPtr L)
        {
            // The stack trace below starts from the class table C that GetClassTable leaves on
            // top. When GetClassMetatable returns true, lua_setmetatable attaches the top value to
            // the table at -2 and pops it.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(TweenPosition));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(TweenPosition)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            // This table, T1, gets a name field and a __gc entry bound to LuaStatic.GameObjectGC.
            // T1 is the value that package.loaded and the optional global expose.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "TweenPosition");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, _func19 ?? (_func19 = new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC)));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // With T2 pushed and createcstable fetched, the stack ends C, T1, T2, f, and each
            // lua_pushvalue(L, -4) reaches three slots back. That yields copies of C, then T1,
            // then T2, so the call is createcstable(C, T1, T2) with no results. pcall pops the
            // function and its three arguments.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // T2 becomes T1's metatable and is popped, which leaves C and T1.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            // After package and package.loaded are fetched, the stack is C, T1, package, loaded.
            // Index -3 is therefore T1, and storing it in loaded lets require("TweenPosition")
            // return it.
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TweenPosition");
            // The global is set only when the mapper accepts the short name. lua_setglobal pops
            // its copy, so the stack stays at four slots either way.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenPosition"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "TweenPosition");
            }
            // A last copy of T1 is on top when RegisterUserdataMetatable runs. The pop of five
            // then removes C, T1, package, loaded and that copy, provided the helper leaves the
            // stack level as it found it.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(TweenPosition));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
