/*
 * Lets Lua scripts read and write the fields of a UIPlayAnimation component and call its play
 * methods. Each callback finds the component in Lua stack slot 1 and takes any new value from slot
 * 2. It returns how many values it pushed: 1 for getters and 0 for setters and actions. Initialize
 * dispatches on the phase it is given. Register builds the table of callbacks and stores it
 * through LuaStatic.RegisterClassTable, and SetMtLink later fetches that stored table again, so
 * Register has to have run first. The shared objs dictionary, keyed by userdata address, is what
 * get_isnil consults.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Object = UnityEngine.Object;

namespace LuaGenerated
{
    public class LuaUIPlayAnimation
    {
        /// <summary>
        /// Pushes the static UIPlayAnimation.current onto the Lua stack; the return value 1 tells
        /// Lua that one result is waiting there.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_current(IntPtr L)
        {
            // UnityEngine.Object overloads ==, so a component that has been destroyed also
            // compares equal to null here and goes to Lua as nil rather than as a dead object.
            if (UIPlayAnimation.current == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, UIPlayAnimation.current);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_current(IntPtr L)
        {
            // Lua nil clears the static; any other value is cast directly, so a non-nil argument
            // of another type makes the cast throw instead of being silently ignored.
            if (!LuaDLL.lua_isnil(L, 1))
            {
                UIPlayAnimation.current = (UIPlayAnimation)Funcs.GetObj(L, 1);
            }
            else
            {
                UIPlayAnimation.current = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_target(IntPtr L)
        {
            // The as cast gives null both when slot 1 holds no object and when it holds an object
            // of another type, and either case takes the error path below.
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                // A Lua traceback with the message is built and lua_error raises it to the Lua
                // caller; the following return only gives the C# method a value to return.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The same Unity null comparison as in get_current, so a destroyed Animation reaches
            // Lua as nil.
            if (o.target == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, o.target);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_target(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Passing nil from Lua is the only way to clear the reference; any other value must be
            // an Animation or the cast throws.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                o.target = (UnityEngine.Animation)Funcs.GetObj(L, 2);
            }
            else
            {
                o.target = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_animator(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (o.animator == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, o.animator);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_animator(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (!LuaDLL.lua_isnil(L, 2))
            {
                // Same rule as set_target, with Animator as the required type.
                o.animator = (UnityEngine.Animator)Funcs.GetObj(L, 2);
            }
            else
            {
                o.animator = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_clipName(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The clip name is pushed as a Lua string; no null check is made before the push.
            LuaDLL.lua_pushstring(L, o.clipName);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_clipName(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Slot 2 is read with lua_tostring, so Lua's usual string conversion applies to the
            // value stored in clipName.
            o.clipName = LuaDLL.lua_tostring(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_trigger(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Enum fields cross the boundary as their integer values, so Lua code must use the
            // same numbering as AnimationOrTween.Trigger.
            LuaDLL.lua_pushinteger(L, (int)o.trigger);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_trigger(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The integer is cast straight to the enum with no range check, so a number with no
            // matching member is stored as is.
            o.trigger = (AnimationOrTween.Trigger)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_playDirection(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, (int)o.playDirection);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_playDirection(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Same integer-to-enum rule as set_trigger, here for AnimationOrTween.Direction.
            o.playDirection = (AnimationOrTween.Direction)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_resetOnPlay(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushboolean(L, o.resetOnPlay);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_resetOnPlay(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // lua_toboolean follows Lua truthiness: only nil and false give false, so passing 0
            // from Lua sets resetOnPlay to true.
            o.resetOnPlay = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_clearSelection(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushboolean(L, o.clearSelection);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_clearSelection(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Same truthiness rule as set_resetOnPlay.
            o.clearSelection = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_ifDisabledOnPlay(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, (int)o.ifDisabledOnPlay);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_ifDisabledOnPlay(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Integer cast to AnimationOrTween.EnableCondition, with no range check.
            o.ifDisabledOnPlay = (AnimationOrTween.EnableCondition)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_disableWhenFinished(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, (int)o.disableWhenFinished);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_disableWhenFinished(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Integer cast to AnimationOrTween.DisableCondition, with no range check.
            o.disableWhenFinished = (AnimationOrTween.DisableCondition)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_onFinished(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Builds a Lua array with keys starting at 1 from the delegate list; for example, two
            // delegates produce {[1]=d1, [2]=d2}.
            int count = 0;
            LuaDLL.lua_newtable(L);
            List<EventDelegate> a = o.onFinished;

            for (int n = 0; n < a.Count; n++)
            {
                // A null entry is pushed as nil, and assigning nil to a key stores nothing, so the
                // count still advances and leaves a hole at that index.
                if (a[n] == null)
                {
                    LuaStatic.AddGameObject2Lua(L, null);
                }
                else
                {
                    LuaStatic.AddGameObject2Lua(L, a[n]);
                }

                count++;
                // After the key is pushed the stack is table, value, key; lua_insert(-2) swaps the
                // last two into table, key, value, which is the order lua_settable(-3) needs, and
                // settable then pops key and value so the table is back on top for the next pass.
                LuaDLL.lua_pushnumber(L, count);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_onFinished(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The existing list is replaced outright, not appended to, so the Lua table becomes
            // the whole new contents.
            o.onFinished = new List<EventDelegate>();
            // lua_objlen gives the array length of the table in slot 2, and indices 1..n are read
            // into list positions 0..n-1; for example, n = 3 reads t[1], t[2], t[3].
            int n = LuaDLL.lua_objlen(L, 2);

            for (int i = 0; i < n; i++)
            {
                EventDelegate v = null;
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);

                // A nil element is kept as a null entry, so list positions still line up with the
                // Lua indices.
                if (!LuaDLL.lua_isnil(L, -1))
                {
                    v = (EventDelegate)Funcs.GetObj(L, -1);
                }
                else
                {
                    v = null;
                }

                // Pops the element fetched by lua_gettable so that each pass leaves the stack as
                // it started.
                LuaDLL.lua_pop(L, 1);
                o.onFinished.Add(v);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayForward(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Slot 1 is the only argument read; any extra Lua arguments are ignored.
            o.PlayForward();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayReverse(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            o.PlayReverse();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Looks the userdata up by its address in the shared object map; an address that is
            // not in the map is reported as nil.
            IntPtr p = LuaDLL.lua_touserdata(L, 1);
            UIPlayAnimation o = null;
            object to = null;

            if (objs.TryGetValue(p.ToInt64(), out to))
            {
                o = (UIPlayAnimation)to;
                // The cast object is tested with Unity's ==, so an entry whose component was
                // destroyed also reports true.
                LuaDLL.lua_pushboolean(L, o == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Performs only the step named by initializeType; other enum values fall through and do
        /// nothing.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER: Register(L); break;
                case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(UIPlayAnimation)); break;
            }
        }

        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, so entries added elsewhere are
        /// visible to get_isnil.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        public static void Register(IntPtr L)
        {
            // The new table stays at stack index -1; each pushcfunction/setfield pair stores one
            // callback under its Lua name and pops the function again.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_current);
            LuaDLL.lua_setfield(L, -2, "get_current");
            LuaDLL.lua_pushcfunction(L, set_current);
            LuaDLL.lua_setfield(L, -2, "set_current");
            LuaDLL.lua_pushcfunction(L, get_target);
            LuaDLL.lua_setfield(L, -2, "get_target");
            LuaDLL.lua_pushcfunction(L, set_target);
            LuaDLL.lua_setfield(L, -2, "set_target");
            LuaDLL.lua_pushcfunction(L, get_animator);
            LuaDLL.lua_setfield(L, -2, "get_animator");
            LuaDLL.lua_pushcfunction(L, set_animator);
            LuaDLL.lua_setfield(L, -2, "set_animator");
            LuaDLL.lua_pushcfunction(L, get_clipName);
            LuaDLL.lua_setfield(L, -2, "get_clipName");
            LuaDLL.lua_pushcfunction(L, set_clipName);
            LuaDLL.lua_setfield(L, -2, "set_clipName");
            LuaDLL.lua_pushcfunction(L, get_trigger);
            LuaDLL.lua_setfield(L, -2, "get_trigger");
            LuaDLL.lua_pushcfunction(L, set_trigger);
            LuaDLL.lua_setfield(L, -2, "set_trigger");
            LuaDLL.lua_pushcfunction(L, get_playDirection);
            LuaDLL.lua_setfield(L, -2, "get_playDirection");
            LuaDLL.lua_pushcfunction(L, set_playDirection);
            LuaDLL.lua_setfield(L, -2, "set_playDirection");
            LuaDLL.lua_pushcfunction(L, get_resetOnPlay);
            LuaDLL.lua_setfield(L, -2, "get_resetOnPlay");
            LuaDLL.lua_pushcfunction(L, set_resetOnPlay);
            LuaDLL.lua_setfield(L, -2, "set_resetOnPlay");
            LuaDLL.lua_pushcfunction(L, get_clearSelection);
            LuaDLL.lua_setfield(L, -2, "get_clearSelection");
            LuaDLL.lua_pushcfunction(L, set_clearSelection);
            LuaDLL.lua_setfield(L, -2, "set_clearSelection");
            LuaDLL.lua_pushcfunction(L, get_ifDisabledOnPlay);
            LuaDLL.lua_setfield(L, -2, "get_ifDisabledOnPlay");
            LuaDLL.lua_pushcfunction(L, set_ifDisabledOnPlay);
            LuaDLL.lua_setfield(L, -2, "set_ifDisabledOnPlay");
            LuaDLL.lua_pushcfunction(L, get_disableWhenFinished);
            LuaDLL.lua_setfield(L, -2, "get_disableWhenFinished");
            LuaDLL.lua_pushcfunction(L, set_disableWhenFinished);
            LuaDLL.lua_setfield(L, -2, "set_disableWhenFinished");
            LuaDLL.lua_pushcfunction(L, get_onFinished);
            LuaDLL.lua_setfield(L, -2, "get_onFinished");
            LuaDLL.lua_pushcfunction(L, set_onFinished);
            LuaDLL.lua_setfield(L, -2, "set_onFinished");
            LuaDLL.lua_pushcfunction(L, PlayForward);
            LuaDLL.lua_setfield(L, -2, "PlayForward");
            LuaDLL.lua_pushcfunction(L, PlayReverse);
            LuaDLL.lua_setfield(L, -2, "PlayReverse");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is mapped to LuaStatic.dummyFunction.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // Play is registered last, next to the other instance methods exposed to Lua.
            LuaDLL.lua_pushcfunction(L, Play);
            LuaDLL.lua_setfield(L, -2, "Play");
            // The finished table is passed to RegisterClassTable and then popped, so Register
            // leaves the stack at the height it found it.
            LuaStatic.RegisterClassTable(L, typeof(UIPlayAnimation));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            // The class table stored by Register is fetched; when GetClassMetatable succeeds,
            // lua_setmetatable(-2) attaches the metatable it pushed and pops it, leaving the class
            // table on top.
            LuaStatic.GetClassTable(L, typeof(UIPlayAnimation));

            if (LuaStatic.GetClassMetatable(L, typeof(UIPlayAnimation)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // A new table M gets a name and a __gc handler (LuaStatic.GameObjectGC), and an empty
            // table N is pushed after it, so the stack is class table, M, N.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIPlayAnimation");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            // With createcstable pushed, each pushvalue(-4) copies one of class table, M and N in
            // turn, because each push shifts the next one into -4; pcall calls the function with
            // those three values and keeps no results.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Makes N the metatable of M and pops N, leaving class table, M.
            LuaDLL.lua_setmetatable(L, -2);
            // After package and package.loaded are pushed, index -3 is M, so
            // require("UIPlayAnimation") returns M rather than the class table.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UIPlayAnimation");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIPlayAnimation"))
            {
                // M is also exposed as the global UIPlayAnimation, but only when the type mapper
                // accepts the short name.
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIPlayAnimation");
            }

            // Pushes a copy of M for RegisterUserdataMetatable; the five values this method leaves
            // (class table, M, package, package.loaded, the copy) match the pop count that
            // follows.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIPlayAnimation));
            LuaDLL.lua_pop(L, 5);
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play(IntPtr L)
        {
            UIPlayAnimation o = Funcs.GetObj(L, 1) as UIPlayAnimation;

            if (o == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The flag comes from slot 2 under Lua truthiness, so an argument that is missing or
            // nil gives false.
            bool b = false;
            b = LuaDLL.lua_toboolean(L, 2);
            o.Play(b);
            return 0;
        }
    }
}
