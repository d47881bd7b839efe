/*
 * Exposes UnityEngine.AudioSource to Lua through static C callbacks that read their arguments from
 * the Lua stack and push their results back onto it. Each instance callback takes the AudioSource
 * from stack slot 1 and raises a Lua error if it cannot get one. It then reads or writes one
 * property, or forwards one method call, returning the number of values it pushed. Initialize runs
 * in phases: Register stores a table of these callbacks through RegisterClassTable, and SetMtLink
 * looks that class table up by type, builds its metatable and publishes it to Lua. The objs field
 * shares the bridge's object dictionary so that get_isnil can test whether a Lua handle still
 * points at a live component.
 */
using System;
using UnityEngine;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
    /// <summary>
    /// Has only static members, so nothing here holds per-instance state. Register stores each
    /// callback under its own method name, so Lua code uses these exact names, for example
    /// get_volume and set_volume.
    /// </summary>
    public class LuaAudioSource
    {
        /// <summary>
        /// MonoPInvokeCallback lets the method be passed to native code as a lua_CFunction under
        /// ahead-of-time compilation; every callback in this class carries it. The return value
        /// tells Lua how many results the method pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_bypassEffects(IntPtr L)
        {
            // "as" gives null when slot 1 holds no object and also when it holds some other type.
            // Unity's overloaded == reports a destroyed component as null too, so all three cases
            // take the error branch below. Every instance callback in this class opens with this
            // same check.
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                // traceback builds the "nullobj call" message with a stack trace, and lua_error
                // then raises it as a Lua error. In this branch Lua receives the error, not the
                // return value.
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Returns 1 because exactly one boolean was pushed for the caller.
            LuaDLL.lua_pushboolean(L, o.bypassEffects);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_bypassEffects(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool v;
            // lua_toboolean follows Lua truthiness, where only nil and false are false. So
            // set_bypassEffects(src, 0) turns the flag on, and leaving out the second argument
            // turns it off.
            v = LuaDLL.lua_toboolean(L, 2);
            o.bypassEffects = v;
            // Setters push nothing, so they return 0 and the Lua assignment yields no value.
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_clip(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Unity's == treats a destroyed clip as null. In that case a plain null reference is
            // handed to AddGameObject2Lua instead of the dead clip object.
            if (o.clip == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o.clip);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_clip(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The nil test comes before GetObj, so assigning nil clears the clip. A non-nil value
            // that is not an AudioClip makes the cast throw InvalidCastException.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                o.clip = (UnityEngine.AudioClip)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                o.clip = null;
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_dopplerLevel(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The float is widened to Lua's double, so a doppler level of 0.1f reaches Lua as
            // 0.100000001490116..., not exactly 0.1.
            LuaDLL.lua_pushnumber(L, o.dopplerLevel);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_dopplerLevel(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v;
            // lua_tonumber accepts numbers and numeric strings and gives 0 for anything else. So
            // set_dopplerLevel(src, "2") stores 2, and a table or a missing argument stores 0. The
            // cast then rounds the double to single precision.
            v = (float)LuaDLL.lua_tonumber(L, 2);
            o.dopplerLevel = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_ignoreListenerPause(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.ignoreListenerPause);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_ignoreListenerPause(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool v;
            // Same truthiness rule as set_bypassEffects: any value other than nil or false sets
            // ignoreListenerPause to true.
            v = LuaDLL.lua_toboolean(L, 2);
            o.ignoreListenerPause = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_ignoreListenerVolume(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.ignoreListenerVolume);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_ignoreListenerVolume(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool v;
            // As with the other boolean setters, a missing argument reads as false and clears
            // ignoreListenerVolume.
            v = LuaDLL.lua_toboolean(L, 2);
            o.ignoreListenerVolume = v;
            return 0;
        }

        /// <summary>
        /// No set_isPlaying is registered, so Lua can only read the playing state. It changes that
        /// state through Play, Pause, PlayDelayed and Stop.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isPlaying(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.isPlaying);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_loop(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.loop);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_loop(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool v;
            // Lua 0 and the empty string are both truthy here, so set_loop(src, 0) enables
            // looping.
            v = LuaDLL.lua_toboolean(L, 2);
            o.loop = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_maxDistance(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, o.maxDistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_maxDistance(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v;
            // No range check is done in this callback; the float read from slot 2 goes to
            // AudioSource as is.
            v = (float)LuaDLL.lua_tonumber(L, 2);
            o.maxDistance = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_minDistance(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, o.minDistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_minDistance(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v;
            // Same conversion as set_maxDistance. A non-numeric argument becomes 0 before it
            // reaches AudioSource.
            v = (float)LuaDLL.lua_tonumber(L, 2);
            o.minDistance = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mute(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.mute);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mute(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool v;
            // A missing second argument unmutes the source, because nil converts to false.
            v = LuaDLL.lua_toboolean(L, 2);
            o.mute = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_pitch(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, o.pitch);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_pitch(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v;
            // Converted like the other float setters, so set_pitch(src, "1.5") stores 1.5.
            v = (float)LuaDLL.lua_tonumber(L, 2);
            o.pitch = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_playOnAwake(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, o.playOnAwake);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_playOnAwake(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool v;
            // Follows the boolean rule used by every setter of this kind in the class.
            v = LuaDLL.lua_toboolean(L, 2);
            o.playOnAwake = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_priority(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // priority is an int, so it is pushed as a Lua integer rather than a number.
            LuaDLL.lua_pushinteger(L, o.priority);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_priority(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int v;
            // lua_tointeger gives 0 for a value that is not a number or a numeric string, so a
            // missing argument sets priority to 0.
            v = (int)LuaDLL.lua_tointeger(L, 2);
            o.priority = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_rolloffMode(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The enum is pushed as its underlying integer, so Lua code compares it with the
            // numeric value of the member rather than with a name.
            LuaDLL.lua_pushinteger(L, (int)o.rolloffMode);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_rolloffMode(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.AudioRolloffMode v;
            // A C# enum cast accepts any integer. The number from Lua therefore passes through
            // unchecked, and 7 becomes (AudioRolloffMode)7 even if no member has that value.
            v = (UnityEngine.AudioRolloffMode)LuaDLL.lua_tointeger(L, 2);
            o.rolloffMode = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_spread(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, o.spread);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_spread(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v;
            // Read as a double and narrowed to float, like every other float setter in this class.
            v = (float)LuaDLL.lua_tonumber(L, 2);
            o.spread = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_time(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // time is the playback position in seconds as a float; timeSamples below exposes the
            // same position counted in samples.
            LuaDLL.lua_pushnumber(L, o.time);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_time(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v;
            v = (float)LuaDLL.lua_tonumber(L, 2);
            // The seconds value is narrowed to float before it is assigned, so sub-float precision
            // from Lua is lost.
            o.time = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_timeSamples(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Pushed as an integer because timeSamples is an int sample index.
            LuaDLL.lua_pushinteger(L, o.timeSamples);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_timeSamples(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int v;
            // A missing or non-numeric argument reads as 0, which moves playback to sample 0.
            v = (int)LuaDLL.lua_tointeger(L, 2);
            o.timeSamples = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_velocityUpdateMode(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Uses the same integer encoding as get_rolloffMode.
            LuaDLL.lua_pushinteger(L, (int)o.velocityUpdateMode);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_velocityUpdateMode(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.AudioVelocityUpdateMode v;
            // As in set_rolloffMode, any integer from Lua becomes an AudioVelocityUpdateMode
            // without a range check.
            v = (UnityEngine.AudioVelocityUpdateMode)LuaDLL.lua_tointeger(L, 2);
            o.velocityUpdateMode = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_volume(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, o.volume);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_volume(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v;
            // The volume goes to AudioSource as read. A missing argument gives 0, which silences
            // the source.
            v = (float)LuaDLL.lua_tonumber(L, 2);
            o.volume = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_spatialBlend(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, o.spatialBlend);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_spatialBlend(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v;
            // Read like the other float properties, so a non-numeric argument sets spatialBlend to
            // 0.
            v = (float)LuaDLL.lua_tonumber(L, 2);
            o.spatialBlend = v;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetOutputData(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float[] data = null;
            System.Collections.Generic.List<float> arrayList = new System.Collections.Generic.List<float>();
            // lua_objlen gives the array length of the table at slot 2, and that length fixes the
            // size of the buffer. A table of 256 zeros yields a 256-element array, and an empty
            // table yields an empty one.
            int length = LuaDLL.lua_objlen(L, 2);
            for (int i = 0; i < length; ++i)
            {
                float e0 = 0;
                // The key is pushed, lua_gettable replaces it with t[i+1], and the value is read
                // and then popped. The stack height is therefore the same after every pass;
                // without the pop the stack would grow by one slot per element.
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);
                // A non-numeric element such as a string that is not numeric is read as 0.
                e0 = (float)LuaDLL.lua_tonumber(L, -1);
                LuaDLL.lua_pop(L, 1);
                arrayList.Add(e0);
            }
            data = arrayList.ToArray();
            int channel;
            // The channel comes from slot 3, and a missing argument reads as 0.
            channel = (int)LuaDLL.lua_tointeger(L, 3);
            o.GetOutputData(data, channel);
            // The results overwrite t[1] through t[n] of the caller's own table. For example,
            // GetOutputData(src, {0,0,0,0}, 0) leaves four samples in that table, and Lua sees
            // them because no new table is created.
            for (int i = 0; i < data.Length; ++i)
            {
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_pushnumber(L, data[i]);
                LuaDLL.lua_settable(L, 2);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetSpectrumData(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float[] samples = null;
            System.Collections.Generic.List<float> arrayList = new System.Collections.Generic.List<float>();
            // The size of the Lua table sets how many values AudioSource writes back; an empty
            // table yields no values.
            int length = LuaDLL.lua_objlen(L, 2);
            for (int i = 0; i < length; ++i)
            {
                float e0 = 0;
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);
                e0 = (float)LuaDLL.lua_tonumber(L, -1);
                LuaDLL.lua_pop(L, 1);
                arrayList.Add(e0);
            }
            samples = arrayList.ToArray();
            int channel;
            channel = (int)LuaDLL.lua_tointeger(L, 3);
            UnityEngine.FFTWindow window;
            window = UnityEngine.FFTWindow.Rectangular;
            // The integer in slot 4 sets the window and replaces the value assigned just above. A
            // missing fourth argument reads as 0 and becomes (FFTWindow)0.
            window = (UnityEngine.FFTWindow)LuaDLL.lua_tointeger(L, 4);
            o.GetSpectrumData(samples, channel, window);
            // Writes into the caller's table at keys 1 to n. Keys beyond n that were already in
            // the table are left as they were.
            for (int i = 0; i < samples.Length; ++i)
            {
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_pushnumber(L, samples[i]);
                LuaDLL.lua_settable(L, 2);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Pause(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Takes no arguments besides the source in slot 1.
            o.Pause();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            o.Play();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayDelayed(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float delay;
            // The delay comes from slot 2 in seconds as a float; a missing argument gives 0.
            delay = (float)LuaDLL.lua_tonumber(L, 2);
            o.PlayDelayed(delay);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayOneShot(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.AudioClip clip;
            // A nil clip in slot 2 is passed to PlayOneShot as null without a cast, so only a
            // non-nil value can raise an InvalidCastException.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                clip = (UnityEngine.AudioClip)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                clip = null;
            }
            float volumeScale;
            // A missing third argument reads as 0, so PlayOneShot(src, clip) passes a volumeScale
            // of 0 rather than a larger value.
            volumeScale = (float)LuaDLL.lua_tonumber(L, 3);
            o.PlayOneShot(clip, volumeScale);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayScheduled(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            double time;
            // The double is kept without a float cast, so large time values keep their precision.
            // For example, 100000.123456 would round to 100000.125 as a float, but here it arrives
            // unchanged.
            time = LuaDLL.lua_tonumber(L, 2);
            o.PlayScheduled(time);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetScheduledEndTime(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            double time;
            // Same double handling as PlayScheduled, for the end time.
            time = LuaDLL.lua_tonumber(L, 2);
            o.SetScheduledEndTime(time);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetScheduledStartTime(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            double time;
            // Same double handling as PlayScheduled, for the start time.
            time = LuaDLL.lua_tonumber(L, 2);
            o.SetScheduledStartTime(time);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Stop(IntPtr L)
        {
            UnityEngine.AudioSource o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.AudioSource;
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Takes no arguments besides the source in slot 1.
            o.Stop();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayClipAtPoint(IntPtr L)
        {
            UnityEngine.AudioClip clip;
            if (!LuaDLL.lua_isnil(L, 1))
            {
                clip = (UnityEngine.AudioClip)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                clip = null;
            }
            UnityEngine.Vector3 position;
            position = default(UnityEngine.Vector3);
            {
                UnityEngine.Vector3 v;
                // ReadVector3FromLua reads slot 2, and the shape that helper expects decides how
                // Lua must pass the position.
                v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
                position = v;
            }
            float volumeScale;
            // A missing third argument reads as 0.
            volumeScale = (float)LuaDLL.lua_tonumber(L, 3);
            UnityEngine.AudioSource.PlayClipAtPoint(clip, position, volumeScale);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr self = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.AudioSource o = null;
            object obj = null;
            // The key is the userdata's address as a 64-bit integer, the same key form used by the
            // shared objs dictionary.
            if (objs.TryGetValue(self.ToInt64(), out obj))
            {
                // The cast throws if the entry holds another type. Because o is typed as
                // AudioSource, == uses Unity's operator, so a destroyed component still in the
                // dictionary reports true.
                o = (UnityEngine.AudioSource)obj;
                LuaDLL.lua_pushboolean(L, o == null);
            }
            else
            {
                // A handle with no dictionary entry counts as nil.
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        /// <summary>
        /// Holds the same Dictionary instance as LuaStatic.objs, not a copy, so entries added or
        /// removed through LuaStatic are seen here immediately.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        /// <summary>
        /// Dispatches on the initialization phase. Only the three listed values do anything; any
        /// other value falls through the switch and is ignored.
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
                    // Records the type with LuaStringToTypeMapper so it can be found by name.
                    // SetMtLink later asks the same mapper whether the short name is valid.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.AudioSource));
                    break;
            }
        }

        /// <summary>
        /// Builds the class table. Its fields map each Lua-visible name to a callback, and the
        /// table is handed to RegisterClassTable.
        /// </summary>
        public static void Register(IntPtr L)
        {

            // The new table stays just below each function pushed after it, so setfield(-2) stores
            // the function under its name and pops it. This leaves the table on top again for the
            // next pair.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_bypassEffects);
            LuaDLL.lua_setfield(L, -2, "get_bypassEffects");
            LuaDLL.lua_pushcfunction(L, set_bypassEffects);
            LuaDLL.lua_setfield(L, -2, "set_bypassEffects");
            LuaDLL.lua_pushcfunction(L, get_clip);
            LuaDLL.lua_setfield(L, -2, "get_clip");
            LuaDLL.lua_pushcfunction(L, set_clip);
            LuaDLL.lua_setfield(L, -2, "set_clip");
            LuaDLL.lua_pushcfunction(L, get_dopplerLevel);
            LuaDLL.lua_setfield(L, -2, "get_dopplerLevel");
            LuaDLL.lua_pushcfunction(L, set_dopplerLevel);
            LuaDLL.lua_setfield(L, -2, "set_dopplerLevel");
            LuaDLL.lua_pushcfunction(L, get_ignoreListenerPause);
            LuaDLL.lua_setfield(L, -2, "get_ignoreListenerPause");
            LuaDLL.lua_pushcfunction(L, set_ignoreListenerPause);
            LuaDLL.lua_setfield(L, -2, "set_ignoreListenerPause");
            LuaDLL.lua_pushcfunction(L, get_ignoreListenerVolume);
            LuaDLL.lua_setfield(L, -2, "get_ignoreListenerVolume");
            LuaDLL.lua_pushcfunction(L, set_ignoreListenerVolume);
            LuaDLL.lua_setfield(L, -2, "set_ignoreListenerVolume");
            LuaDLL.lua_pushcfunction(L, get_isPlaying);
            LuaDLL.lua_setfield(L, -2, "get_isPlaying");
            LuaDLL.lua_pushcfunction(L, get_loop);
            LuaDLL.lua_setfield(L, -2, "get_loop");
            LuaDLL.lua_pushcfunction(L, set_loop);
            LuaDLL.lua_setfield(L, -2, "set_loop");
            LuaDLL.lua_pushcfunction(L, get_maxDistance);
            LuaDLL.lua_setfield(L, -2, "get_maxDistance");
            LuaDLL.lua_pushcfunction(L, set_maxDistance);
            LuaDLL.lua_setfield(L, -2, "set_maxDistance");
            LuaDLL.lua_pushcfunction(L, get_minDistance);
            LuaDLL.lua_setfield(L, -2, "get_minDistance");
            LuaDLL.lua_pushcfunction(L, set_minDistance);
            LuaDLL.lua_setfield(L, -2, "set_minDistance");
            LuaDLL.lua_pushcfunction(L, get_mute);
            LuaDLL.lua_setfield(L, -2, "get_mute");
            LuaDLL.lua_pushcfunction(L, set_mute);
            LuaDLL.lua_setfield(L, -2, "set_mute");
            LuaDLL.lua_pushcfunction(L, get_pitch);
            LuaDLL.lua_setfield(L, -2, "get_pitch");
            LuaDLL.lua_pushcfunction(L, set_pitch);
            LuaDLL.lua_setfield(L, -2, "set_pitch");
            LuaDLL.lua_pushcfunction(L, get_playOnAwake);
            LuaDLL.lua_setfield(L, -2, "get_playOnAwake");
            LuaDLL.lua_pushcfunction(L, set_playOnAwake);
            LuaDLL.lua_setfield(L, -2, "set_playOnAwake");
            LuaDLL.lua_pushcfunction(L, get_priority);
            LuaDLL.lua_setfield(L, -2, "get_priority");
            LuaDLL.lua_pushcfunction(L, set_priority);
            LuaDLL.lua_setfield(L, -2, "set_priority");
            LuaDLL.lua_pushcfunction(L, get_rolloffMode);
            LuaDLL.lua_setfield(L, -2, "get_rolloffMode");
            LuaDLL.lua_pushcfunction(L, set_rolloffMode);
            LuaDLL.lua_setfield(L, -2, "set_rolloffMode");
            LuaDLL.lua_pushcfunction(L, get_spread);
            LuaDLL.lua_setfield(L, -2, "get_spread");
            LuaDLL.lua_pushcfunction(L, set_spread);
            LuaDLL.lua_setfield(L, -2, "set_spread");
            LuaDLL.lua_pushcfunction(L, get_time);
            LuaDLL.lua_setfield(L, -2, "get_time");
            LuaDLL.lua_pushcfunction(L, set_time);
            LuaDLL.lua_setfield(L, -2, "set_time");
            LuaDLL.lua_pushcfunction(L, get_timeSamples);
            LuaDLL.lua_setfield(L, -2, "get_timeSamples");
            LuaDLL.lua_pushcfunction(L, set_timeSamples);
            LuaDLL.lua_setfield(L, -2, "set_timeSamples");
            LuaDLL.lua_pushcfunction(L, get_velocityUpdateMode);
            LuaDLL.lua_setfield(L, -2, "get_velocityUpdateMode");
            LuaDLL.lua_pushcfunction(L, set_velocityUpdateMode);
            LuaDLL.lua_setfield(L, -2, "set_velocityUpdateMode");
            LuaDLL.lua_pushcfunction(L, get_volume);
            LuaDLL.lua_setfield(L, -2, "get_volume");
            LuaDLL.lua_pushcfunction(L, set_volume);
            LuaDLL.lua_setfield(L, -2, "set_volume");
            LuaDLL.lua_pushcfunction(L, get_spatialBlend);
            LuaDLL.lua_setfield(L, -2, "get_spatialBlend");
            LuaDLL.lua_pushcfunction(L, set_spatialBlend);
            LuaDLL.lua_setfield(L, -2, "set_spatialBlend");
            LuaDLL.lua_pushcfunction(L, GetOutputData);
            LuaDLL.lua_setfield(L, -2, "GetOutputData");
            LuaDLL.lua_pushcfunction(L, GetSpectrumData);
            LuaDLL.lua_setfield(L, -2, "GetSpectrumData");
            LuaDLL.lua_pushcfunction(L, Pause);
            LuaDLL.lua_setfield(L, -2, "Pause");
            LuaDLL.lua_pushcfunction(L, Play);
            LuaDLL.lua_setfield(L, -2, "Play");
            LuaDLL.lua_pushcfunction(L, PlayDelayed);
            LuaDLL.lua_setfield(L, -2, "PlayDelayed");
            LuaDLL.lua_pushcfunction(L, PlayOneShot);
            LuaDLL.lua_setfield(L, -2, "PlayOneShot");
            LuaDLL.lua_pushcfunction(L, PlayScheduled);
            LuaDLL.lua_setfield(L, -2, "PlayScheduled");
            LuaDLL.lua_pushcfunction(L, SetScheduledEndTime);
            LuaDLL.lua_setfield(L, -2, "SetScheduledEndTime");
            LuaDLL.lua_pushcfunction(L, SetScheduledStartTime);
            LuaDLL.lua_setfield(L, -2, "SetScheduledStartTime");
            LuaDLL.lua_pushcfunction(L, Stop);
            LuaDLL.lua_setfield(L, -2, "Stop");
            LuaDLL.lua_pushcfunction(L, PlayClipAtPoint);
            LuaDLL.lua_setfield(L, -2, "PlayClipAtPoint");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is mapped to LuaStatic.dummyFunction, so a Lua call to unbind reaches that
            // shared function and none of this class's callbacks.
            LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.AudioSource));
            // Pops the table pushed at the start of Register.
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Looks up the class table by type and wires metatables around it. The resulting table is
        /// published in package.loaded and, when the short name is allowed, as a global.
        /// </summary>
        public static void SetMtLink(IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.AudioSource));
            // The metatable is attached only when GetClassMetatable reports one; when it returns
            // false, nothing is set and the class table keeps whatever metatable it had.
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.AudioSource)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // Starts the type table, which holds the name "AudioSource" and the __gc handler.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "AudioSource");
            LuaDLL.lua_setfield(L, -2, "name");
            // Garbage collection of this type's userdata runs through the shared
            // LuaStatic.GameObjectGC handler.
            LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            // An empty table that becomes the type table's metatable once createcstable has run.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each push shifts the indices by one, so the three pushvalue(-4) calls copy, in
            // order, the value just below the type table, the type table itself and the empty
            // table. These become createcstable's three arguments.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // lua_pcall pops the function and its three arguments and asks for no results, leaving
            // the type table and the empty table on top.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // The empty table becomes the metatable of the type table and is popped.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // package.loaded["UnityEngine.AudioSource"] now holds the type table, so require of
            // that name returns it.
            LuaDLL.lua_setfield(L, -2, "UnityEngine.AudioSource");
            // The global AudioSource is set only when the mapper accepts the short name; otherwise
            // Lua reaches the table only through package.loaded.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AudioSource"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "AudioSource");
            }
            // Pushes the type table for RegisterUserdataMetatable.
            LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.AudioSource));
            // The count of five must match the values the steps above leave on the stack; adding
            // or removing a push means changing this number too.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
