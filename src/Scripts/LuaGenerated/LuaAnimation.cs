/*
 * Exposes UnityEngine.Animation to Lua. Each public static int method is a Lua C function: it
 * takes the Animation from stack slot 1, reads any further arguments from slot 2 onward, calls the
 * matching Unity member, and returns how many values it pushed. Register builds a table that maps
 * Lua-visible names to these functions and hands it to LuaStatic.RegisterClassTable. SetMtLink
 * later fetches that class table, builds a module table with a name, a __gc handler and a
 * metatable set up by the Lua function createcstable, and publishes it in package.loaded and
 * optionally as a global. Initialize runs one of these steps per call. Most methods find the
 * receiver through Funcs.GetObj, while get_isnil, State and GetStates look the userdata address up
 * directly in the shared objs dictionary.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;


namespace LuaGenerated.LuaUnityEngine
{
    /// <summary>
    /// Holds no state of its own beyond the objs reference. A Lua table field holds one function
    /// per name, so overloaded Unity members are registered under numbered names such as Play_2 or
    /// Play_6, and Lua code picks an overload by the exact name it calls.
    /// </summary>
    public class LuaAnimation
    {
        /// <summary>
        /// Pushes the Animation's default clip as the single result, or passes null to
        /// AddGameObject2Lua when there is none, then returns 1 because exactly one value is left
        /// for the caller.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_clip(IntPtr L)
        {
            // Slot 1 holds the receiver. The as cast turns anything that is not an Animation into
            // null, so a receiver of the wrong type takes the same error path as a missing one.
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            // Casting to UnityEngine.Object makes the comparison use Unity's overloaded equality,
            // so an Animation that has been destroyed but whose C# wrapper still exists also
            // counts as null here.
            if ((UnityEngine.Object)obj== null)
            {
                // Every method shares this guard: a traceback is built with a fixed message and
                // lua_error raises it. The return after it is there to satisfy the C# int
                // signature of a Lua C function.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
			// The clip is also compared as a UnityEngine.Object, so a destroyed clip reaches Lua
			// as null rather than as a wrapper around a dead object.
			if((UnityEngine.Object)obj.clip == null)
				LuaStatic.AddGameObject2Lua(L,null);
			else
				LuaStatic.AddGameObject2Lua(L,obj.clip);
            return 1;
        }
        /// <summary>
        /// Setters read the new value from slot 2 and return 0 because they push nothing back to
        /// Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_clip(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
			// A nil argument clears the clip. Any other value is fetched with Funcs.GetObj and
			// cast directly, so a value that is not an AnimationClip makes the cast throw instead
			// of yielding null.
			if(!LuaDLL.lua_isnil(L,2))
				obj.clip = (UnityEngine.AnimationClip)Funcs.GetObj(L,2);
			else
			    obj.clip = null;
            return 0;
        }
        /// <summary>
        /// The boolean is pushed as a native Lua boolean, so Lua sees true or false rather than a
        /// number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_playAutomatically(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				LuaDLL.lua_pushboolean (L, obj.playAutomatically);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_playAutomatically(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				// lua_toboolean follows Lua truth rules: only nil and false give false. Passing 0
				// or an empty string therefore turns playAutomatically on, and a missing argument
				// turns it off.
				obj.playAutomatically = LuaDLL.lua_toboolean (L, 2);
            return 0;
        }
        /// <summary>
        /// Enums cross the boundary as their underlying integer. set_wrapMode casts the same
        /// integer back, so a value read here can be written back unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_wrapMode(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				LuaDLL.lua_pushinteger (L, (int)obj.wrapMode);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_wrapMode(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				// The cast accepts any integer, whether or not it names a defined WrapMode member.
				// A non-numeric argument reads as 0 through lua_tointeger.
				obj.wrapMode = (UnityEngine.WrapMode)LuaDLL.lua_tointeger (L, 2);
            return 0;
        }
        /// <summary>
        /// Only a getter is generated and registered for isPlaying, so this property is read-only
        /// from Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isPlaying(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				LuaDLL.lua_pushboolean (L, obj.isPlaying);
            return 1;
        }
        /// <summary>
        /// Pushes animatePhysics as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_animatePhysics(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				LuaDLL.lua_pushboolean (L, obj.animatePhysics);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_animatePhysics(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				// Same truth rules as set_playAutomatically: 0 counts as true, and nil or a
				// missing argument counts as false.
				obj.animatePhysics = LuaDLL.lua_toboolean (L, 2);
            return 0;
        }
        /// <summary>
        /// Pushes animateOnlyIfVisible as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_animateOnlyIfVisible(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				LuaDLL.lua_pushboolean (L, obj.animateOnlyIfVisible);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_animateOnlyIfVisible(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				// Any value other than nil or false sets animateOnlyIfVisible to true.
				obj.animateOnlyIfVisible = LuaDLL.lua_toboolean (L, 2);
            return 0;
        }
        /// <summary>
        /// Pushes the culling type as its integer enum value, matching what set_cullingType expects
        /// back.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_cullingType(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				LuaDLL.lua_pushinteger (L, (int)obj.cullingType);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_cullingType(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				// The integer from slot 2 is cast straight to AnimationCullingType. A non-numeric
				// argument becomes 0.
				obj.cullingType = (UnityEngine.AnimationCullingType)LuaDLL.lua_tointeger (L, 2);
            return 0;
        }
        /// <summary>
        /// Bounds is a struct, so there is no null case to test, and the value is handed to
        /// AddGameObject2Lua directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_localBounds(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
				LuaStatic.AddGameObject2Lua (L, obj.localBounds);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_localBounds(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
			// nil resets the bounds to a default Bounds, whose center and size are both zero
			// vectors. Any other value is fetched with Funcs.GetObj and unboxed as Bounds, which
			// throws if the object is not a Bounds.
			if(!LuaDLL.lua_isnil(L,2))
				obj.localBounds = (UnityEngine.Bounds)Funcs.GetObj(L,2);
			else
			    obj.localBounds = new UnityEngine.Bounds();
            return 0;
        }
        /// <summary>
        /// Stops all animations on the receiver. It takes nothing beyond slot 1 and returns no
        /// values.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Stop(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            obj.Stop();
            return 0;
        }
        /// <summary>
        /// Name-based overload: slot 2 is read as a string and handed to Stop(string), which stops
        /// only that animation.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Stop_2(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            // lua_tostring also accepts a number in slot 2, because Lua converts a number to its
            // string form, so Stop_2(anim, 1) looks for an animation named "1".
            arg0 = LuaDLL.lua_tostring (L, 2);
            obj.Stop(arg0);
            return 0;
        }
        /// <summary>
        /// The numbering is reversed compared with Stop: here the unsuffixed Rewind takes a name in
        /// slot 2, and Rewind_2 is the form with no argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Rewind(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            obj.Rewind(arg0);
            return 0;
        }
        /// <summary>
        /// Rewinds every animation on the receiver. No argument is read beyond slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Rewind_2(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            obj.Rewind();
            return 0;
        }
        /// <summary>
        /// Calls Sample on the receiver. It takes no arguments beyond slot 1 and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Sample(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            obj.Sample();
            return 0;
        }
        /// <summary>
        /// Unlike get_isPlaying, this asks about one animation named in slot 2 and pushes the bool
        /// result as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int IsPlaying(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            System.Boolean o = obj.IsPlaying(arg0);
			LuaDLL.lua_pushboolean (L, o);

            return 1;
        }
        /// <summary>
        /// Plays the default clip with no arguments and pushes the bool result of Play.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.Boolean o = obj.Play();
			LuaDLL.lua_pushboolean (L, o);

            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play_2(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            // The default(...) value is always replaced on the next line. The PlayMode comes from
            // slot 2 as an integer.
            UnityEngine.PlayMode arg0 = default(UnityEngine.PlayMode);
            arg0 = (UnityEngine.PlayMode)LuaDLL.lua_tointeger (L, 2);
            System.Boolean o = obj.Play(arg0);
			LuaDLL.lua_pushboolean (L, o);

            return 1;
        }
        /// <summary>
        /// Takes the animation name from slot 2 and a PlayMode integer from slot 3, then pushes
        /// Play's bool result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play_3(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            UnityEngine.PlayMode arg1 = default(UnityEngine.PlayMode);
            arg1 = (UnityEngine.PlayMode)LuaDLL.lua_tointeger (L, 3);
            System.Boolean o = obj.Play(arg0,arg1);
			LuaDLL.lua_pushboolean (L, o);

            return 1;
        }
        /// <summary>
        /// Single-argument form: plays the animation named in slot 2 and pushes the bool result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play_4(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            System.Boolean o = obj.Play(arg0);
			LuaDLL.lua_pushboolean (L, o);

            return 1;
        }
        /// <summary>
        /// Three-argument form: the name comes from slot 2, the fade length from slot 3 as a Lua
        /// number narrowed to float, and the PlayMode integer from slot 4. No result is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFade(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            System.Single arg1 = 0;
            // lua_tonumber yields 0 for a non-numeric or missing argument, so omitting slot 3 here
            // fades over a length of 0.
            arg1 = (float)LuaDLL.lua_tonumber (L, 3);
            UnityEngine.PlayMode arg2 = default(UnityEngine.PlayMode);
            arg2 = (UnityEngine.PlayMode)LuaDLL.lua_tointeger (L, 4);
            obj.CrossFade(arg0,arg1,arg2);
            return 0;
        }
        /// <summary>
        /// Same as CrossFade without the PlayMode argument: the name is in slot 2 and the fade
        /// length in slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFade_2(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            System.Single arg1 = 0;
            arg1 = (float)LuaDLL.lua_tonumber (L, 3);
            obj.CrossFade(arg0,arg1);
            return 0;
        }
        /// <summary>
        /// Name-only form. Unity's default fade length and play mode apply.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFade_3(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            obj.CrossFade(arg0);
            return 0;
        }
        /// <summary>
        /// Blend takes a name in slot 2, a target weight in slot 3 and a fade length in slot 4.
        /// Both numbers are read as Lua numbers and narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Blend(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            System.Single arg1 = 0;
            arg1 = (float)LuaDLL.lua_tonumber (L, 3);
            System.Single arg2 = 0;
            arg2 = (float)LuaDLL.lua_tonumber (L, 4);
            obj.Blend(arg0,arg1,arg2);
            return 0;
        }
        /// <summary>
        /// Two-argument Blend: the name and the target weight, with Unity's default fade length.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Blend_2(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            System.Single arg1 = 0;
            arg1 = (float)LuaDLL.lua_tonumber (L, 3);
            obj.Blend(arg0,arg1);
            return 0;
        }
        /// <summary>
        /// Name-only Blend, using Unity's defaults for the weight and fade length.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Blend_3(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            obj.Blend(arg0);
            return 0;
        }
        /// <summary>
        /// Queued cross-fade with all four arguments, in slots 2 through 5: name, fade length,
        /// QueueMode integer and PlayMode integer. It pushes the AnimationState that Unity returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFadeQueued(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            System.Single arg1 = 0;
            arg1 = (float)LuaDLL.lua_tonumber (L, 3);
            UnityEngine.QueueMode arg2 = default(UnityEngine.QueueMode);
            arg2 = (UnityEngine.QueueMode)LuaDLL.lua_tointeger (L, 4);
            UnityEngine.PlayMode arg3 = default(UnityEngine.PlayMode);
            arg3 = (UnityEngine.PlayMode)LuaDLL.lua_tointeger (L, 5);
            UnityEngine.AnimationState o = obj.CrossFadeQueued(arg0,arg1,arg2,arg3);
			// AnimationState derives from TrackedReference, whose equality treats a reference to a
			// released native object as null. Casting to it selects that comparison, so such a
			// state reaches Lua as null.
			if((UnityEngine.TrackedReference)o == null)
				LuaStatic.AddGameObject2Lua(L,null);
			else
				LuaStatic.AddGameObject2Lua(L,o);

            return 1;
        }
        /// <summary>
        /// Drops the PlayMode argument: name, fade length and QueueMode are read from slots 2 to 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFadeQueued_2(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            System.Single arg1 = 0;
            arg1 = (float)LuaDLL.lua_tonumber (L, 3);
            UnityEngine.QueueMode arg2 = default(UnityEngine.QueueMode);
            arg2 = (UnityEngine.QueueMode)LuaDLL.lua_tointeger (L, 4);
            UnityEngine.AnimationState o = obj.CrossFadeQueued(arg0,arg1,arg2);
			if((UnityEngine.TrackedReference)o == null)
				LuaStatic.AddGameObject2Lua(L,null);
			else
				LuaStatic.AddGameObject2Lua(L,o);

            return 1;
        }
        /// <summary>
        /// Name and fade length only. The queued AnimationState is pushed, or null.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFadeQueued_3(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            System.Single arg1 = 0;
            arg1 = (float)LuaDLL.lua_tonumber (L, 3);
            UnityEngine.AnimationState o = obj.CrossFadeQueued(arg0,arg1);
			if((UnityEngine.TrackedReference)o == null)
				LuaStatic.AddGameObject2Lua(L,null);
			else
				LuaStatic.AddGameObject2Lua(L,o);

            return 1;
        }
        /// <summary>
        /// Name-only queued cross-fade. The returned state is pushed with the same TrackedReference
        /// null check.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFadeQueued_4(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            UnityEngine.AnimationState o = obj.CrossFadeQueued(arg0);
			if((UnityEngine.TrackedReference)o == null)
				LuaStatic.AddGameObject2Lua(L,null);
			else
				LuaStatic.AddGameObject2Lua(L,o);

            return 1;
        }
        /// <summary>
        /// Queues the named animation with a QueueMode from slot 3 and a PlayMode from slot 4. The
        /// resulting AnimationState is pushed, or null.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayQueued(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            UnityEngine.QueueMode arg1 = default(UnityEngine.QueueMode);
            arg1 = (UnityEngine.QueueMode)LuaDLL.lua_tointeger (L, 3);
            UnityEngine.PlayMode arg2 = default(UnityEngine.PlayMode);
            arg2 = (UnityEngine.PlayMode)LuaDLL.lua_tointeger (L, 4);
            UnityEngine.AnimationState o = obj.PlayQueued(arg0,arg1,arg2);
			if((UnityEngine.TrackedReference)o == null)
				LuaStatic.AddGameObject2Lua(L,null);
			else
				LuaStatic.AddGameObject2Lua(L,o);

            return 1;
        }
        /// <summary>
        /// Same as PlayQueued without the PlayMode argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayQueued_2(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            UnityEngine.QueueMode arg1 = default(UnityEngine.QueueMode);
            arg1 = (UnityEngine.QueueMode)LuaDLL.lua_tointeger (L, 3);
            UnityEngine.AnimationState o = obj.PlayQueued(arg0,arg1);
			if((UnityEngine.TrackedReference)o == null)
				LuaStatic.AddGameObject2Lua(L,null);
			else
				LuaStatic.AddGameObject2Lua(L,o);

            return 1;
        }
        /// <summary>
        /// Name-only PlayQueued, using Unity's defaults for the queue and play modes.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayQueued_3(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            UnityEngine.AnimationState o = obj.PlayQueued(arg0);
			if((UnityEngine.TrackedReference)o == null)
				LuaStatic.AddGameObject2Lua(L,null);
			else
				LuaStatic.AddGameObject2Lua(L,o);

            return 1;
        }
        /// <summary>
        /// Adds the clip in slot 2 to the receiver under the name given in slot 3. Nothing is
        /// pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int AddClip(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            UnityEngine.AnimationClip arg0 = null;
			// A nil slot 2 becomes a null clip, which is passed to AddClip unchanged. A non-nil
			// value that is not an AnimationClip makes the direct cast throw.
			if(!LuaDLL.lua_isnil(L,2))
				arg0 = (UnityEngine.AnimationClip)Funcs.GetObj(L,2);
			else
			    arg0 = null;
            System.String arg1 = null;
            arg1 = LuaDLL.lua_tostring (L, 3);
            obj.AddClip(arg0,arg1);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int AddClip_2(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            UnityEngine.AnimationClip arg0 = null;
			if(!LuaDLL.lua_isnil(L,2))
				arg0 = (UnityEngine.AnimationClip)Funcs.GetObj(L,2);
			else
			    arg0 = null;
            System.String arg1 = null;
            arg1 = LuaDLL.lua_tostring (L, 3);
            System.Int32 arg2 = 0;
            arg2 = (int)LuaDLL.lua_tointeger (L, 4);
            System.Int32 arg3 = 0;
            arg3 = (int)LuaDLL.lua_tointeger (L, 5);
            System.Boolean arg4 = false;
            arg4 = LuaDLL.lua_toboolean (L, 6);
            obj.AddClip(arg0,arg1,arg2,arg3,arg4);
            return 0;
        }
        /// <summary>
        /// Same frame-range form as AddClip_2 without the loop-frame flag, so only slots 2 to 5 are
        /// read.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int AddClip_3(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            UnityEngine.AnimationClip arg0 = null;
			if(!LuaDLL.lua_isnil(L,2))
				arg0 = (UnityEngine.AnimationClip)Funcs.GetObj(L,2);
			else
			    arg0 = null;
            System.String arg1 = null;
            arg1 = LuaDLL.lua_tostring (L, 3);
            System.Int32 arg2 = 0;
            arg2 = (int)LuaDLL.lua_tointeger (L, 4);
            System.Int32 arg3 = 0;
            arg3 = (int)LuaDLL.lua_tointeger (L, 5);
            obj.AddClip(arg0,arg1,arg2,arg3);
            return 0;
        }
        /// <summary>
        /// Removes by clip object. A nil argument passes a null clip to RemoveClip.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RemoveClip(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            UnityEngine.AnimationClip arg0 = null;
			if(!LuaDLL.lua_isnil(L,2))
				arg0 = (UnityEngine.AnimationClip)Funcs.GetObj(L,2);
			else
			    arg0 = null;
            obj.RemoveClip(arg0);
            return 0;
        }
        /// <summary>
        /// Removes by name. The string in slot 2 is passed straight to RemoveClip(string).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RemoveClip_2(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            obj.RemoveClip(arg0);
            return 0;
        }
        /// <summary>
        /// Pushes the clip count as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetClipCount(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.Int32 o = obj.GetClipCount();
			LuaDLL.lua_pushinteger (L, o);

            return 1;
        }
        /// <summary>
        /// Uses AnimationPlayMode, a different enum from the PlayMode in Play_2. Both arrive as
        /// plain integers, so Lua code must choose Play_2 or Play_5 by which enum it means.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play_5(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            UnityEngine.AnimationPlayMode arg0 = default(UnityEngine.AnimationPlayMode);
            arg0 = (UnityEngine.AnimationPlayMode)LuaDLL.lua_tointeger (L, 2);
            System.Boolean o = obj.Play(arg0);
			LuaDLL.lua_pushboolean (L, o);

            return 1;
        }
        /// <summary>
        /// Name in slot 2 plus an AnimationPlayMode integer in slot 3. Pushes the bool result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play_6(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            UnityEngine.AnimationPlayMode arg1 = default(UnityEngine.AnimationPlayMode);
            arg1 = (UnityEngine.AnimationPlayMode)LuaDLL.lua_tointeger (L, 3);
            System.Boolean o = obj.Play(arg0,arg1);
			LuaDLL.lua_pushboolean (L, o);

            return 1;
        }
        /// <summary>
        /// The layer index comes from slot 2 as an integer. A non-numeric argument becomes layer 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SyncLayer(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.Int32 arg0 = 0;
            arg0 = (int)LuaDLL.lua_tointeger (L, 2);
            obj.SyncLayer(arg0);
            return 0;
        }
        /// <summary>
        /// Pushes the IEnumerator object itself. GetStates walks the same enumeration but returns a
        /// Lua table instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetEnumerator(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.Collections.IEnumerator o = obj.GetEnumerator();
			// IEnumerator is not a Unity object, so this is a plain reference check with no
			// destroyed-object semantics.
			if(o == null)
				LuaStatic.AddGameObject2Lua(L,null);
			else
				LuaStatic.AddGameObject2Lua(L,o);

            return 1;
        }
        /// <summary>
        /// Looks a clip up by the name in slot 2. The UnityEngine.Object comparison sends a null or
        /// destroyed clip to Lua as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetClip(IntPtr L)
        {
            UnityEngine.Animation obj = Funcs.GetObj(L, 1) as UnityEngine.Animation;
            if ((UnityEngine.Object)obj== null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
				return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring (L, 2);
            UnityEngine.AnimationClip o = obj.GetClip(arg0);
			if((UnityEngine.Object)o == null)
				LuaStatic.AddGameObject2Lua(L,null);
			else
				LuaStatic.AddGameObject2Lua(L,o);

            return 1;
        }
        /// <summary>
        /// Reports whether a Lua handle still refers to a live Animation. The userdata address in
        /// slot 1 is the key into objs. A missing key pushes true, and a found entry pushes the
        /// result of Unity's null comparison, so a destroyed Animation also gives true. Unlike the
        /// other methods, a dead receiver raises no error here.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr p = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.Animation obj = null;
            object self;
            // ToInt64 turns the userdata address into the dictionary's long key. State and
            // GetStates use the same conversion.
            if (objs.TryGetValue(p.ToInt64(), out self))
            {
                obj = (UnityEngine.Animation)self;
                LuaDLL.lua_pushboolean(L, (UnityEngine.Object)obj == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }
		/// <summary>
		/// Runs one setup step per call, chosen by initializeType. Any value not listed in the
		/// switch does nothing. SetMtLink reads back, through GetClassTable, the table that the
		/// LUA_REGISTER step handed to RegisterClassTable.
		/// </summary>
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
				// Records the Animation type with the string-to-type mapper. SetMtLink asks the
				// same mapper, through IsValidTypeShortName, before it creates the short global.
				LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Animation));
				break;
			}
		}
		/// <summary>
		/// Builds the method table. lua_newtable leaves the table on top, and each
		/// pushcfunction/setfield pair stores one function under its Lua name. setfield pops only
		/// the function, so the table stays at index -2 for the next pair.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);
			// Properties are registered as get_ and set_ functions. Read-only ones such as
			// isPlaying have only a get_ entry.
			LuaDLL.lua_pushcfunction(L, get_clip);
			LuaDLL.lua_setfield(L, -2, "get_clip");
			LuaDLL.lua_pushcfunction(L, set_clip);
			LuaDLL.lua_setfield(L, -2, "set_clip");
			LuaDLL.lua_pushcfunction(L, get_playAutomatically);
			LuaDLL.lua_setfield(L, -2, "get_playAutomatically");
			LuaDLL.lua_pushcfunction(L, set_playAutomatically);
			LuaDLL.lua_setfield(L, -2, "set_playAutomatically");
			LuaDLL.lua_pushcfunction(L, get_wrapMode);
			LuaDLL.lua_setfield(L, -2, "get_wrapMode");
			LuaDLL.lua_pushcfunction(L, set_wrapMode);
			LuaDLL.lua_setfield(L, -2, "set_wrapMode");
			LuaDLL.lua_pushcfunction(L, get_isPlaying);
			LuaDLL.lua_setfield(L, -2, "get_isPlaying");
			LuaDLL.lua_pushcfunction(L, get_animatePhysics);
			LuaDLL.lua_setfield(L, -2, "get_animatePhysics");
			LuaDLL.lua_pushcfunction(L, set_animatePhysics);
			LuaDLL.lua_setfield(L, -2, "set_animatePhysics");
			LuaDLL.lua_pushcfunction(L, get_animateOnlyIfVisible);
			LuaDLL.lua_setfield(L, -2, "get_animateOnlyIfVisible");
			LuaDLL.lua_pushcfunction(L, set_animateOnlyIfVisible);
			LuaDLL.lua_setfield(L, -2, "set_animateOnlyIfVisible");
			LuaDLL.lua_pushcfunction(L, get_cullingType);
			LuaDLL.lua_setfield(L, -2, "get_cullingType");
			LuaDLL.lua_pushcfunction(L, set_cullingType);
			LuaDLL.lua_setfield(L, -2, "set_cullingType");
			LuaDLL.lua_pushcfunction(L, get_localBounds);
			LuaDLL.lua_setfield(L, -2, "get_localBounds");
			LuaDLL.lua_pushcfunction(L, set_localBounds);
			LuaDLL.lua_setfield(L, -2, "set_localBounds");
			LuaDLL.lua_pushcfunction(L, Stop);
			LuaDLL.lua_setfield(L, -2, "Stop");
			// The string keys must match the numbered C# names exactly, since Lua code picks an
			// overload by this key.
			LuaDLL.lua_pushcfunction(L, Stop_2);
			LuaDLL.lua_setfield(L, -2, "Stop_2");
			LuaDLL.lua_pushcfunction(L, Rewind);
			LuaDLL.lua_setfield(L, -2, "Rewind");
			LuaDLL.lua_pushcfunction(L, Rewind_2);
			LuaDLL.lua_setfield(L, -2, "Rewind_2");
			LuaDLL.lua_pushcfunction(L, Sample);
			LuaDLL.lua_setfield(L, -2, "Sample");
			LuaDLL.lua_pushcfunction(L, IsPlaying);
			LuaDLL.lua_setfield(L, -2, "IsPlaying");
			LuaDLL.lua_pushcfunction(L, Play);
			LuaDLL.lua_setfield(L, -2, "Play");
			LuaDLL.lua_pushcfunction(L, Play_2);
			LuaDLL.lua_setfield(L, -2, "Play_2");
			LuaDLL.lua_pushcfunction(L, Play_3);
			LuaDLL.lua_setfield(L, -2, "Play_3");
			LuaDLL.lua_pushcfunction(L, Play_4);
			LuaDLL.lua_setfield(L, -2, "Play_4");
			LuaDLL.lua_pushcfunction(L, CrossFade);
			LuaDLL.lua_setfield(L, -2, "CrossFade");
			LuaDLL.lua_pushcfunction(L, CrossFade_2);
			LuaDLL.lua_setfield(L, -2, "CrossFade_2");
			LuaDLL.lua_pushcfunction(L, CrossFade_3);
			LuaDLL.lua_setfield(L, -2, "CrossFade_3");
			LuaDLL.lua_pushcfunction(L, Blend);
			LuaDLL.lua_setfield(L, -2, "Blend");
			LuaDLL.lua_pushcfunction(L, Blend_2);
			LuaDLL.lua_setfield(L, -2, "Blend_2");
			LuaDLL.lua_pushcfunction(L, Blend_3);
			LuaDLL.lua_setfield(L, -2, "Blend_3");
			LuaDLL.lua_pushcfunction(L, CrossFadeQueued);
			LuaDLL.lua_setfield(L, -2, "CrossFadeQueued");
			LuaDLL.lua_pushcfunction(L, CrossFadeQueued_2);
			LuaDLL.lua_setfield(L, -2, "CrossFadeQueued_2");
			LuaDLL.lua_pushcfunction(L, CrossFadeQueued_3);
			LuaDLL.lua_setfield(L, -2, "CrossFadeQueued_3");
			LuaDLL.lua_pushcfunction(L, CrossFadeQueued_4);
			LuaDLL.lua_setfield(L, -2, "CrossFadeQueued_4");
			LuaDLL.lua_pushcfunction(L, PlayQueued);
			LuaDLL.lua_setfield(L, -2, "PlayQueued");
			LuaDLL.lua_pushcfunction(L, PlayQueued_2);
			LuaDLL.lua_setfield(L, -2, "PlayQueued_2");
			LuaDLL.lua_pushcfunction(L, PlayQueued_3);
			LuaDLL.lua_setfield(L, -2, "PlayQueued_3");
			LuaDLL.lua_pushcfunction(L, AddClip);
			LuaDLL.lua_setfield(L, -2, "AddClip");
			LuaDLL.lua_pushcfunction(L, AddClip_2);
			LuaDLL.lua_setfield(L, -2, "AddClip_2");
			LuaDLL.lua_pushcfunction(L, AddClip_3);
			LuaDLL.lua_setfield(L, -2, "AddClip_3");
			LuaDLL.lua_pushcfunction(L, RemoveClip);
			LuaDLL.lua_setfield(L, -2, "RemoveClip");
			LuaDLL.lua_pushcfunction(L, RemoveClip_2);
			LuaDLL.lua_setfield(L, -2, "RemoveClip_2");
			LuaDLL.lua_pushcfunction(L, GetClipCount);
			LuaDLL.lua_setfield(L, -2, "GetClipCount");
			LuaDLL.lua_pushcfunction(L, Play_5);
			LuaDLL.lua_setfield(L, -2, "Play_5");
			LuaDLL.lua_pushcfunction(L, Play_6);
			LuaDLL.lua_setfield(L, -2, "Play_6");
			LuaDLL.lua_pushcfunction(L, SyncLayer);
			LuaDLL.lua_setfield(L, -2, "SyncLayer");
			LuaDLL.lua_pushcfunction(L, GetEnumerator);
			LuaDLL.lua_setfield(L, -2, "GetEnumerator");
			LuaDLL.lua_pushcfunction(L, GetClip);
			LuaDLL.lua_setfield(L, -2, "GetClip");
			// get_isnil, unbind, State and GetStates have no single Unity member behind them.
			// unbind is bound to LuaStatic.dummyFunction.
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaDLL.lua_pushcfunction(L, State);
			LuaDLL.lua_setfield(L, -2, "State");
			LuaDLL.lua_pushcfunction(L, GetStates);
			LuaDLL.lua_setfield(L, -2, "GetStates");

			// The filled table is handed to RegisterClassTable under the Animation type. Then one
			// value is popped from the top of the stack.
			LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Animation));
			LuaDLL.lua_pop(L, 1);
		}
		/// <summary>
		/// Builds the module table for Animation and links it to the class table from Register. It
		/// also publishes the module table under the key UnityEngine.Animation in package.loaded
		/// and, when allowed, as the global Animation.
		/// </summary>
		public static void SetMtLink(IntPtr L)
		{
			// GetClassTable brings the class table C onto the stack. When a class metatable is
			// found, setmetatable(-2) attaches it to C and pops it.
			LuaStatic.GetClassTable(L, typeof(UnityEngine.Animation));
			if(LuaStatic.GetClassMetatable(L,typeof(UnityEngine.Animation)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}
			
			// A fresh table M becomes the module table seen by Lua. It receives name = "Animation"
			// and __gc = LuaStatic.GameObjectGC, each set with setfield so M stays on top.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "Animation");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			// Stack trace from here, with C and M below: newtable adds T, and getglobal adds the
			// createcstable function. Each pushvalue -4 then copies the value four down, which
			// after each push is C, then M, then T, so the call is createcstable(C, M, T).
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L,"createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
            // pcall consumes the function and its three arguments and keeps no results.
            // setmetatable(-2) then pops T and installs it as M's metatable, leaving C and M.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
			// Pushes package and package.loaded. At that point -3 is M, so
			// loaded["UnityEngine.Animation"] = M, and require("UnityEngine.Animation") returns
			// this module table.
			LuaDLL.lua_getglobal(L,"package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UnityEngine.Animation");
			// The short global Animation is created only when the type mapper accepts the short
			// name. pushvalue -3 again copies M, and setglobal pops that copy.
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("Animation"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L,"Animation");
			}
			// A last copy of M goes on top for RegisterUserdataMetatable. pop 5 then removes C, M,
			// package, loaded and that copy, provided the registration call leaves the stack
			// height unchanged.
			LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Animation));
			LuaDLL.lua_pop(L, 5);
		}
        /// <summary>
        /// Lua access to the Animation's string indexer. It pushes the AnimationState named in slot
        /// 2, or a real nil (not AddGameObject2Lua(null)) when the state is null or released.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int State(IntPtr L)
        {
            string s;
            try
            {
                IntPtr p = LuaDLL.lua_touserdata(L, 1);
                object self;
                UnityEngine.Animation obj=null;
                // An unknown userdata address raises an error carrying only a traceback. An entry
                // of another type leaves obj null, so the indexer call throws, and the catch below
                // turns that into a Lua error.
                if (objs.TryGetValue(p.ToInt64(), out self))
                {
                    obj = self as UnityEngine.Animation;
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                } 
                System.String arg0 = LuaDLL.lua_tostring(L, 2);
                UnityEngine.AnimationState returnValue = obj[arg0];
                // The TrackedReference cast makes a state whose native object is gone count as
                // null, so Lua gets nil for it.
                if ((UnityEngine.TrackedReference)returnValue == null)
                    LuaDLL.lua_pushnil(L);
                else
                    LuaStatic.AddGameObject2Lua(L, returnValue);
                return 1;
            }
            catch(Exception e)
            {
                 // Only the exception text is saved here. traceback and lua_error run after the
                 // try/catch has finished, so the Lua error carries the full .NET exception
                 // string, stack trace included.
                 s = e.ToString();
            }
            LuaStatic.traceback(L, s);
            LuaDLL.lua_error(L);
            return 1;
        }
        /// <summary>
        /// Returns every AnimationState of the receiver as a Lua array. It uses the same objs
        /// lookup and exception-to-Lua-error handling as State.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetStates(IntPtr L)
        {
            string s;
            try
            {
                IntPtr p = LuaDLL.lua_touserdata(L, 1);
                object self;
                UnityEngine.Animation obj=null;
                if (objs.TryGetValue(p.ToInt64(), out self))
                {
                    obj = self as UnityEngine.Animation;
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                } 
                // index counts from 0 while rawseti stores at index+1, which gives Lua's 1-based
                // order. Three states A, B and C become {[1]=A, [2]=B, [3]=C}, and an Animation
                // with no states yields an empty table.
                LuaDLL.lua_newtable(L);int index=0;
                foreach(UnityEngine.AnimationState enumItem in obj)
                {
                    // Each state is pushed above the table, so the table is at -2 and rawseti pops
                    // the state into it. The stack therefore never grows by more than one value
                    // inside the loop.
                    LuaStatic.AddGameObject2Lua(L, enumItem);
                    LuaDLL.lua_rawseti(L, -2, index+1);
                    index++;
                }
                return 1;
            }
            catch(Exception e)
            {
                 s = e.ToString();
            }
            LuaStatic.traceback(L, s);
            LuaDLL.lua_error(L);
            return 1;
        }
		/// <summary>
		/// Holds a reference to the same dictionary as LuaStatic.objs, not a copy, so entries added
		/// elsewhere are visible here. Keys are userdata addresses converted with ToInt64.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
    }
}
