/*
 * Exposes UIRect and its nested UIRect.AnchorPoint to Lua scripts through static callbacks. Each
 * callback takes a Lua state, reads its receiver from stack slot 1 and its arguments from the
 * slots after it, calls the matching C# member, and pushes any result. Every callback except
 * get_isnil resolves its receiver with Funcs.GetObj and raises a Lua error when that gives no
 * object of the right type, so a bad self reaches the script as an error instead of a C# null
 * dereference. Register collects the callbacks into a table and passes it to
 * LuaStatic.RegisterClassTable. SetMtLink then fetches the class table again, builds a metatable
 * with a "__gc" hook, runs the Lua global createcstable over the tables, and publishes the result.
 * Initialize chooses which of these phases runs, and the shared LuaStatic.objs dictionary lets
 * get_isnil map userdata pointers back to C# objects.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LuaGenerated
{
    /// <summary>
    /// Binding class for UIRect. Each public static int method follows the lua_CFunction
    /// convention: its return value tells Lua how many values on top of the stack are its results.
    /// On the normal path that is 1 for getters and value-returning calls and 0 for setters and
    /// void calls.
    /// </summary>
    public class LuaUIRect
    {
        /// <summary>
        /// This is the same dictionary instance as LuaStatic.objs and LuaAnchorPoint.objs, keyed by
        /// a userdata pointer turned into a long. readonly only stops the field from being
        /// reassigned; the dictionary's contents can still change. In this class only get_isnil
        /// reads it.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        /// <summary>
        /// Every method in this class is static and works only on the Lua state passed to it, so
        /// the callbacks never need an instance.
        /// </summary>
        public LuaUIRect() { }

        /// <summary>
        /// Marks the static method as a native lua_CFunction callback. Ahead-of-time compiled
        /// platforms need this mark for managed methods that are handed to native code as function
        /// pointers, as Register does with lua_pushcfunction.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_cachedGameObject(IntPtr L)
        {
            // Get:cachedGameObject
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // This guard comes before any member access, so a call on a missing receiver never
            // reaches t__cs.cachedGameObject.
            if (t__cs == null)
            {
                // traceback is given the text "nullobj call", and lua_error then raises a Lua
                // error in the calling script.
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                // This return is here only because every code path of an int method must return a
                // value.
                return 1;
            }

            // Both branches hand the value to AddGameObject2Lua, and the null branch passes a
            // literal null. Whatever Lua sees for a missing object is decided by that helper.
            if (t__cs.cachedGameObject == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, t__cs.cachedGameObject);
            }
            // Returning 1 makes the topmost stack value, the one just pushed, the single result of
            // the call.
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_cachedTransform(IntPtr L)
        {
            // Get:cachedTransform
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard as in get_cachedGameObject: a wrong-typed or missing slot 1
            // raises "nullobj call" before cachedTransform is read.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The Transform goes through the same AddGameObject2Lua helper as GameObjects, so one
            // helper serves several object types.
            if (t__cs.cachedTransform == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, t__cs.cachedTransform);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_anchorCamera(IntPtr L)
        {
            // Get:anchorCamera
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // The receiver must be checked before anchorCamera is read; otherwise a null t__cs
            // would throw a C# NullReferenceException inside a native callback.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A null camera follows the same path as the other object getters: null goes to
            // AddGameObject2Lua.
            if (t__cs.anchorCamera == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, t__cs.anchorCamera);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isFullyAnchored(IntPtr L)
        {
            // Get:isFullyAnchored
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Guard as above. Only after it passes is the boolean read and pushed.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }


            // bool is a value type, so no null branch is needed and lua_pushboolean maps it
            // straight to Lua true or false.
            LuaDLL.lua_pushboolean(L, t__cs.isFullyAnchored);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isAnchoredHorizontally(IntPtr L)
        {
            // Get:isAnchoredHorizontally
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same guard. The horizontal flag is read only once a valid UIRect is known.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }


            // Pushes the flag as a Lua boolean. A script sees exactly true or false, never nil.
            LuaDLL.lua_pushboolean(L, t__cs.isAnchoredHorizontally);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isAnchoredVertically(IntPtr L)
        {
            // Get:isAnchoredVertically
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same guard as the other flag getters.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }


            // Pushes the vertical-anchor flag unchanged as a Lua boolean.
            LuaDLL.lua_pushboolean(L, t__cs.isAnchoredVertically);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_canBeAnchored(IntPtr L)
        {
            // Get:canBeAnchored
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same guard. canBeAnchored is read only on a resolved UIRect.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }


            // The result is a plain boolean, so one push and a return of 1 hand it to Lua.
            LuaDLL.lua_pushboolean(L, t__cs.canBeAnchored);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_parent(IntPtr L)
        {
            // Get:parent
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same guard as the other object getters.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // parent is passed to AddGameObject2Lua like the other object-valued properties, with
            // an explicit null when it is null.
            if (t__cs.parent == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, t__cs.parent);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_root(IntPtr L)
        {
            // Get:root
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same guard as the other object getters.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // root follows the same null or object branch as parent.
            if (t__cs.root == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, t__cs.root);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isAnchored(IntPtr L)
        {
            // Get:isAnchored
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same guard as the other boolean getters.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }


            // isAnchored is pushed as a Lua boolean.
            LuaDLL.lua_pushboolean(L, t__cs.isAnchored);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_alpha(IntPtr L)
        {
            // Get:alpha
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard before alpha is read.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }


            // The float is widened to a Lua number (a double). For example, 0.5f arrives as
            // exactly 0.5, while 0.1f arrives as about 0.100000001490116.
            LuaDLL.lua_pushnumber(L, t__cs.alpha);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_alpha(IntPtr L)
        {
            // Set:alpha
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // The setter checks the receiver the same way as the getters, so a nil self raises an
            // error instead of silently doing nothing.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // In the standard Lua API, lua_tonumber returns 0 for a missing or non-numeric
            // argument, so rect:set_alpha(nil) stores 0. The double is then narrowed to float, so
            // 0.3 is stored as 0.3f.
            t__cs.alpha = (float)LuaDLL.lua_tonumber(L, 2);
            // Zero results: a setter leaves nothing on the stack for Lua to read.
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_localCorners(IntPtr L)
        {
            // Get:localCorners
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard before the corners are read.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Count_2 supplies the Lua array keys. It starts at 0 and is incremented before each
            // store, so the first corner lands at key 1, following Lua's 1-based array convention.
            int Count_2 = 0;
            // The new table stays at the top of the stack while the loop runs, so it is the single
            // value returned at the end.
            LuaDLL.lua_newtable(L);
            // An empty array leaves the table empty. localCorners has to be non-null, because
            // foreach over a null array throws in C#.
            foreach (var Temp_CsCo_0 in t__cs.localCorners)
            {
                // The pushed Vector3 value sits on top, just above the table.
                LuaStatic.WriteVector3ToLua(L, Temp_CsCo_0);
                Count_2 = Count_2 + 1;
                // Trace for the first element, with stack [table, v]: pushing 1 gives [table, v,
                // 1]. lua_insert(-2) moves the key under the value, giving [table, 1, v].
                // lua_settable(-3) then stores table[1] = v and pops both, leaving [table] for the
                // next pass.
                LuaDLL.lua_pushnumber(L, Count_2);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_worldCorners(IntPtr L)
        {
            // Get:worldCorners
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard as get_localCorners.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The same 1-based table build as get_localCorners, fed from worldCorners. An array of
            // four points gives keys 1 through 4.
            int Count_2 = 0;
            LuaDLL.lua_newtable(L);
            foreach (var Temp_CsCo_0 in t__cs.worldCorners)
            {
                LuaStatic.WriteVector3ToLua(L, Temp_CsCo_0);
                Count_2 = Count_2 + 1;
                // The key has to go below the value before lua_settable, because settable expects
                // the key at -2, the value at -1 and the table at the given index.
                LuaDLL.lua_pushnumber(L, Count_2);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_leftAnchor(IntPtr L)
        {
            // Get:leftAnchor
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard as the other object getters.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The anchor object is pushed through AddGameObject2Lua like a scene object, with an
            // explicit null when leftAnchor is null.
            if (t__cs.leftAnchor == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, t__cs.leftAnchor);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_leftAnchor(IntPtr L)
        {
            // Set:leftAnchor
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // The setter also raises "nullobj call" when slot 1 is not a UIRect.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A nil argument clears the anchor to null. Any other value is converted with a hard
            // cast rather than with as, so passing an object that is not an AnchorPoint throws
            // InvalidCastException instead of storing null.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                t__cs.leftAnchor = (UIRect.AnchorPoint)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                t__cs.leftAnchor = null;
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_rightAnchor(IntPtr L)
        {
            // Get:rightAnchor
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard as get_leftAnchor.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Same null or object branch as get_leftAnchor, for the right side.
            if (t__cs.rightAnchor == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, t__cs.rightAnchor);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_rightAnchor(IntPtr L)
        {
            // Set:rightAnchor
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard as set_leftAnchor.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Lua nil maps to null; any non-nil value must be an AnchorPoint, or the cast throws.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                t__cs.rightAnchor = (UIRect.AnchorPoint)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                t__cs.rightAnchor = null;
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_bottomAnchor(IntPtr L)
        {
            // Get:bottomAnchor
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard as the other anchor getters.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Same branch as the other anchor getters, for the bottom side.
            if (t__cs.bottomAnchor == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, t__cs.bottomAnchor);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_bottomAnchor(IntPtr L)
        {
            // Set:bottomAnchor
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard as the other anchor setters.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Same nil-to-null rule and hard cast as set_leftAnchor.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                t__cs.bottomAnchor = (UIRect.AnchorPoint)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                t__cs.bottomAnchor = null;
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_topAnchor(IntPtr L)
        {
            // Get:topAnchor
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard as the other anchor getters.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Same branch as the other anchor getters, for the top side.
            if (t__cs.topAnchor == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, t__cs.topAnchor);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_topAnchor(IntPtr L)
        {
            // Set:topAnchor
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard as the other anchor setters.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Same nil-to-null rule and hard cast as the other anchor setters.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                t__cs.topAnchor = (UIRect.AnchorPoint)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                t__cs.topAnchor = null;
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_updateAnchors(IntPtr L)
        {
            // Get:updateAnchors
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard before updateAnchors is read.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The enum crosses into Lua as its underlying integer, so scripts compare it against
            // numbers rather than names.
            LuaDLL.lua_pushinteger(L, (int)t__cs.updateAnchors);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_updateAnchors(IntPtr L)
        {
            // Set:updateAnchors
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard before the enum is written.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // C# casts any int to an enum without checking it, so a number that matches no defined
            // AnchorUpdate member is stored as is. A missing argument reads as 0 and stores the
            // member whose value is 0, if the enum has one.
            t__cs.updateAnchors =(UIRect.AnchorUpdate)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_finalAlpha(IntPtr L)
        {
            // Get:finalAlpha
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard before finalAlpha is read.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }


            // Pushed as a Lua number, widened from float as in get_alpha.
            LuaDLL.lua_pushnumber(L, t__cs.finalAlpha);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_finalAlpha(IntPtr L)
        {
            // Set:finalAlpha
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            // Same receiver guard before finalAlpha is written.
            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A missing or non-numeric argument becomes 0, as in set_alpha, and the value is
            // narrowed to float before it is stored.
            t__cs.finalAlpha = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int CalculateFinalAlpha(IntPtr L)
        {
            // The method form has no "Get:" or "Set:" marker, but slot 1 is still the receiver,
            // resolved and checked as in the property callbacks.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The frame number comes from slot 2 as an integer. A missing argument reads as 0, so
            // CalculateFinalAlpha(rect) runs with frameID 0.
            int frameID_0 = 0;
            frameID_0 = LuaDLL.lua_tointeger(L, 2);

            // The float result is pushed as a Lua number and returned as the single result.
            float t_res_0 = t__cs.CalculateFinalAlpha(frameID_0);
            LuaDLL.lua_pushnumber(L, t_res_0);

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Invalidate(IntPtr L)
        {
            // Same receiver guard as CalculateFinalAlpha.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Lua truthiness applies: only nil and false give false. A missing argument gives
            // false, and rect:Invalidate(0) passes true because 0 is truthy in Lua.
            bool includeChildren_0 = false;
            includeChildren_0 = LuaDLL.lua_toboolean(L, 2);

            t__cs.Invalidate(includeChildren_0);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GetSides(IntPtr L)
        {
            // Same receiver guard before the optional Transform argument is read.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Slot 2 is optional. nil, or no argument at all, passes null to GetSides; anything
            // else must be a Transform, or the hard cast throws InvalidCastException.
            Transform relativeTo_0 = null;
            if (!LuaDLL.lua_isnil(L, 2))
            {
                relativeTo_0 = (Transform)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                relativeTo_0 = null;
            }

            // The returned array is turned into a 1-based Lua table with the same
            // key-then-insert-then-settable sequence as get_localCorners. Each element is pushed
            // by WriteVector3ToLua.
            Vector3[] t_res_0 = t__cs.GetSides(relativeTo_0);
            int Count_4 = 0;
            LuaDLL.lua_newtable(L);
            foreach (var Temp_CsCo_0 in t_res_0)
            {
                LuaStatic.WriteVector3ToLua(L, Temp_CsCo_0);
                Count_4 = Count_4 + 1;
                LuaDLL.lua_pushnumber(L, Count_4);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }

            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Update(IntPtr L)
        {
            // Same receiver guard, then a plain call with no arguments and no results.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Calls UIRect.Update directly, so a script can run it on demand outside the engine's
            // own calls. The binding adds no frame checks of its own.
            t__cs.Update();

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int UpdateAnchors(IntPtr L)
        {
            // Same receiver guard as Update.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Forwards with no arguments. The call returns nothing, so 0 results are reported.
            t__cs.UpdateAnchors();

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetAnchor(IntPtr L)
        {
            // First of six SetAnchor bindings. Lua tables key by name only, so each C# overload is
            // registered under its own name (SetAnchor, SetAnchor_2 through SetAnchor_6) and the
            // script must pick the name that matches its arguments.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // This variant takes a Transform. Passing a GameObject here fails the hard cast with
            // InvalidCastException; SetAnchor_2 is the GameObject form.
            Transform t_0 = null;
            if (!LuaDLL.lua_isnil(L, 2))
            {
                t_0 = (Transform)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                t_0 = null;
            }

            // A nil slot 2 passes null to SetAnchor(Transform), selecting that overload by the
            // static type of t_0.
            t__cs.SetAnchor(t_0);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetAnchor_2(IntPtr L)
        {
            // Same receiver guard as SetAnchor.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // GameObject form of the one-argument SetAnchor. nil maps to null, and any
            // non-GameObject value throws at the cast.
            GameObject go_0 = null;
            if (!LuaDLL.lua_isnil(L, 2))
            {
                go_0 = (GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                go_0 = null;
            }

            // go_0 is declared as GameObject, so C# overload resolution picks
            // SetAnchor(GameObject) even when the value is null.
            t__cs.SetAnchor(go_0);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetAnchor_3(IntPtr L)
        {
            // Same receiver guard as the other SetAnchor bindings.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Target object in slot 2, with the same nil-to-null rule and hard cast as
            // SetAnchor_2.
            GameObject go_0 = null;
            if (!LuaDLL.lua_isnil(L, 2))
            {
                go_0 = (GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                go_0 = null;
            }

            // Slots 3 to 6 give left, bottom, right and top as integers. For example,
            // SetAnchor_3(rect, go, 10, 10, -10, -10) passes l=10, b=10, r=-10, t=-10, and any
            // missing slot reads as 0.
            int l_1 = 0;
            l_1 = LuaDLL.lua_tointeger(L, 3);

            int b_2 = 0;
            b_2 = LuaDLL.lua_tointeger(L, 4);

            int r_3 = 0;
            r_3 = LuaDLL.lua_tointeger(L, 5);

            int t_4 = 0;
            t_4 = LuaDLL.lua_tointeger(L, 6);

            // The int locals make C# pick the integer overload, which is what separates this
            // binding from SetAnchor_4.
            t__cs.SetAnchor(go_0, l_1, b_2, r_3, t_4);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetAnchor_4(IntPtr L)
        {
            // Same receiver guard as the other SetAnchor bindings.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Same GameObject handling as SetAnchor_3.
            GameObject go_0 = null;
            if (!LuaDLL.lua_isnil(L, 2))
            {
                go_0 = (GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                go_0 = null;
            }

            // Unlike SetAnchor_3, slots 3 to 6 are read as numbers and narrowed to float, so
            // fractional values such as 0.5 survive and the float overload is chosen.
            float l_1 = 0f;
            l_1 = (float)LuaDLL.lua_tonumber(L, 3);

            float b_2 = 0f;
            b_2 = (float)LuaDLL.lua_tonumber(L, 4);

            float r_3 = 0f;
            r_3 = (float)LuaDLL.lua_tonumber(L, 5);

            float t_4 = 0f;
            t_4 = (float)LuaDLL.lua_tonumber(L, 6);

            t__cs.SetAnchor(go_0, l_1, b_2, r_3, t_4);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetAnchor_5(IntPtr L)
        {
            // Same receiver guard as the other SetAnchor bindings.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Target object in slot 2; nil is passed on as null.
            GameObject go_0 = null;
            if (!LuaDLL.lua_isnil(L, 2))
            {
                go_0 = (GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                go_0 = null;
            }

            // Slots 3 to 10 alternate a relative float and an absolute integer for left, bottom,
            // right and top. For example, SetAnchor_5(rect, go, 0, 5, 0, 5, 1, -5, 1, -5) gives
            // left (0,5), bottom (0,5), right (1,-5), top (1,-5).
            float relative_0 = 0f;
            relative_0 = (float)LuaDLL.lua_tonumber(L, 3);

            int leftAbs_0 = 0;
            leftAbs_0 = LuaDLL.lua_tointeger(L, 4);

            float bottomRel_0 = 0f;
            bottomRel_0 = (float)LuaDLL.lua_tonumber(L, 5);

            int bottomAbs_0 = 0;
            bottomAbs_0 = LuaDLL.lua_tointeger(L, 6);

            float rightRel_0 = 0f;
            rightRel_0 = (float)LuaDLL.lua_tonumber(L, 7);

            int rightAbs_0 = 0;
            rightAbs_0 = LuaDLL.lua_tointeger(L, 8);

            float topRel_0 = 0f;
            topRel_0 = (float)LuaDLL.lua_tonumber(L, 9);

            int topAbs_0 = 0;
            topAbs_0 = LuaDLL.lua_tointeger(L, 10);

            // Nine values in total, the target plus four relative and absolute pairs, in the same
            // left, bottom, right, top order in which they were read.
            t__cs.SetAnchor(go_0, relative_0, leftAbs_0, bottomRel_0, bottomAbs_0, rightRel_0, rightAbs_0, topRel_0, topAbs_0);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetAnchor_6(IntPtr L)
        {
            // Same receiver guard as the other SetAnchor bindings.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // This variant has no target argument, so every slot moves up by one compared with
            // SetAnchor_5: the pairs start at slot 2 and end at slot 9.
            float relative_0 = 0f;
            relative_0 = (float)LuaDLL.lua_tonumber(L, 2);

            int leftAbs_0 = 0;
            leftAbs_0 = LuaDLL.lua_tointeger(L, 3);

            float bottomRel_0 = 0f;
            bottomRel_0 = (float)LuaDLL.lua_tonumber(L, 4);

            int bottomAbs_0 = 0;
            bottomAbs_0 = LuaDLL.lua_tointeger(L, 5);

            float rightRel_0 = 0f;
            rightRel_0 = (float)LuaDLL.lua_tonumber(L, 6);

            int rightAbs_0 = 0;
            rightAbs_0 = LuaDLL.lua_tointeger(L, 7);

            float topRel_0 = 0f;
            topRel_0 = (float)LuaDLL.lua_tonumber(L, 8);

            int topAbs_0 = 0;
            topAbs_0 = LuaDLL.lua_tointeger(L, 9);

            // The eight values are passed in left, bottom, right, top pair order. Each missing
            // slot reads as 0.
            t__cs.SetAnchor(relative_0, leftAbs_0, bottomRel_0, bottomAbs_0, rightRel_0, rightAbs_0, topRel_0, topAbs_0);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetScreenRect(IntPtr L)
        {
            // Same receiver guard before the four edges are read.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Slots 2 to 5 give left, bottom, right and top as integers. For example,
            // SetScreenRect(rect, 0, 0, 100, 50) passes those four numbers in that order, and any
            // missing slot reads as 0.
            int left_0 = 0;
            left_0 = LuaDLL.lua_tointeger(L, 2);

            int bottom_0 = 0;
            bottom_0 = LuaDLL.lua_tointeger(L, 3);

            int right_0 = 0;
            right_0 = LuaDLL.lua_tointeger(L, 4);

            int top_0 = 0;
            top_0 = LuaDLL.lua_tointeger(L, 5);

            t__cs.SetScreenRect(left_0, bottom_0, right_0, top_0);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ResetAnchors(IntPtr L)
        {
            // Same receiver guard, then a call with no arguments.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Forwards directly. Nothing is returned, so 0 results are reported.
            t__cs.ResetAnchors();

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ResetAndUpdateAnchors(IntPtr L)
        {
            // Same receiver guard as ResetAnchors.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A single forward. Nothing is pushed, so 0 results are reported.
            t__cs.ResetAndUpdateAnchors();

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetRect(IntPtr L)
        {
            // Same receiver guard before the four numbers are read.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Slots 2 to 5 are x, y, width and height, each narrowed from a Lua number to float.
            // Unlike SetScreenRect, fractional values are kept: SetRect(rect, 0, 0, 120.5, 40)
            // passes width 120.5f.
            float x_0 = 0f;
            x_0 = (float)LuaDLL.lua_tonumber(L, 2);

            float y_1 = 0f;
            y_1 = (float)LuaDLL.lua_tonumber(L, 3);

            float width_2 = 0f;
            width_2 = (float)LuaDLL.lua_tonumber(L, 4);

            float height_3 = 0f;
            height_3 = (float)LuaDLL.lua_tonumber(L, 5);

            t__cs.SetRect(x_0, y_1, width_2, height_3);

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ParentHasChanged(IntPtr L)
        {
            // Same receiver guard, then a call with no arguments.
            UIRect t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect;

            if (t__cs == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Forwards the call. The binding itself changes nothing about the parent.
            t__cs.ParentHasChanged();

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // This callback does no receiver guard. It reads the raw userdata pointer in slot 1
            // and looks it up directly in the shared objs dictionary.
            IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
            UIRect t__cs = null;
            object obj = null;
            // The pointer is turned into a long because objs is keyed by long values.
            if (objs.TryGetValue(ptr.ToInt64(), out obj))
            {
                // The hard cast throws InvalidCastException if the entry for this pointer holds an
                // object that is not a UIRect.
                t__cs = (UIRect)obj;
                // Pushes whether the stored reference compares equal to null, using UIRect's own
                // equality operator.
                LuaDLL.lua_pushboolean(L, t__cs == null);
            }
            else
            {
                // A pointer with no entry in objs counts as nil, so true is pushed.
                LuaDLL.lua_pushboolean(L, true);
            }
            
            return 1;
        }

        /// <summary>
        /// Runs one phase of setup per call. The caller decides the order, but SetMtLink works on
        /// the class table fetched by LuaStatic.GetClassTable, which Register earlier passed to
        /// LuaStatic.RegisterClassTable.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // There is no default case, so an initializeType other than the three listed does
            // nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    {
                        // Builds the function table and hands it to LuaStatic.
                        LuaUIRect.Register(L);
                    }
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    {
                        // Builds and attaches the metatable chain for the same type.
                        LuaUIRect.SetMtLink(L);
                    }
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    {
                        // Records typeof(UIRect) with the shared string-to-type mapper. SetMtLink
                        // later asks that mapper whether the short name may become a global.
                        LuaStringToTypeMapper.Instance.AddClassType(typeof(UIRect));
                    }
                    break;
            }
        }

        // register lua functions
        public static void Register(IntPtr L)
        {
            // New Table    
            LuaDLL.lua_newtable(L);

            // Each pushcfunction and setfield(-2, name) pair pushes a callback, stores it in the
            // new table under its Lua name and pops it again. The table is back at -1 after each
            // pair, so -2 always refers to it while the function sits above it.
            LuaDLL.lua_pushcfunction(L, get_cachedGameObject);
            LuaDLL.lua_setfield(L, -2, "get_cachedGameObject");
            LuaDLL.lua_pushcfunction(L, get_cachedTransform);
            LuaDLL.lua_setfield(L, -2, "get_cachedTransform");
            LuaDLL.lua_pushcfunction(L, get_anchorCamera);
            LuaDLL.lua_setfield(L, -2, "get_anchorCamera");
            LuaDLL.lua_pushcfunction(L, get_isFullyAnchored);
            LuaDLL.lua_setfield(L, -2, "get_isFullyAnchored");
            LuaDLL.lua_pushcfunction(L, get_isAnchoredHorizontally);
            LuaDLL.lua_setfield(L, -2, "get_isAnchoredHorizontally");
            LuaDLL.lua_pushcfunction(L, get_isAnchoredVertically);
            LuaDLL.lua_setfield(L, -2, "get_isAnchoredVertically");
            LuaDLL.lua_pushcfunction(L, get_canBeAnchored);
            LuaDLL.lua_setfield(L, -2, "get_canBeAnchored");
            LuaDLL.lua_pushcfunction(L, get_parent);
            LuaDLL.lua_setfield(L, -2, "get_parent");
            LuaDLL.lua_pushcfunction(L, get_root);
            LuaDLL.lua_setfield(L, -2, "get_root");
            LuaDLL.lua_pushcfunction(L, get_isAnchored);
            LuaDLL.lua_setfield(L, -2, "get_isAnchored");
            // alpha is registered twice, as get_alpha and set_alpha. These "get_" and "set_" names
            // are the keys this table holds for reading and writing the property.
            LuaDLL.lua_pushcfunction(L, get_alpha);
            LuaDLL.lua_setfield(L, -2, "get_alpha");
            LuaDLL.lua_pushcfunction(L, set_alpha);
            LuaDLL.lua_setfield(L, -2, "set_alpha");
            LuaDLL.lua_pushcfunction(L, get_localCorners);
            LuaDLL.lua_setfield(L, -2, "get_localCorners");
            LuaDLL.lua_pushcfunction(L, get_worldCorners);
            LuaDLL.lua_setfield(L, -2, "get_worldCorners");
            LuaDLL.lua_pushcfunction(L, get_leftAnchor);
            LuaDLL.lua_setfield(L, -2, "get_leftAnchor");
            LuaDLL.lua_pushcfunction(L, set_leftAnchor);
            LuaDLL.lua_setfield(L, -2, "set_leftAnchor");
            LuaDLL.lua_pushcfunction(L, get_rightAnchor);
            LuaDLL.lua_setfield(L, -2, "get_rightAnchor");
            LuaDLL.lua_pushcfunction(L, set_rightAnchor);
            LuaDLL.lua_setfield(L, -2, "set_rightAnchor");
            LuaDLL.lua_pushcfunction(L, get_bottomAnchor);
            LuaDLL.lua_setfield(L, -2, "get_bottomAnchor");
            LuaDLL.lua_pushcfunction(L, set_bottomAnchor);
            LuaDLL.lua_setfield(L, -2, "set_bottomAnchor");
            LuaDLL.lua_pushcfunction(L, get_topAnchor);
            LuaDLL.lua_setfield(L, -2, "get_topAnchor");
            LuaDLL.lua_pushcfunction(L, set_topAnchor);
            LuaDLL.lua_setfield(L, -2, "set_topAnchor");
            LuaDLL.lua_pushcfunction(L, get_updateAnchors);
            LuaDLL.lua_setfield(L, -2, "get_updateAnchors");
            LuaDLL.lua_pushcfunction(L, set_updateAnchors);
            LuaDLL.lua_setfield(L, -2, "set_updateAnchors");
            LuaDLL.lua_pushcfunction(L, get_finalAlpha);
            LuaDLL.lua_setfield(L, -2, "get_finalAlpha");
            LuaDLL.lua_pushcfunction(L, set_finalAlpha);
            LuaDLL.lua_setfield(L, -2, "set_finalAlpha");
            LuaDLL.lua_pushcfunction(L, CalculateFinalAlpha);
            LuaDLL.lua_setfield(L, -2, "CalculateFinalAlpha");
            LuaDLL.lua_pushcfunction(L, Invalidate);
            LuaDLL.lua_setfield(L, -2, "Invalidate");
            LuaDLL.lua_pushcfunction(L, GetSides);
            LuaDLL.lua_setfield(L, -2, "GetSides");
            LuaDLL.lua_pushcfunction(L, Update);
            LuaDLL.lua_setfield(L, -2, "Update");
            LuaDLL.lua_pushcfunction(L, UpdateAnchors);
            LuaDLL.lua_setfield(L, -2, "UpdateAnchors");
            // The overloads of SetAnchor get numeric suffixes because one table key can hold only
            // one function. The numbering follows the C# overload order used in the callbacks
            // above.
            LuaDLL.lua_pushcfunction(L, SetAnchor);
            LuaDLL.lua_setfield(L, -2, "SetAnchor");
            LuaDLL.lua_pushcfunction(L, SetAnchor_2);
            LuaDLL.lua_setfield(L, -2, "SetAnchor_2");
            LuaDLL.lua_pushcfunction(L, SetAnchor_3);
            LuaDLL.lua_setfield(L, -2, "SetAnchor_3");
            LuaDLL.lua_pushcfunction(L, SetAnchor_4);
            LuaDLL.lua_setfield(L, -2, "SetAnchor_4");
            LuaDLL.lua_pushcfunction(L, SetAnchor_5);
            LuaDLL.lua_setfield(L, -2, "SetAnchor_5");
            LuaDLL.lua_pushcfunction(L, SetAnchor_6);
            LuaDLL.lua_setfield(L, -2, "SetAnchor_6");
            LuaDLL.lua_pushcfunction(L, SetScreenRect);
            LuaDLL.lua_setfield(L, -2, "SetScreenRect");
            LuaDLL.lua_pushcfunction(L, ResetAnchors);
            LuaDLL.lua_setfield(L, -2, "ResetAnchors");
            LuaDLL.lua_pushcfunction(L, ResetAndUpdateAnchors);
            LuaDLL.lua_setfield(L, -2, "ResetAndUpdateAnchors");
            LuaDLL.lua_pushcfunction(L, SetRect);
            LuaDLL.lua_setfield(L, -2, "SetRect");
            LuaDLL.lua_pushcfunction(L, ParentHasChanged);
            LuaDLL.lua_setfield(L, -2, "ParentHasChanged");

            // get_isnil is stored like the other callbacks, but unlike them it does not require
            // slot 1 to resolve to a UIRect.
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            // The "unbind" key is filled with LuaStatic.dummyFunction.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            // The finished table is still at the top of the stack when it is handed over together
            // with the UIRect type.
            LuaStatic.RegisterClassTable(L, typeof(UIRect));
            // Pops one slot to balance the lua_newtable at the start of Register.
            LuaDLL.lua_pop(L, 1);
        }


        /// <summary>
        /// Wires the metatables for UIRect. The fixed negative indices used below only work if
        /// exactly one value, the class table, sits below the new table built here.
        /// </summary>
        public static void SetMtLink(IntPtr L)
        {
            // When GetClassMetatable returns true, the metatable it left on the stack is attached
            // to the value at -2 and popped by lua_setmetatable.
            LuaStatic.GetClassTable(L, typeof(UIRect));
            if (LuaStatic.GetClassMetatable(L, typeof(UIRect)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // This new table becomes the type's userdata metatable. It gets a "name" field and a
            // "__gc" hook that Lua calls when a userdata using it is collected.
            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushstring(L, "UIRect");
            LuaDLL.lua_setfield(L, -2, "name");

            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            // Inner table. After the createcstable call it becomes the metatable of the table
            // built above.
            LuaDLL.lua_newtable(L);

            // Stack before the call: [class, meta, inner, createcstable]. Each pushvalue(-4)
            // copies the slot three below the top, so the three pushes copy class, meta and inner
            // in turn and pass them as arguments 1 to 3.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // pcall with 3 arguments and 0 results pops the function and its arguments once the
            // call is done, leaving [class, meta, inner].
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops inner and makes it the metatable of meta, leaving [class, meta].
            LuaDLL.lua_setmetatable(L, -2);

            // After these two pushes the stack is [class, meta, package, loaded], so index -3
            // refers to meta.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // Stores meta as package.loaded["UIRect"]. In standard Lua, require("UIRect") then
            // returns it without searching for a module file.
            LuaDLL.lua_setfield(L, -2, "UIRect");
            // The global UIRect is set only when the type mapper accepts the short name. Otherwise
            // scripts reach the table through package.loaded.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIRect"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIRect");
            }

            // Another copy of meta is pushed for RegisterUserdataMetatable. With it, the five
            // slots class, meta, package, loaded and the copy are what the closing lua_pop(L, 5)
            // removes, provided that helper leaves the stack unchanged.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIRect));

            // Pop Reg,Metatable,Registry
            LuaDLL.lua_pop(L, 5);
        }

        /// <summary>
        /// Binding class for UIRect.AnchorPoint. It follows the same callback, registration and
        /// metatable pattern as LuaUIRect, with AnchorPoint as the receiver type in slot 1.
        /// </summary>
        public class LuaAnchorPoint
        {
            /// <summary>
            /// Another reference to the shared LuaStatic.objs dictionary, the same instance as
            /// LuaUIRect.objs. No callback in this class reads it.
            /// </summary>
            public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

            /// <summary>
            /// All callbacks are static, so no instance is used.
            /// </summary>
            public LuaAnchorPoint() { }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int get_target(IntPtr L)
            {
                // Get:target
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // The target is pushed through AddGameObject2Lua, with an explicit null when it is
                // null.
                if (t__cs.target == null)
                {
                    LuaStatic.AddGameObject2Lua(L, null);
                }
                else
                {
                    LuaStatic.AddGameObject2Lua(L, t__cs.target);
                }
                return 1;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int set_target(IntPtr L)
            {
                // Set:target
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // nil clears the target. Any other value must be a Transform, or the hard cast
                // throws InvalidCastException.
                if (!LuaDLL.lua_isnil(L, 2))
                {
                    t__cs.target = (Transform)LuaInterface.Funcs.GetObj(L, 2);
                }
                else
                {
                    t__cs.target = null;
                }
                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int get_relative(IntPtr L)
            {
                // Get:relative
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // The relative factor is pushed as a Lua number.
                LuaDLL.lua_pushnumber(L, t__cs.relative);

                return 1;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int set_relative(IntPtr L)
            {
                // Set:relative
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // Narrowed to float. A missing argument stores 0.
                t__cs.relative = (float)LuaDLL.lua_tonumber(L, 2);
                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int get_absolute(IntPtr L)
            {
                // Get:absolute
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // absolute is pushed with lua_pushinteger, so scripts see a whole number.
                LuaDLL.lua_pushinteger(L, t__cs.absolute);

                return 1;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int set_absolute(IntPtr L)
            {
                // Set:absolute
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // Read as an integer. A missing or non-numeric argument stores 0.
                t__cs.absolute = LuaDLL.lua_tointeger(L, 2);
                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int get_rect(IntPtr L)
            {
                // Get:rect
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // The linked rect is pushed through AddGameObject2Lua, with null passed explicitly
                // when there is none.
                if (t__cs.rect == null)
                {
                    LuaStatic.AddGameObject2Lua(L, null);
                }
                else
                {
                    LuaStatic.AddGameObject2Lua(L, t__cs.rect);
                }
                return 1;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int set_rect(IntPtr L)
            {
                // Set:rect
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // nil clears the link. Any other value must be a UIRect, or the hard cast throws.
                if (!LuaDLL.lua_isnil(L, 2))
                {
                    t__cs.rect = (UIRect)LuaInterface.Funcs.GetObj(L, 2);
                }
                else
                {
                    t__cs.rect = null;
                }
                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int get_targetCam(IntPtr L)
            {
                // Get:targetCam
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // The camera goes through the same AddGameObject2Lua path as the other object
                // fields.
                if (t__cs.targetCam == null)
                {
                    LuaStatic.AddGameObject2Lua(L, null);
                }
                else
                {
                    LuaStatic.AddGameObject2Lua(L, t__cs.targetCam);
                }
                return 1;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int set_targetCam(IntPtr L)
            {
                // Set:targetCam
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // nil clears the camera. Any other value must be a Camera, or the cast throws.
                if (!LuaDLL.lua_isnil(L, 2))
                {
                    t__cs.targetCam = (Camera)LuaInterface.Funcs.GetObj(L, 2);
                }
                else
                {
                    t__cs.targetCam = null;
                }
                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int Set(IntPtr L)
            {
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // Slots 2 and 3 are read as floats and passed in that order to the two-number Set.
                // Missing values read as 0.
                float points__0 = 0f;
                points__0 = (float)LuaDLL.lua_tonumber(L, 2);

                float padding__1 = 0f;
                padding__1 = (float)LuaDLL.lua_tonumber(L, 3);

                t__cs.Set(points__0, padding__1);

                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int Set_2(IntPtr L)
            {
                // Same receiver guard as Set. This binding covers the Set overload that takes a
                // target first.
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // An optional target in slot 2: nil becomes null, and any non-Transform value
                // throws at the cast.
                Transform target__0 = null;
                if (!LuaDLL.lua_isnil(L, 2))
                {
                    target__0 = (Transform)LuaInterface.Funcs.GetObj(L, 2);
                }
                else
                {
                    target__0 = null;
                }

                float relative__1 = 0f;
                relative__1 = (float)LuaDLL.lua_tonumber(L, 3);

                // absolute is read as a float here, through lua_tonumber, so a value such as 2.5
                // reaches Set unchanged. set_absolute, by contrast, reads an integer.
                float absolute__2 = 0f;
                absolute__2 = (float)LuaDLL.lua_tonumber(L, 4);

                t__cs.Set(target__0, relative__1, absolute__2);

                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int SetToNearest(IntPtr L)
            {
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // Slots 2 to 4 are x, y and the threshold, each narrowed to float. For example,
                // SetToNearest(ap, 0.5, 0.5, 0.1) passes 0.5f, 0.5f and 0.1f.
                float x__0 = 0f;
                x__0 = (float)LuaDLL.lua_tonumber(L, 2);

                float y__1 = 0f;
                y__1 = (float)LuaDLL.lua_tonumber(L, 3);

                float threshold__2 = 0f;
                threshold__2 = (float)LuaDLL.lua_tonumber(L, 4);

                t__cs.SetToNearest(x__0, y__1, threshold__2);

                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int SetToNearest_2(IntPtr L)
            {
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // This overload reads six floats, p0 to p3 from slots 2 to 5 followed by x and y
                // from slots 6 and 7. The extra leading four are what separate it from
                // SetToNearest.
                float p0_0 = 0f;
                p0_0 = (float)LuaDLL.lua_tonumber(L, 2);

                float p1_1 = 0f;
                p1_1 = (float)LuaDLL.lua_tonumber(L, 3);

                float p2_2 = 0f;
                p2_2 = (float)LuaDLL.lua_tonumber(L, 4);

                float p3_3 = 0f;
                p3_3 = (float)LuaDLL.lua_tonumber(L, 5);

                float x__4 = 0f;
                x__4 = (float)LuaDLL.lua_tonumber(L, 6);

                float y__5 = 0f;
                y__5 = (float)LuaDLL.lua_tonumber(L, 7);

                t__cs.SetToNearest(p0_0, p1_1, p2_2, p3_3, x__4, y__5);

                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int SetHorizontal(IntPtr L)
            {
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // The target Transform is optional: nil passes null. x in slot 3 is narrowed to
                // float.
                Transform target__0 = null;
                if (!LuaDLL.lua_isnil(L, 2))
                {
                    target__0 = (Transform)LuaInterface.Funcs.GetObj(L, 2);
                }
                else
                {
                    target__0 = null;
                }

                float x__1 = 0f;
                x__1 = (float)LuaDLL.lua_tonumber(L, 3);

                t__cs.SetHorizontal(target__0, x__1);

                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int SetVertical(IntPtr L)
            {
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // The same layout as SetHorizontal, with y in slot 3.
                Transform target__0 = null;
                if (!LuaDLL.lua_isnil(L, 2))
                {
                    target__0 = (Transform)LuaInterface.Funcs.GetObj(L, 2);
                }
                else
                {
                    target__0 = null;
                }

                float y__1 = 0f;
                y__1 = (float)LuaDLL.lua_tonumber(L, 3);

                t__cs.SetVertical(target__0, y__1);

                return 0;
            }

            [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
            public static int GetSides(IntPtr L)
            {
                UIRect.AnchorPoint t__cs = LuaInterface.Funcs.GetObj(L, 1) as UIRect.AnchorPoint;

                if (t__cs == null)
                {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaDLL.lua_error(L);
                    return 1;
                }

                // Same optional-Transform handling as LuaUIRect.GetSides. Each missing or nil slot
                // 2 passes null.
                Transform relativeTo_0 = null;
                if (!LuaDLL.lua_isnil(L, 2))
                {
                    relativeTo_0 = (Transform)LuaInterface.Funcs.GetObj(L, 2);
                }
                else
                {
                    relativeTo_0 = null;
                }

                // The returned array becomes a 1-based Lua table with the same key-insert-settable
                // sequence, so element i of the array lands at key i + 1.
                Vector3[] t_res_0 = t__cs.GetSides(relativeTo_0);
                int Count_4 = 0;
                LuaDLL.lua_newtable(L);
                foreach (var Temp_CsCo_0 in t_res_0)
                {
                    LuaStatic.WriteVector3ToLua(L, Temp_CsCo_0);
                    Count_4 = Count_4 + 1;
                    LuaDLL.lua_pushnumber(L, Count_4);
                    LuaDLL.lua_insert(L, -2);
                    LuaDLL.lua_settable(L, -3);
                }

                return 1;
            }

            /// <summary>
            /// Phase dispatcher for AnchorPoint, mirroring LuaUIRect.Initialize. An unknown phase
            /// does nothing.
            /// </summary>
            public static void Initialize(IntPtr L, LuaInitializeType initializeType)
            {
                switch (initializeType)
                {
                    case LuaInitializeType.LUA_REGISTER:
                        {
                            LuaAnchorPoint.Register(L);
                        }
                        break;
                    case LuaInitializeType.LUA_SET_MTLINK:
                        {
                            LuaAnchorPoint.SetMtLink(L);
                        }
                        break;
                    case LuaInitializeType.LUA_ADD_TYPE_NAME:
                        {
                            // Registers typeof(UIRect.AnchorPoint) with the mapper, which
                            // SetMtLink later asks about the short name "AnchorPoint".
                            LuaStringToTypeMapper.Instance.AddClassType(typeof(UIRect.AnchorPoint));
                        }
                        break;
                }
            }

            // register lua functions
            public static void Register(IntPtr L)
            {
                // New Table    
                LuaDLL.lua_newtable(L);

                // Each push and setfield(-2) pair adds one callback and leaves the table at the
                // top, as in LuaUIRect.Register.
                LuaDLL.lua_pushcfunction(L, get_target);
                LuaDLL.lua_setfield(L, -2, "get_target");
                LuaDLL.lua_pushcfunction(L, set_target);
                LuaDLL.lua_setfield(L, -2, "set_target");
                LuaDLL.lua_pushcfunction(L, get_relative);
                LuaDLL.lua_setfield(L, -2, "get_relative");
                LuaDLL.lua_pushcfunction(L, set_relative);
                LuaDLL.lua_setfield(L, -2, "set_relative");
                LuaDLL.lua_pushcfunction(L, get_absolute);
                LuaDLL.lua_setfield(L, -2, "get_absolute");
                LuaDLL.lua_pushcfunction(L, set_absolute);
                LuaDLL.lua_setfield(L, -2, "set_absolute");
                LuaDLL.lua_pushcfunction(L, get_rect);
                LuaDLL.lua_setfield(L, -2, "get_rect");
                LuaDLL.lua_pushcfunction(L, set_rect);
                LuaDLL.lua_setfield(L, -2, "set_rect");
                LuaDLL.lua_pushcfunction(L, get_targetCam);
                LuaDLL.lua_setfield(L, -2, "get_targetCam");
                LuaDLL.lua_pushcfunction(L, set_targetCam);
                LuaDLL.lua_setfield(L, -2, "set_targetCam");
                // The two C# Set overloads become "Set" and "Set_2", because table keys must be
                // unique. SetToNearest is split the same way.
                LuaDLL.lua_pushcfunction(L, Set);
                LuaDLL.lua_setfield(L, -2, "Set");
                LuaDLL.lua_pushcfunction(L, Set_2);
                LuaDLL.lua_setfield(L, -2, "Set_2");
                LuaDLL.lua_pushcfunction(L, SetToNearest);
                LuaDLL.lua_setfield(L, -2, "SetToNearest");
                LuaDLL.lua_pushcfunction(L, SetToNearest_2);
                LuaDLL.lua_setfield(L, -2, "SetToNearest_2");
                LuaDLL.lua_pushcfunction(L, SetHorizontal);
                LuaDLL.lua_setfield(L, -2, "SetHorizontal");
                LuaDLL.lua_pushcfunction(L, SetVertical);
                LuaDLL.lua_setfield(L, -2, "SetVertical");
                LuaDLL.lua_pushcfunction(L, GetSides);
                LuaDLL.lua_setfield(L, -2, "GetSides");

                // As in LuaUIRect, "unbind" maps to LuaStatic.dummyFunction.
                LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
                LuaDLL.lua_setfield(L, -2, "unbind");

                // Hands the finished table over with the nested type, then pops one slot to undo
                // the lua_newtable.
                LuaStatic.RegisterClassTable(L, typeof(UIRect.AnchorPoint));
                LuaDLL.lua_pop(L, 1);
            }


            public static void SetMtLink(IntPtr L)
            {
                // The same stack sequence as LuaUIRect.SetMtLink, applied to UIRect.AnchorPoint.
                // The indices -4 and -3 below rely on the same layout.
                LuaStatic.GetClassTable(L, typeof(UIRect.AnchorPoint));
                if (LuaStatic.GetClassMetatable(L, typeof(UIRect.AnchorPoint)))
                {
                    LuaDLL.lua_setmetatable(L, -2);
                }
                LuaDLL.lua_newtable(L);

                // The "name" field holds the short name "AnchorPoint", not the qualified one.
                LuaDLL.lua_pushstring(L, "AnchorPoint");
                LuaDLL.lua_setfield(L, -2, "name");

                LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
                LuaDLL.lua_setfield(L, -2, "__gc");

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
                // The package.loaded key is the qualified "UIRect.AnchorPoint", so
                // require("UIRect.AnchorPoint") finds it. The global below uses only the short
                // name.
                LuaDLL.lua_setfield(L, -2, "UIRect.AnchorPoint");
                // The short global name is set only if the mapper accepts it. Otherwise
                // package.loaded is the way in.
                if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AnchorPoint"))
                {
                    LuaDLL.lua_pushvalue(L, -3);
                    LuaDLL.lua_setglobal(L, "AnchorPoint");
                }

                // Pushes the copy that RegisterUserdataMetatable receives. The following pop of
                // five slots clears it together with class, meta, package and loaded.
                LuaDLL.lua_pushvalue(L, -3);
                LuaStatic.RegisterUserdataMetatable(L, typeof(UIRect.AnchorPoint));

                // Pop Reg,Metatable,Registry
                LuaDLL.lua_pop(L, 5);
            }

        }
    }
}
