/*
 * Exposes UnityEngine.RenderTexture to Lua as native callbacks. Each callback reads its arguments
 * from the Lua stack of L, calls the matching Unity member and pushes any result back. Instance
 * functions find the texture at index 1 through Funcs.GetObj and raise a Lua error when it is not
 * a RenderTexture. Static members such as active, enabled, GetTemporary, ReleaseTemporary and
 * SupportsStencil have no receiver and read their arguments from index 1. Initialize runs the
 * binding in phases: Register builds a table of these callbacks keyed by name and hands it to
 * LuaStatic.RegisterClassTable, and SetMtLink later fetches the class table for the same Type,
 * links metatables and publishes a per-type table through package.loaded and, when allowed, a
 * global. get_isnil answers liveness questions from the objs dictionary shared with LuaStatic.
 */
using System;
using System.Collections.Generic;

using LuaInterface;
using UnityEngine;

namespace LuaGenerated.LuaUnityEngine {
    public class LuaRenderTexture {
        /// <summary>
        /// Holds the same Dictionary instance as LuaStatic.objs, because a reference type is
        /// assigned, so entries LuaStatic adds or removes are seen here at once. get_isnil looks
        /// handles up in it by the userdata address widened to long.
        /// </summary>
        public static readonly Dictionary<long, System.Object> objs = LuaInterface.LuaStatic.objs;

        /// <summary>
        /// MonoPInvokeCallback marks the method so it can be handed to Lua as a lua_CFunction. The
        /// returned int is the number of results Lua takes from the top of the stack: 1 for getters
        /// and calls that push a value, 0 for setters and void calls.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_width(IntPtr L) {
            // The receiver is at index 1. The as-cast turns an unknown handle and an object of
            // another type into null, so both take the error path below instead of throwing
            // InvalidCastException.
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                // The message goes to traceback before lua_error raises. In the standard Lua C API
                // lua_error does not return, so the return 1 after it only gives the C# method a
                // value on every path.
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes width as a Lua integer. For a 1024x512 texture, Lua gets 1024.
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.width);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_width(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The new value is at index 2, after the receiver. A Lua call passing (rt, 256) sets
            // width to 256. The texture is checked first, so a bad receiver raises before the
            // value is read.
            obj.width = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_height(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Same shape as get_width: height is pushed as a Lua integer.
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.height);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_height(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Reads index 2 as an integer and assigns it directly. This code does not check the
            // range; only Unity sees the value.
            obj.height = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_vrUsage(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The enum is pushed as its underlying int, so Lua sees a plain number and has to
            // compare against numeric values rather than member names.
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.vrUsage);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_vrUsage(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The integer is cast straight to VRTextureUsage. C# enum casts accept any int, so a
            // number outside the defined members is stored unchanged here rather than rejected.
            obj.vrUsage = (UnityEngine.VRTextureUsage)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_depth(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes the depth value as an integer, in the same way as width and height.
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.depth);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_depth(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The depth value comes from index 2. With a missing argument, the result depends on
            // what lua_tointeger yields for an absent slot.
            obj.depth = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_isPowerOfTwo(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // lua_pushboolean maps the C# bool onto Lua true or false.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.isPowerOfTwo);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_isPowerOfTwo(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // lua_toboolean follows Lua truthiness: only nil and false read as false. A Lua 0
            // therefore sets isPowerOfTwo to true.
            obj.isPowerOfTwo = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_sRGB(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // sRGB is read-only here. Register stores no set_sRGB, so Lua cannot assign it through
            // this table.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.sRGB);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_format(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes the RenderTextureFormat as its integer value. Lua code that reads and later
            // writes it through set_format gets the same number back.
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.format);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_format(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Casts the integer at index 2 to RenderTextureFormat without checking that it names a
            // defined member.
            obj.format = (UnityEngine.RenderTextureFormat)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_useMipMap(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes the boolean useMipMap flag.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.useMipMap);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_useMipMap(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The flag is read with Lua truthiness, so any non-nil, non-false value enables mip
            // maps.
            obj.useMipMap = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_autoGenerateMips(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes autoGenerateMips as a Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.autoGenerateMips);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_autoGenerateMips(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Sets autoGenerateMips from index 2 using the same truthiness rule as the other
            // boolean setters.
            obj.autoGenerateMips = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_dimension(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // TextureDimension comes from the UnityEngine.Rendering namespace and is pushed as its
            // integer value.
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.dimension);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_dimension(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The integer at index 2 is cast to UnityEngine.Rendering.TextureDimension unchecked,
            // like the other enum setters.
            obj.dimension = (UnityEngine.Rendering.TextureDimension)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_isCubemap(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes isCubemap as a Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.isCubemap);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_isCubemap(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Assigns isCubemap from the truthiness of index 2.
            obj.isCubemap = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_isVolume(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes isVolume as a Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.isVolume);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_isVolume(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Assigns isVolume from the truthiness of index 2.
            obj.isVolume = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_volumeDepth(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes volumeDepth as an integer.
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.volumeDepth);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_volumeDepth(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // volumeDepth comes from index 2 as an integer and is handed to Unity unchanged.
            obj.volumeDepth = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_antiAliasing(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes antiAliasing as an integer.
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.antiAliasing);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_antiAliasing(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The integer passes through unchanged. A Lua 4 becomes antiAliasing 4; any validation
            // is left to Unity.
            obj.antiAliasing = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_enableRandomWrite(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes enableRandomWrite as a Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.enableRandomWrite);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_enableRandomWrite(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Assigns enableRandomWrite from the truthiness of index 2.
            obj.enableRandomWrite = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_colorBuffer(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // colorBuffer is a RenderBuffer value, not a texture, yet it goes through the same
            // AddGameObject2Lua path used for object references. Register stores no setter for it.
            LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.colorBuffer);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_depthBuffer(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // depthBuffer is handled like colorBuffer: it goes through AddGameObject2Lua and has
            // no setter.
            LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.depthBuffer);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_active(IntPtr L) {
            // active is static, so no receiver is read. The comparison uses Unity's overloaded ==
            // for RenderTexture, so the first branch pushes null both when nothing is active and
            // when the active texture has been destroyed.
            if (UnityEngine.RenderTexture.active == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, UnityEngine.RenderTexture.active);
            }

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_active(IntPtr L) {
            // There is no receiver, so index 1 holds the new value. nil clears the active target.
            // Anything else goes through a direct cast, which throws InvalidCastException when
            // GetObj returns a non-RenderTexture instead of raising the Lua error the instance
            // functions use.
            if (!(LuaInterface.LuaDLL.lua_isnil(L, 1))) {
                UnityEngine.RenderTexture.active = (UnityEngine.RenderTexture)LuaInterface.Funcs.GetObj(L, 1);
            } else {
                UnityEngine.RenderTexture.active = null;
            }

            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_enabled(IntPtr L) {
            // enabled is static, so only the flag is pushed and nothing is read from the stack.
            LuaInterface.LuaDLL.lua_pushboolean(L, UnityEngine.RenderTexture.enabled);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_enabled(IntPtr L) {
            // Reads index 1 for the same reason as set_active. nil, false or no argument at all
            // turn the flag off.
            UnityEngine.RenderTexture.enabled = LuaInterface.LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int GetTemporary(IntPtr L) {
            // This is the fullest GetTemporary overload: width, height, depthBuffer, format,
            // readWrite, antiAliasing and vrUsage at Lua indices 1 through 7. GetTemporary_2 to
            // GetTemporary_6 each drop trailing arguments and call the Unity overload of matching
            // length. Each local is first set to zero and then overwritten from its stack slot, so
            // the zero never reaches Unity.
            int arg0 = (int)0;
            arg0 = LuaInterface.LuaDLL.lua_tointeger(L, 1);
            int arg1 = (int)0;
            arg1 = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            int arg2 = (int)0;
            arg2 = LuaInterface.LuaDLL.lua_tointeger(L, 3);
            UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)0;
            // Format arrives as an integer and is cast to RenderTextureFormat without a range
            // check.
            arg3 = (UnityEngine.RenderTextureFormat)LuaInterface.LuaDLL.lua_tointeger(L, 4);
            UnityEngine.RenderTextureReadWrite arg4 = (UnityEngine.RenderTextureReadWrite)0;
            // The read/write mode is likewise a bare integer cast to RenderTextureReadWrite.
            arg4 = (UnityEngine.RenderTextureReadWrite)LuaInterface.LuaDLL.lua_tointeger(L, 5);
            int arg5 = (int)0;
            arg5 = LuaInterface.LuaDLL.lua_tointeger(L, 6);
            UnityEngine.VRTextureUsage arg6 = (UnityEngine.VRTextureUsage)0;
            // vrUsage is the seventh argument and the only one this overload adds over
            // GetTemporary_2.
            arg6 = (UnityEngine.VRTextureUsage)LuaInterface.LuaDLL.lua_tointeger(L, 7);
            UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1, arg2, arg3, arg4, arg5, arg6);

            // Under Unity's == a destroyed or missing result compares equal to null, so this
            // branch pushes a plain null rather than the object. Both branches push exactly one
            // value, which matches the return of 1.
            if (o == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int GetTemporary_2(IntPtr L) {
            int arg0 = (int)0;
            // Six arguments, with vrUsage omitted. For example (256, 256, 24, format, readWrite,
            // 1) requests a 256x256 temporary with a 24-bit depth buffer and antiAliasing 1.
            arg0 = LuaInterface.LuaDLL.lua_tointeger(L, 1);
            int arg1 = (int)0;
            arg1 = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            int arg2 = (int)0;
            arg2 = LuaInterface.LuaDLL.lua_tointeger(L, 3);
            UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)0;
            arg3 = (UnityEngine.RenderTextureFormat)LuaInterface.LuaDLL.lua_tointeger(L, 4);
            UnityEngine.RenderTextureReadWrite arg4 = (UnityEngine.RenderTextureReadWrite)0;
            arg4 = (UnityEngine.RenderTextureReadWrite)LuaInterface.LuaDLL.lua_tointeger(L, 5);
            int arg5 = (int)0;
            arg5 = LuaInterface.LuaDLL.lua_tointeger(L, 6);
            // Calls the six-parameter Unity overload, leaving vrUsage to that overload.
            UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1, arg2, arg3, arg4, arg5);

            // Same null handling as GetTemporary: a Unity-null result reaches Lua as null.
            if (o == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int GetTemporary_3(IntPtr L) {
            int arg0 = (int)0;
            // Five arguments: width, height, depthBuffer, format and readWrite at indices 1 to 5.
            arg0 = LuaInterface.LuaDLL.lua_tointeger(L, 1);
            int arg1 = (int)0;
            arg1 = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            int arg2 = (int)0;
            arg2 = LuaInterface.LuaDLL.lua_tointeger(L, 3);
            UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)0;
            arg3 = (UnityEngine.RenderTextureFormat)LuaInterface.LuaDLL.lua_tointeger(L, 4);
            UnityEngine.RenderTextureReadWrite arg4 = (UnityEngine.RenderTextureReadWrite)0;
            arg4 = (UnityEngine.RenderTextureReadWrite)LuaInterface.LuaDLL.lua_tointeger(L, 5);
            // Calls the five-parameter Unity overload, so antiAliasing and vrUsage are not passed.
            UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1, arg2, arg3, arg4);

            if (o == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int GetTemporary_4(IntPtr L) {
            int arg0 = (int)0;
            // Four arguments, ending with format at index 4.
            arg0 = LuaInterface.LuaDLL.lua_tointeger(L, 1);
            int arg1 = (int)0;
            arg1 = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            int arg2 = (int)0;
            arg2 = LuaInterface.LuaDLL.lua_tointeger(L, 3);
            UnityEngine.RenderTextureFormat arg3 = (UnityEngine.RenderTextureFormat)0;
            arg3 = (UnityEngine.RenderTextureFormat)LuaInterface.LuaDLL.lua_tointeger(L, 4);
            // Calls the four-parameter overload with width, height, depthBuffer and format.
            UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1, arg2, arg3);

            if (o == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int GetTemporary_5(IntPtr L) {
            int arg0 = (int)0;
            // Three integers: width, height and depth-buffer bits. For example (512, 512, 16) asks
            // for a 512x512 temporary with a 16-bit depth buffer.
            arg0 = LuaInterface.LuaDLL.lua_tointeger(L, 1);
            int arg1 = (int)0;
            arg1 = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            int arg2 = (int)0;
            arg2 = LuaInterface.LuaDLL.lua_tointeger(L, 3);
            // The other settings come from the three-parameter Unity overload rather than from
            // Lua.
            UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1, arg2);

            if (o == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int GetTemporary_6(IntPtr L) {
            int arg0 = (int)0;
            // Only width and height are read, from indices 1 and 2.
            arg0 = LuaInterface.LuaDLL.lua_tointeger(L, 1);
            int arg1 = (int)0;
            arg1 = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            // This is the shortest GetTemporary variant. Every remaining setting is left to the
            // two-parameter Unity overload.
            UnityEngine.RenderTexture o = UnityEngine.RenderTexture.GetTemporary(arg0, arg1);

            if (o == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int ReleaseTemporary(IntPtr L) {
            // Static, so the texture to release is at index 1. nil maps to null and is passed to
            // Unity as is.
            UnityEngine.RenderTexture arg0 = null;

            if (!(LuaInterface.LuaDLL.lua_isnil(L, 1))) {
                // A direct cast, not as: a non-nil value that GetObj resolves to another type
                // throws InvalidCastException here.
                arg0 = (UnityEngine.RenderTexture)LuaInterface.Funcs.GetObj(L, 1);
            } else {
                arg0 = null;
            }

            UnityEngine.RenderTexture.ReleaseTemporary(arg0);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int Create(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Unity's bool result is pushed as a Lua boolean, so Lua learns whether the texture
            // was created.
            bool o = obj.Create(  );
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int Release(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Release returns nothing, so the callback returns 0 and Lua receives no results.
            obj.Release(  );
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int IsCreated(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Pushes whether the texture currently exists, as a Lua boolean.
            bool o = obj.IsCreated(  );
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int DiscardContents(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Takes no arguments beyond the receiver. DiscardContents_2 is the two-flag overload.
            obj.DiscardContents(  );
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int DiscardContents_2(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The two flags are read from indices 2 and 3 with Lua truthiness. Omitted flags read
            // as false.
            bool arg0 = false;
            arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            bool arg1 = false;
            arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
            // Both flags are passed in stack order to Unity's two-parameter DiscardContents.
            obj.DiscardContents(arg0, arg1);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int MarkRestoreExpected(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Takes no arguments beyond the receiver and pushes no result.
            obj.MarkRestoreExpected(  );
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int GenerateMips(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // Calls GenerateMips on the receiver. No value is returned to Lua.
            obj.GenerateMips(  );
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int GetNativeDepthBufferPtr(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // The native pointer is handed to AddGameObject2Lua rather than pushed as a number.
            // What Lua receives is whatever that helper produces for an IntPtr.
            System.IntPtr o = obj.GetNativeDepthBufferPtr(  );
            LuaInterface.LuaStatic.AddGameObject2Lua(L, o);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int SetGlobalShaderProperty(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            string arg0 = null;
            // Index 2 is read as the property name passed to Unity. The receiver at index 1
            // supplies the texture.
            arg0 = LuaInterface.LuaDLL.lua_tostring(L, 2);
            obj.SetGlobalShaderProperty(arg0);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int GetTexelOffset(IntPtr L) {
            UnityEngine.RenderTexture obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.RenderTexture;

            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }

            // WriteVector2ToLua pushes the offset, and the return of 1 makes that push the single
            // result Lua receives.
            UnityEngine.Vector2 o = obj.GetTexelOffset(  );
            LuaInterface.LuaStatic.WriteVector2ToLua(L, o);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int SupportsStencil(IntPtr L) {
            // Static, with the texture at index 1. nil becomes a null argument, which Unity's
            // SupportsStencil then receives unchanged.
            UnityEngine.RenderTexture arg0 = null;

            if (!(LuaInterface.LuaDLL.lua_isnil(L, 1))) {
                arg0 = (UnityEngine.RenderTexture)LuaInterface.Funcs.GetObj(L, 1);
            } else {
                arg0 = null;
            }

            // Unity's answer is pushed as a Lua boolean. A non-RenderTexture argument throws at
            // the direct cast above before this call.
            bool o = UnityEngine.RenderTexture.SupportsStencil(arg0);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int RenderTexture(IntPtr L) {
            // Acts as the constructor. Width, height and depth come from indices 1 to 3, so (256,
            // 256, 24) builds a 256x256 texture with depth 24. The new object is returned through
            // AddGameObject2Lua.
            int arg0 = (int)0;
            arg0 = LuaInterface.LuaDLL.lua_tointeger(L, 1);
            int arg1 = (int)0;
            arg1 = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            int arg2 = (int)0;
            arg2 = LuaInterface.LuaDLL.lua_tointeger(L, 3);
            UnityEngine.RenderTexture obj = new UnityEngine.RenderTexture(arg0, arg1, arg2);
            LuaInterface.LuaStatic.AddGameObject2Lua(L, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            // Reads the raw userdata address at index 1 and uses it, widened to long, as the key
            // into objs. The lookup goes by address, not by Lua value identity.
            IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.RenderTexture obj = null;
            object outObj = null;
            // A missing key reports true, so a handle that was never registered, or has been
            // removed, counts as nil.
            if (objs.TryGetValue(udata.ToInt64(), out outObj)) {
                // The cast throws if the entry under this key is not a RenderTexture. The
                // comparison uses Unity's overloaded ==, so a destroyed texture still held in objs
                // also reports true.
                obj = (UnityEngine.RenderTexture)outObj;
                LuaDLL.lua_pushboolean(L, obj == null);
                return 1;
            } else {
                LuaDLL.lua_pushboolean(L, true);
                return 1;
            }
        }

        /// <summary>
        /// Runs one phase per call, chosen by initializeType; values matching no case do nothing.
        /// SetMtLink reads the class table through GetClassTable for the same Type that Register
        /// passed to RegisterClassTable.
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
                    // Only records the type with LuaStringToTypeMapper. SetMtLink later asks the
                    // same mapper whether the short name RenderTexture is valid before it creates
                    // the global.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.RenderTexture));
                break;
            }
        }

        public static void Register(IntPtr L) {
            // Each pushcfunction/setfield pair writes one callback into this new table.
            // lua_setfield pops the function, so the table is back on top and -2 again points at
            // it once the next function is pushed.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_width));
            // The Lua key is the C# method name, including the numbered overload names such as
            // GetTemporary_2 and DiscardContents_2. Lua callers choose an overload by key, not by
            // argument count.
            LuaDLL.lua_setfield(L, -2, "get_width");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_width));
            LuaDLL.lua_setfield(L, -2, "set_width");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_height));
            LuaDLL.lua_setfield(L, -2, "get_height");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_height));
            LuaDLL.lua_setfield(L, -2, "set_height");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_vrUsage));
            LuaDLL.lua_setfield(L, -2, "get_vrUsage");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_vrUsage));
            LuaDLL.lua_setfield(L, -2, "set_vrUsage");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_depth));
            LuaDLL.lua_setfield(L, -2, "get_depth");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_depth));
            LuaDLL.lua_setfield(L, -2, "set_depth");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isPowerOfTwo));
            LuaDLL.lua_setfield(L, -2, "get_isPowerOfTwo");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_isPowerOfTwo));
            LuaDLL.lua_setfield(L, -2, "set_isPowerOfTwo");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_sRGB));
            LuaDLL.lua_setfield(L, -2, "get_sRGB");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_format));
            LuaDLL.lua_setfield(L, -2, "get_format");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_format));
            LuaDLL.lua_setfield(L, -2, "set_format");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_useMipMap));
            LuaDLL.lua_setfield(L, -2, "get_useMipMap");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_useMipMap));
            LuaDLL.lua_setfield(L, -2, "set_useMipMap");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_autoGenerateMips));
            LuaDLL.lua_setfield(L, -2, "get_autoGenerateMips");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_autoGenerateMips));
            LuaDLL.lua_setfield(L, -2, "set_autoGenerateMips");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_dimension));
            LuaDLL.lua_setfield(L, -2, "get_dimension");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_dimension));
            LuaDLL.lua_setfield(L, -2, "set_dimension");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isCubemap));
            LuaDLL.lua_setfield(L, -2, "get_isCubemap");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_isCubemap));
            LuaDLL.lua_setfield(L, -2, "set_isCubemap");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isVolume));
            LuaDLL.lua_setfield(L, -2, "get_isVolume");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_isVolume));
            LuaDLL.lua_setfield(L, -2, "set_isVolume");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_volumeDepth));
            LuaDLL.lua_setfield(L, -2, "get_volumeDepth");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_volumeDepth));
            LuaDLL.lua_setfield(L, -2, "set_volumeDepth");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_antiAliasing));
            LuaDLL.lua_setfield(L, -2, "get_antiAliasing");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_antiAliasing));
            LuaDLL.lua_setfield(L, -2, "set_antiAliasing");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_enableRandomWrite));
            LuaDLL.lua_setfield(L, -2, "get_enableRandomWrite");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_enableRandomWrite));
            LuaDLL.lua_setfield(L, -2, "set_enableRandomWrite");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_colorBuffer));
            LuaDLL.lua_setfield(L, -2, "get_colorBuffer");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_depthBuffer));
            LuaDLL.lua_setfield(L, -2, "get_depthBuffer");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_active));
            LuaDLL.lua_setfield(L, -2, "get_active");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_active));
            LuaDLL.lua_setfield(L, -2, "set_active");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_enabled));
            LuaDLL.lua_setfield(L, -2, "get_enabled");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_enabled));
            LuaDLL.lua_setfield(L, -2, "set_enabled");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTemporary));
            LuaDLL.lua_setfield(L, -2, "GetTemporary");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTemporary_2));
            LuaDLL.lua_setfield(L, -2, "GetTemporary_2");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTemporary_3));
            LuaDLL.lua_setfield(L, -2, "GetTemporary_3");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTemporary_4));
            LuaDLL.lua_setfield(L, -2, "GetTemporary_4");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTemporary_5));
            LuaDLL.lua_setfield(L, -2, "GetTemporary_5");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTemporary_6));
            LuaDLL.lua_setfield(L, -2, "GetTemporary_6");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(ReleaseTemporary));
            LuaDLL.lua_setfield(L, -2, "ReleaseTemporary");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(Create));
            LuaDLL.lua_setfield(L, -2, "Create");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(Release));
            LuaDLL.lua_setfield(L, -2, "Release");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(IsCreated));
            LuaDLL.lua_setfield(L, -2, "IsCreated");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(DiscardContents));
            LuaDLL.lua_setfield(L, -2, "DiscardContents");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(DiscardContents_2));
            LuaDLL.lua_setfield(L, -2, "DiscardContents_2");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(MarkRestoreExpected));
            LuaDLL.lua_setfield(L, -2, "MarkRestoreExpected");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GenerateMips));
            LuaDLL.lua_setfield(L, -2, "GenerateMips");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetNativeDepthBufferPtr));
            LuaDLL.lua_setfield(L, -2, "GetNativeDepthBufferPtr");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetGlobalShaderProperty));
            LuaDLL.lua_setfield(L, -2, "SetGlobalShaderProperty");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTexelOffset));
            LuaDLL.lua_setfield(L, -2, "GetTexelOffset");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SupportsStencil));
            LuaDLL.lua_setfield(L, -2, "SupportsStencil");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(RenderTexture));
            LuaDLL.lua_setfield(L, -2, "RenderTexture");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isnil));
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            // The unbind key maps to LuaStatic.dummyFunction rather than to a method of this
            // class.
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.dummyFunction));
            LuaDLL.lua_setfield(L, -2, "unbind");

            // Hands the finished table to LuaStatic under the RenderTexture Type. The pop then
            // removes one slot from the top of the stack.
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.RenderTexture));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L) {
            // The steps below depend on stack positions counted from the top. At this point the
            // class table for RenderTexture is taken to be on top.
            LuaStatic.GetClassTable(L, typeof(UnityEngine.RenderTexture));

            // A metatable is pushed only when one is found. lua_setmetatable pops it and attaches
            // it to the class table at -2; otherwise the stack is unchanged.
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.RenderTexture))) {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // Starts the per-type table. Its name field is set to the short name RenderTexture.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "RenderTexture");
            LuaDLL.lua_setfield(L, -2, "name");

            // GameObjectGC goes into the type table under __gc, the key Lua consults when a value
            // whose metatable is this table is collected.
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.GameObjectGC));

            LuaDLL.lua_setfield(L, -2, "__gc");

            // Stack here: class table, type table, then this empty table.
            LuaDLL.lua_newtable(L);
            // With createcstable on top, each pushvalue of -4 copies the slot three below the
            // previous top. The three copies are the class table, the type table and the empty
            // table, in that order.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // Calls createcstable with those three arguments and asks for no results. On success,
            // lua_pcall removes the function and its arguments, leaving class table, type table
            // and empty table.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops the empty table, now filled by createcstable, and makes it the metatable of the
            // type table.
            LuaDLL.lua_setmetatable(L, -2);

            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // With package and package.loaded pushed, -3 is the type table again. Storing it in
            // package.loaded under the full name makes require of that name return it without
            // running any loader.
            LuaDLL.lua_setfield(L, -2, "UnityEngine.RenderTexture");

            // The global is created only when the mapper accepts the short name. pushvalue of -3
            // copies the type table, and lua_setglobal pops that copy.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("RenderTexture")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "RenderTexture");
            }

            // Pushes the type table once more, as the value RegisterUserdataMetatable works on.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.RenderTexture));

            // The five popped slots match the slots this method pushed, as traced above: the class
            // table, the type table, package, package.loaded and the copy pushed for
            // RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
