/*
 * Exposes UnityEngine.Camera to Lua as a table of callbacks, each reading its arguments from the
 * Lua stack of state L and pushing its results back. Instance wrappers take the camera from slot 1
 * through Funcs.GetObj and raise a Lua error with a traceback when that slot yields no live
 * Camera. Setters read the new value from slot 2 and return 0; getters and methods push one value
 * and return 1. Initialize runs setup in phases: Register builds the function table and stores it
 * as the class table, SetMtLink attaches metatables and publishes the result in package.loaded and
 * possibly as global Camera, and the type-name phase records the Camera type with the mapper.
 * Wrapped objects are userdata whose addresses key the shared objs dictionary, which get_isnil
 * reads directly.
 */
namespace LuaGenerated.LuaUnityEngine {
    using System;
    using System.Collections.Generic;
    using LuaInterface;

    /// <summary>
    /// Holds only static members, so the class keeps no per-call state of its own; the one piece of
    /// shared state is objs, which belongs to LuaStatic.
    /// </summary>
    public class LuaCamera {
        /// <summary>
        /// Assigning a Dictionary copies the reference, so this is the same instance as
        /// LuaStatic.objs and sees every entry added or removed there; keys are userdata addresses
        /// as Int64, values the wrapped C# objects.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        /// <summary>
        /// The attribute marks a static callback that native Lua code may invoke, which Register
        /// relies on when it passes these methods to lua_pushcfunction. This one reads no arguments
        /// and returns Camera.allCameras as a Lua sequence keyed 1 to n; with no cameras the loop
        /// never runs and the pushed table is empty.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_allCameras(System.IntPtr L) {
            int count = 0;            
            LuaDLL.lua_newtable(L);
            UnityEngine.Camera[] o = UnityEngine.Camera.allCameras;
            for (int i = 0; i < o.Length; i++) {
                // self-less static getters still test for null because Unity's overloaded ==
                // reports a destroyed camera as null, and this branch then hands AddGameObject2Lua
                // a plain null instead of the dead object.
                if (o[i] == null) {
                    LuaStatic.AddGameObject2Lua(L, null);
                } else {
                    UnityEngine.Camera tempi = o[i];
                    LuaStatic.AddGameObject2Lua(L, tempi);
                }                
                // Trace for the second camera: the stack is table, cam; pushing 2 gives table,
                // cam, 2; lua_insert(L,-2) gives table, 2, cam; lua_settable(L,-3) stores table[2]
                // = cam and pops both, so only the table is left for the next pass.
                ++count;
                LuaDLL.lua_pushnumber(L, count);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);           
            }
            // The single result is the table pushed before the loop, which every pass leaves on
            // top.
            return 1;
        }
        
        /// <summary>
        /// Static getter with no arguments read; Camera.current is pushed through the same null
        /// split used for each element in get_allCameras.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_current(System.IntPtr L) {
            UnityEngine.Camera o = UnityEngine.Camera.current;
            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                UnityEngine.Camera tempi = o;
                LuaStatic.AddGameObject2Lua(L, tempi);
            }                
            return 1;
        }
        
        /// <summary>
        /// Pushes Camera.main, the enabled camera tagged MainCamera; when the scene has none, Unity
        /// returns null and the null branch is taken.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_main(System.IntPtr L) {
            UnityEngine.Camera o = UnityEngine.Camera.main;
            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                UnityEngine.Camera tempi = o;
                LuaStatic.AddGameObject2Lua(L, tempi);
            }                
            return 1;
        }
        
        /// <summary>
        /// Pattern shared by every instance wrapper below: the as-cast gives null when slot 1 holds
        /// nil or a non-Camera, and the enum result is pushed as its underlying integer, so Lua
        /// compares it against numbers rather than names.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_actualRenderingPath(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            // self is typed Camera, so this == is Unity's overload and also catches a camera
            // destroyed on the C# side while Lua still holds its userdata.
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                // lua_error raises the error that traceback prepared; the return after it only
                // gives this path a value to end with and pushes nothing itself.
                LuaDLL.lua_error(L);
                return 1;
            }
            int o = (int)self.actualRenderingPath;
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        
        /// <summary>
        /// Pushes the float aspect (width over height) widened to a Lua number; a 1920 by 1080 view
        /// gives about 1.7778.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_aspect(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float o = self.aspect;
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        
        /// <summary>
        /// lua_tonumber yields 0 for a slot that is neither a number nor a numeric string, and the
        /// double is narrowed to float; the setter pushes nothing, hence the 0 result count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_aspect(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Example: Lua 4/3 arrives as the double 1.3333333333333333 and is stored as the
            // nearest float, 1.3333334.
            float v = (float)LuaDLL.lua_tonumber(L, 2);
            self.aspect = v;
            return 0;
        }
        
        /// <summary>
        /// Color is a struct, so the value handed to AddGameObject2Lua as object is a boxed copy
        /// taken now; nothing here ties it back to the camera, and a change only reaches the camera
        /// through set_backgroundColor.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_backgroundColor(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Color o = self.backgroundColor;
            {
                UnityEngine.Color tempo = o;
                LuaInterface.LuaStatic.AddGameObject2Lua(L, tempo);
            }
            return 1;
        }
        
        /// <summary>
        /// nil in slot 2 resets the colour to default(Color), all four channels 0, which is
        /// transparent black; any other value must map to a boxed Color through Funcs.GetObj.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_backgroundColor(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2))
            {
                // This is an unboxing cast: it throws InvalidCastException when slot 2 maps to
                // something other than a Color, and NullReferenceException when GetObj returns
                // null.
                UnityEngine.Color v = (UnityEngine.Color)Funcs.GetObj(L,2);
                self.backgroundColor = v;
            }
            else
            {
                self.backgroundColor = default(UnityEngine.Color);
            }
            return 0;
        }
        
        /// <summary>
        /// Read-only in this binding, since Register adds no setter for it; the 4x4 matrix is boxed
        /// and pushed the same way as the colour.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_cameraToWorldMatrix(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Matrix4x4 o = self.cameraToWorldMatrix;
            {
                UnityEngine.Matrix4x4 tempo = o;
                LuaInterface.LuaStatic.AddGameObject2Lua(L, tempo);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the CameraClearFlags value as an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_clearFlags(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int o = (int)self.clearFlags;
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        
        /// <summary>
        /// lua_tointeger gives 0 for a non-number, and a C# cast to an enum accepts any int, so a
        /// number with no named CameraClearFlags value is stored as it is.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_clearFlags(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.CameraClearFlags v = (UnityEngine.CameraClearFlags)LuaDLL.lua_tointeger(L, 2);
            self.clearFlags = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes the 32-bit layer mask where bit n set means layer n is drawn; layers 0 and 8
        /// together give 257, and a mask of every layer arrives as -1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_cullingMask(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int o = self.cullingMask;
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        
        /// <summary>
        /// Stores the integer from slot 2 unchanged as the mask; to draw only layer 5, Lua passes
        /// 32, which is 1 shifted left by 5.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_cullingMask(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int v = LuaDLL.lua_tointeger(L, 2);
            self.cullingMask = v;
            return 0;
        }
        
        /// <summary>
        /// Depth orders cameras: Unity draws lower depth first, so a camera with a higher value
        /// draws over the others.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_depth(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float o = self.depth;
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        
        /// <summary>
        /// Converted through lua_tonumber and then to float, so a non-numeric slot 2 sets depth to
        /// 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_depth(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v = (float)LuaDLL.lua_tonumber(L, 2);
            self.depth = v;
            return 0;
        }
        
        /// <summary>
        /// DepthTextureMode is a flags enum, so the pushed integer may be a bitwise OR of several
        /// modes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_depthTextureMode(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int o = (int)self.depthTextureMode;
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        
        /// <summary>
        /// The integer is cast straight to the flags enum, so Lua combines modes by OR-ing their
        /// bit values before the call.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_depthTextureMode(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.DepthTextureMode v = (UnityEngine.DepthTextureMode)LuaDLL.lua_tointeger(L, 2);
            self.depthTextureMode = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes the integer layer mask that selects which layers can trigger events through this
        /// camera.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_eventMask(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int o = self.eventMask;
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        
        /// <summary>
        /// Like set_cullingMask, the integer from slot 2 is stored as the mask with no conversion
        /// besides lua_tointeger.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_eventMask(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int v = LuaDLL.lua_tointeger(L, 2);
            self.eventMask = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes the far plane distance in world units as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_farClipPlane(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float o = self.farClipPlane;
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        
        /// <summary>
        /// Narrowed to float like the other numeric setters; for a usable frustum the far plane has
        /// to stay beyond nearClipPlane.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_farClipPlane(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v = (float)LuaDLL.lua_tonumber(L, 2);
            self.farClipPlane = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes the vertical field of view in degrees, for example 60.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_fieldOfView(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float o = self.fieldOfView;
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        
        /// <summary>
        /// Used only for perspective projection; while orthographic is true the view size comes
        /// from orthographicSize instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_fieldOfView(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v = (float)LuaDLL.lua_tonumber(L, 2);
            self.fieldOfView = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes the HDR flag as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_hdr(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool o = self.hdr;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        
        /// <summary>
        /// lua_toboolean is false only for nil and false, so 0 or an empty string from Lua turns
        /// HDR on, while an omitted slot 2 reads as nil and turns it off.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_hdr(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool v = LuaDLL.lua_toboolean(L, 2);
            self.hdr = v;
            return 0;
        }
        
        /// <summary>
        /// Copies the per-layer float array into a 1-based table, so Unity index i lands at Lua key
        /// i+1 and layer 0's distance is t[1]; the array is read once into o, so the table is a
        /// snapshot.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_layerCullDistances(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int count = 0;            
            LuaDLL.lua_newtable(L);
            float[] o = self.layerCullDistances;
            for (int i = 0; i < o.Length; i++) {
                            
                float tempi = o[i];                
                // Same swap as in get_allCameras: the value is pushed, then the key, and
                // lua_insert(-2) puts the key beneath the value for lua_settable.
                LuaDLL.lua_pushnumber(L, tempi);                
                ++count;
                LuaDLL.lua_pushnumber(L, count);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);           
            }
            return 1;
        }
        
        /// <summary>
        /// Rebuilds the array from the sequence in slot 2: lua_objlen gives its length n and keys 1
        /// to n are read in order. Example: {0, 50, 100} becomes a float array of length 3 holding
        /// 0, 50 and 100; an empty table gives an empty array.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_layerCullDistances(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            List<float> v = new List<float>() { };
            for (int i = 0, imax = LuaDLL.lua_objlen(L, 2); i < imax; i++) {
                            
                            float tempv = 0f;
                // Pushes key i+1, and lua_gettable(L, 2) replaces it with t[i+1]; 2 is an absolute
                // index, so the temporary pushes never shift which slot is read.
                LuaDLL.lua_pushinteger(L, i+1);
                LuaDLL.lua_gettable(L, 2);
                // A missing or non-numeric element becomes 0f through lua_tonumber.
                tempv = (float)(float)LuaDLL.lua_tonumber(L, -1);
                // Removes the element so each pass ends at the stack height it started with;
                // without this pop every element read would stay on the stack.
                LuaDLL.lua_pop(L, 1);
                v.Add(tempv);
            }            
            self.layerCullDistances = v.ToArray();
            return 0;
        }
        
        /// <summary>
        /// Pushes the spherical-culling flag as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_layerCullSpherical(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool o = self.layerCullSpherical;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        
        /// <summary>
        /// Same truthiness as set_hdr: only nil and false clear the flag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_layerCullSpherical(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool v = LuaDLL.lua_toboolean(L, 2);
            self.layerCullSpherical = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes the near plane distance in world units.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_nearClipPlane(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float o = self.nearClipPlane;
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        
        /// <summary>
        /// Narrowed to float; the value has to stay below farClipPlane for the frustum to hold
        /// anything.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_nearClipPlane(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v = (float)LuaDLL.lua_tonumber(L, 2);
            self.nearClipPlane = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes whether the camera uses orthographic projection.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_orthographic(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool o = self.orthographic;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        
        /// <summary>
        /// true switches to orthographic projection, where orthographicSize instead of fieldOfView
        /// sets how much is visible.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_orthographic(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool v = LuaDLL.lua_toboolean(L, 2);
            self.orthographic = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes half of the vertical view height in world units; a size of 5 shows 10 units from
        /// top to bottom.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_orthographicSize(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float o = self.orthographicSize;
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        
        /// <summary>
        /// Takes effect only while orthographic is true; a non-numeric slot 2 stores 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_orthographicSize(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v = (float)LuaDLL.lua_tonumber(L, 2);
            self.orthographicSize = v;
            return 0;
        }
        
        /// <summary>
        /// Read-only, since Register adds no setter; pushes the viewport height in pixels as an
        /// integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pixelHeight(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int o = self.pixelHeight;
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        
        /// <summary>
        /// Rect is written with WriteRectToLua rather than boxed like Color and Matrix4x4, and
        /// set_pixelRect reads it back with the matching ReadRectFromLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pixelRect(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Rect o = self.pixelRect;
            {
                UnityEngine.Rect temp = o;
                LuaInterface.LuaStatic.WriteRectToLua(L, temp);
            }
            return 1;
        }
        
        /// <summary>
        /// The Rect built with new is overwritten by ReadRectFromLua, so its zero value never
        /// reaches pixelRect.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_pixelRect(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Rect v = new UnityEngine.Rect();
            v = LuaInterface.LuaStatic.ReadRectFromLua(L, 2);
            self.pixelRect = v;
            return 0;
        }
        
        /// <summary>
        /// Width counterpart of get_pixelHeight; a full-screen rect on a 1920 by 1080 screen pushes
        /// 1920.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pixelWidth(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int o = self.pixelWidth;
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        
        /// <summary>
        /// Pushes the current projection matrix as a boxed Matrix4x4.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_projectionMatrix(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Matrix4x4 o = self.projectionMatrix;
            {
                UnityEngine.Matrix4x4 tempo = o;
                LuaInterface.LuaStatic.AddGameObject2Lua(L, tempo);
            }
            return 1;
        }
        
        /// <summary>
        /// A non-nil matrix replaces the projection Unity computes, and later fieldOfView or clip
        /// plane changes no longer affect it until ResetProjectionMatrix; nil stores
        /// default(Matrix4x4), all sixteen entries zero, which is not a reset.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_projectionMatrix(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2))
            {
                UnityEngine.Matrix4x4 v = (UnityEngine.Matrix4x4)Funcs.GetObj(L,2);
                self.projectionMatrix = v;
            }
            else
            {
                self.projectionMatrix = default(UnityEngine.Matrix4x4);
            }
            return 0;
        }
        
        /// <summary>
        /// Pushes the normalized viewport rect in which 0 to 1 spans the screen; x 0.5 with width
        /// 0.5 is the right half.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_rect(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Rect o = self.rect;
            {
                UnityEngine.Rect temp = o;
                LuaInterface.LuaStatic.WriteRectToLua(L, temp);
            }
            return 1;
        }
        
        /// <summary>
        /// Same read path as set_pixelRect, but the values are normalized fractions of the screen
        /// rather than pixels.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_rect(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Rect v = new UnityEngine.Rect();
            v = LuaInterface.LuaStatic.ReadRectFromLua(L, 2);
            self.rect = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes the requested RenderingPath as an integer; get_actualRenderingPath reports the
        /// path actually in use, which can differ.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_renderingPath(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int o = (int)self.renderingPath;
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        
        /// <summary>
        /// Any integer is cast to RenderingPath and stored, with no check against the named values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_renderingPath(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.RenderingPath v = (UnityEngine.RenderingPath)LuaDLL.lua_tointeger(L, 2);
            self.renderingPath = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes the stereo convergence distance as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_stereoConvergence(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float o = self.stereoConvergence;
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        
        /// <summary>
        /// Narrowed to float; a non-numeric slot 2 stores 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_stereoConvergence(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v = (float)LuaDLL.lua_tonumber(L, 2);
            self.stereoConvergence = v;
            return 0;
        }
        
        /// <summary>
        /// Read-only, since Register adds no setter; pushes whether stereo rendering is on.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_stereoEnabled(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool o = self.stereoEnabled;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        
        /// <summary>
        /// Pushes the stereo eye separation as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_stereoSeparation(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float o = self.stereoSeparation;
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        
        /// <summary>
        /// Narrowed to float like the other numeric setters.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_stereoSeparation(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float v = (float)LuaDLL.lua_tonumber(L, 2);
            self.stereoSeparation = v;
            return 0;
        }
        
        /// <summary>
        /// A camera that draws to the screen has no target texture, so the null branch is the
        /// common case here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_targetTexture(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.RenderTexture o = self.targetTexture;
            if (o == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                UnityEngine.RenderTexture tempo = o;
                LuaStatic.AddGameObject2Lua(L, tempo);
            }                
            return 1;
        }
        
        /// <summary>
        /// nil clears the target so the camera draws to the screen again; a non-nil value is cast
        /// to RenderTexture, which throws InvalidCastException for a mapped object of another type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_targetTexture(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2))
            {
                UnityEngine.RenderTexture v = (UnityEngine.RenderTexture)Funcs.GetObj(L,2);
                self.targetTexture = v;
            }
            else
            {
                self.targetTexture = null;
            }
            return 0;
        }
        
        /// <summary>
        /// Pushes the TransparencySortMode value as an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_transparencySortMode(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            int o = (int)self.transparencySortMode;
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        
        /// <summary>
        /// The integer from slot 2 is cast to the enum and stored as it is.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_transparencySortMode(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.TransparencySortMode v = (UnityEngine.TransparencySortMode)LuaDLL.lua_tointeger(L, 2);
            self.transparencySortMode = v;
            return 0;
        }
        
        /// <summary>
        /// Pushes the occlusion culling flag as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_useOcclusionCulling(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool o = self.useOcclusionCulling;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        
        /// <summary>
        /// Only nil and false turn occlusion culling off.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_useOcclusionCulling(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            bool v = LuaDLL.lua_toboolean(L, 2);
            self.useOcclusionCulling = v;
            return 0;
        }
        
        /// <summary>
        /// Read-only; the Vector3 goes through WriteVector3ToLua, the same writer the point
        /// conversions below use.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_velocity(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 o = self.velocity;
            {
                UnityEngine.Vector3 temp = o;
                LuaInterface.LuaStatic.WriteVector3ToLua(L, temp);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the view matrix as a boxed Matrix4x4.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_worldToCameraMatrix(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Matrix4x4 o = self.worldToCameraMatrix;
            {
                UnityEngine.Matrix4x4 tempo = o;
                LuaInterface.LuaStatic.AddGameObject2Lua(L, tempo);
            }
            return 1;
        }
        
        /// <summary>
        /// Like set_projectionMatrix: a matrix overrides the one Unity derives from the transform
        /// until ResetWorldToCameraMatrix, and nil stores an all-zero matrix.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_worldToCameraMatrix(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2))
            {
                UnityEngine.Matrix4x4 v = (UnityEngine.Matrix4x4)Funcs.GetObj(L,2);
                self.worldToCameraMatrix = v;
            }
            else
            {
                self.worldToCameraMatrix = default(UnityEngine.Matrix4x4);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is a camera-space clip plane read by ReadVector4FromLua; the resulting matrix is
        /// boxed and pushed, and is not applied to the camera.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int CalculateObliqueMatrix(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector4 d = new UnityEngine.Vector4();
            // Both Vector4 locals start at zero and are overwritten by the value read from slot 2,
            // so only that value reaches the call.
            UnityEngine.Vector4 d_2 = new UnityEngine.Vector4();d_2 = LuaInterface.LuaStatic.ReadVector4FromLua(L, 2);d = d_2;
            UnityEngine.Matrix4x4 o = self.CalculateObliqueMatrix(d);
            {
                UnityEngine.Matrix4x4 tempo = o;
                LuaInterface.LuaStatic.AddGameObject2Lua(L, tempo);
            }
            return 1;
        }
        
        /// <summary>
        /// Copies the settings of the camera in slot 2 onto the camera in slot 1; nil passes null
        /// to Camera.CopyFrom, and nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int CopyFrom(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Camera other = null;
            if (!LuaDLL.lua_isnil(L, 2))
            {
                // A direct cast, so a mapped object that is not a Camera throws
                // InvalidCastException rather than being treated as nil.
                other = (UnityEngine.Camera)Funcs.GetObj(L,2);
            }
            else
            {
                other = null;
            }
            self.CopyFrom(other);
            return 0;
        }
        
        /// <summary>
        /// Renders the camera at once, outside Unity's per-frame order; nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Render(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.Render();
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is the cubemap (nil passes null) and slot 3 the face mask, and Unity's bool
        /// result is pushed. Each mask bit selects one face, so 63 sets all six; an omitted slot 3
        /// reads as 0 and sets no face bit.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int RenderToCubemap(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Cubemap cubemap = null;
            if (!LuaDLL.lua_isnil(L, 2))
            {
                cubemap = (UnityEngine.Cubemap)Funcs.GetObj(L,2);
            }
            else
            {
                cubemap = null;
            }
            int faceMask = 0;
            faceMask = LuaDLL.lua_tointeger(L, 3);
            bool o = self.RenderToCubemap(cubemap, faceMask);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        
        /// <summary>
        /// Returns aspect to the value Unity computes from the screen, undoing set_aspect.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ResetAspect(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.ResetAspect();
            return 0;
        }
        
        /// <summary>
        /// Ends the override started by set_projectionMatrix, so Unity computes the projection from
        /// the camera settings again.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ResetProjectionMatrix(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.ResetProjectionMatrix();
            return 0;
        }
        
        /// <summary>
        /// Clears any replacement shader on the camera; this binding registers no call that sets
        /// one.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ResetReplacementShader(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.ResetReplacementShader();
            return 0;
        }
        
        /// <summary>
        /// Ends the override started by set_worldToCameraMatrix, so the view matrix follows the
        /// transform again.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ResetWorldToCameraMatrix(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.ResetWorldToCameraMatrix();
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is a screen point in pixels; the resulting Ray is boxed through
        /// AddGameObject2Lua, unlike the Vector3 results, which go through WriteVector3ToLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ScreenPointToRay(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 position = new UnityEngine.Vector3();
            // Both locals start as zero vectors and are overwritten by the value read from slot 2,
            // so only that value is passed on; the same pattern recurs in each conversion below.
            UnityEngine.Vector3 position_2 = new UnityEngine.Vector3();position_2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);position = position_2;
            UnityEngine.Ray o = self.ScreenPointToRay(position);
            {
                UnityEngine.Ray tempo = o;
                LuaInterface.LuaStatic.AddGameObject2Lua(L, tempo);
            }
            return 1;
        }
        
        /// <summary>
        /// Example: on a full-screen 1920 by 1080 camera, (960, 540, z) maps to (0.5, 0.5, z).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ScreenToViewportPoint(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 position = new UnityEngine.Vector3();
            UnityEngine.Vector3 position_2 = new UnityEngine.Vector3();position_2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);position = position_2;
            UnityEngine.Vector3 o = self.ScreenToViewportPoint(position);
            {
                UnityEngine.Vector3 temp = o;
                LuaInterface.LuaStatic.WriteVector3ToLua(L, temp);
            }
            return 1;
        }
        
        /// <summary>
        /// The input z is the distance from the camera in world units; with z 0 a perspective
        /// camera returns its own position.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ScreenToWorldPoint(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 position = new UnityEngine.Vector3();
            UnityEngine.Vector3 position_2 = new UnityEngine.Vector3();position_2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);position = position_2;
            UnityEngine.Vector3 o = self.ScreenToWorldPoint(position);
            {
                UnityEngine.Vector3 temp = o;
                LuaInterface.LuaStatic.WriteVector3ToLua(L, temp);
            }
            return 1;
        }
        
        /// <summary>
        /// Slot 2 is a viewport point with 0 to 1 on each axis; the ray is pushed as a boxed Ray.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ViewportPointToRay(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 position = new UnityEngine.Vector3();
            UnityEngine.Vector3 position_2 = new UnityEngine.Vector3();position_2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);position = position_2;
            UnityEngine.Ray o = self.ViewportPointToRay(position);
            {
                UnityEngine.Ray tempo = o;
                LuaInterface.LuaStatic.AddGameObject2Lua(L, tempo);
            }
            return 1;
        }
        
        /// <summary>
        /// Inverse of ScreenToViewportPoint: on a 1920 by 1080 full-screen camera, (0.5, 0.5, z)
        /// maps to (960, 540, z).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ViewportToScreenPoint(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 position = new UnityEngine.Vector3();
            UnityEngine.Vector3 position_2 = new UnityEngine.Vector3();position_2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);position = position_2;
            UnityEngine.Vector3 o = self.ViewportToScreenPoint(position);
            {
                UnityEngine.Vector3 temp = o;
                LuaInterface.LuaStatic.WriteVector3ToLua(L, temp);
            }
            return 1;
        }
        
        /// <summary>
        /// As with ScreenToWorldPoint, z is the distance from the camera, so (0.5, 0.5, 10) is the
        /// point 10 units ahead through the viewport centre.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ViewportToWorldPoint(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 position = new UnityEngine.Vector3();
            UnityEngine.Vector3 position_2 = new UnityEngine.Vector3();position_2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);position = position_2;
            UnityEngine.Vector3 o = self.ViewportToWorldPoint(position);
            {
                UnityEngine.Vector3 temp = o;
                LuaInterface.LuaStatic.WriteVector3ToLua(L, temp);
            }
            return 1;
        }
        
        /// <summary>
        /// The result z is the distance in world units in front of the camera, and a negative z
        /// means the point is behind it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int WorldToScreenPoint(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 position = new UnityEngine.Vector3();
            UnityEngine.Vector3 position_2 = new UnityEngine.Vector3();position_2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);position = position_2;
            UnityEngine.Vector3 o = self.WorldToScreenPoint(position);
            {
                UnityEngine.Vector3 temp = o;
                LuaInterface.LuaStatic.WriteVector3ToLua(L, temp);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the point in viewport space, where x and y inside 0 to 1 with positive z means it
        /// is in front of the camera within its view.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int WorldToViewportPoint(System.IntPtr L) {
            UnityEngine.Camera self = Funcs.GetObj(L,1) as UnityEngine.Camera;
            if (self==null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 position = new UnityEngine.Vector3();
            UnityEngine.Vector3 position_2 = new UnityEngine.Vector3();position_2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);position = position_2;
            UnityEngine.Vector3 o = self.WorldToViewportPoint(position);
            {
                UnityEngine.Vector3 temp = o;
                LuaInterface.LuaStatic.WriteVector3ToLua(L, temp);
            }
            return 1;
        }
        
        /// <summary>
        /// Reports whether the userdata in slot 1 no longer refers to a live Camera. Unlike the
        /// other wrappers it does not use Funcs.GetObj; it looks up the userdata address directly
        /// in objs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            System.IntPtr p = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.Camera self = null;
            object o = null;
            // When the address is not in objs, the object was never registered there or has been
            // removed, and true is pushed.
            if (objs.TryGetValue(p.ToInt64(), out o))
            {
                // A direct cast, so an entry that is not a Camera throws InvalidCastException.
                self = (UnityEngine.Camera)o;
                // Unity's == makes a destroyed camera compare equal to null, so it reports true
                // even though its entry is still in objs.
                LuaDLL.lua_pushboolean(L, self == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }            
            return 1;
        }

        /// <summary>
        /// Runs one setup phase per call, and a LuaInitializeType value not listed does nothing.
        /// SetMtLink fetches the class table that Register stores through RegisterClassTable, so
        /// Register is expected to have run for the same state first.
        /// </summary>
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break; //register
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    // Lets name lookups resolve to UnityEngine.Camera; SetMtLink later asks the
                    // same mapper whether the short name Camera may become a global.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Camera));
                    break;
            }
        }

        /// <summary>
        /// Builds one table that maps each exposed name to its callback, so Lua reaches them as
        /// fields such as get_fieldOfView. Properties appear as get_ and set_ pairs, and read-only
        /// ones such as pixelWidth, velocity and stereoEnabled have only a getter.
        /// </summary>
        public static void Register(System.IntPtr L) {
            LuaDLL.lua_newtable(L);
            // Each pair pushes a function, then lua_setfield(L,-2,name) stores it in the table
            // just beneath it and pops it, so the table is back on top between pairs.
            LuaDLL.lua_pushcfunction(L,get_allCameras);
            LuaDLL.lua_setfield(L,-2,"get_allCameras");
            LuaDLL.lua_pushcfunction(L,get_current);
            LuaDLL.lua_setfield(L,-2,"get_current");
            LuaDLL.lua_pushcfunction(L,get_main);
            LuaDLL.lua_setfield(L,-2,"get_main");
            LuaDLL.lua_pushcfunction(L,get_actualRenderingPath);
            LuaDLL.lua_setfield(L,-2,"get_actualRenderingPath");
            LuaDLL.lua_pushcfunction(L,get_aspect);
            LuaDLL.lua_setfield(L,-2,"get_aspect");
            LuaDLL.lua_pushcfunction(L,set_aspect);
            LuaDLL.lua_setfield(L,-2,"set_aspect");
            LuaDLL.lua_pushcfunction(L,get_backgroundColor);
            LuaDLL.lua_setfield(L,-2,"get_backgroundColor");
            LuaDLL.lua_pushcfunction(L,set_backgroundColor);
            LuaDLL.lua_setfield(L,-2,"set_backgroundColor");
            LuaDLL.lua_pushcfunction(L,get_cameraToWorldMatrix);
            LuaDLL.lua_setfield(L,-2,"get_cameraToWorldMatrix");
            LuaDLL.lua_pushcfunction(L,get_clearFlags);
            LuaDLL.lua_setfield(L,-2,"get_clearFlags");
            LuaDLL.lua_pushcfunction(L,set_clearFlags);
            LuaDLL.lua_setfield(L,-2,"set_clearFlags");
            LuaDLL.lua_pushcfunction(L,get_cullingMask);
            LuaDLL.lua_setfield(L,-2,"get_cullingMask");
            LuaDLL.lua_pushcfunction(L,set_cullingMask);
            LuaDLL.lua_setfield(L,-2,"set_cullingMask");
            LuaDLL.lua_pushcfunction(L,get_depth);
            LuaDLL.lua_setfield(L,-2,"get_depth");
            LuaDLL.lua_pushcfunction(L,set_depth);
            LuaDLL.lua_setfield(L,-2,"set_depth");
            LuaDLL.lua_pushcfunction(L,get_depthTextureMode);
            LuaDLL.lua_setfield(L,-2,"get_depthTextureMode");
            LuaDLL.lua_pushcfunction(L,set_depthTextureMode);
            LuaDLL.lua_setfield(L,-2,"set_depthTextureMode");
            LuaDLL.lua_pushcfunction(L,get_eventMask);
            LuaDLL.lua_setfield(L,-2,"get_eventMask");
            LuaDLL.lua_pushcfunction(L,set_eventMask);
            LuaDLL.lua_setfield(L,-2,"set_eventMask");
            LuaDLL.lua_pushcfunction(L,get_farClipPlane);
            LuaDLL.lua_setfield(L,-2,"get_farClipPlane");
            LuaDLL.lua_pushcfunction(L,set_farClipPlane);
            LuaDLL.lua_setfield(L,-2,"set_farClipPlane");
            LuaDLL.lua_pushcfunction(L,get_fieldOfView);
            LuaDLL.lua_setfield(L,-2,"get_fieldOfView");
            LuaDLL.lua_pushcfunction(L,set_fieldOfView);
            LuaDLL.lua_setfield(L,-2,"set_fieldOfView");
            LuaDLL.lua_pushcfunction(L,get_hdr);
            LuaDLL.lua_setfield(L,-2,"get_hdr");
            LuaDLL.lua_pushcfunction(L,set_hdr);
            LuaDLL.lua_setfield(L,-2,"set_hdr");
            LuaDLL.lua_pushcfunction(L,get_layerCullDistances);
            LuaDLL.lua_setfield(L,-2,"get_layerCullDistances");
            LuaDLL.lua_pushcfunction(L,set_layerCullDistances);
            LuaDLL.lua_setfield(L,-2,"set_layerCullDistances");
            LuaDLL.lua_pushcfunction(L,get_layerCullSpherical);
            LuaDLL.lua_setfield(L,-2,"get_layerCullSpherical");
            LuaDLL.lua_pushcfunction(L,set_layerCullSpherical);
            LuaDLL.lua_setfield(L,-2,"set_layerCullSpherical");
            LuaDLL.lua_pushcfunction(L,get_nearClipPlane);
            LuaDLL.lua_setfield(L,-2,"get_nearClipPlane");
            LuaDLL.lua_pushcfunction(L,set_nearClipPlane);
            LuaDLL.lua_setfield(L,-2,"set_nearClipPlane");
            LuaDLL.lua_pushcfunction(L,get_orthographic);
            LuaDLL.lua_setfield(L,-2,"get_orthographic");
            LuaDLL.lua_pushcfunction(L,set_orthographic);
            LuaDLL.lua_setfield(L,-2,"set_orthographic");
            LuaDLL.lua_pushcfunction(L,get_orthographicSize);
            LuaDLL.lua_setfield(L,-2,"get_orthographicSize");
            LuaDLL.lua_pushcfunction(L,set_orthographicSize);
            LuaDLL.lua_setfield(L,-2,"set_orthographicSize");
            LuaDLL.lua_pushcfunction(L,get_pixelHeight);
            LuaDLL.lua_setfield(L,-2,"get_pixelHeight");
            LuaDLL.lua_pushcfunction(L,get_pixelRect);
            LuaDLL.lua_setfield(L,-2,"get_pixelRect");
            LuaDLL.lua_pushcfunction(L,set_pixelRect);
            LuaDLL.lua_setfield(L,-2,"set_pixelRect");
            LuaDLL.lua_pushcfunction(L,get_pixelWidth);
            LuaDLL.lua_setfield(L,-2,"get_pixelWidth");
            LuaDLL.lua_pushcfunction(L,get_projectionMatrix);
            LuaDLL.lua_setfield(L,-2,"get_projectionMatrix");
            LuaDLL.lua_pushcfunction(L,set_projectionMatrix);
            LuaDLL.lua_setfield(L,-2,"set_projectionMatrix");
            LuaDLL.lua_pushcfunction(L,get_rect);
            LuaDLL.lua_setfield(L,-2,"get_rect");
            LuaDLL.lua_pushcfunction(L,set_rect);
            LuaDLL.lua_setfield(L,-2,"set_rect");
            LuaDLL.lua_pushcfunction(L,get_renderingPath);
            LuaDLL.lua_setfield(L,-2,"get_renderingPath");
            LuaDLL.lua_pushcfunction(L,set_renderingPath);
            LuaDLL.lua_setfield(L,-2,"set_renderingPath");
            LuaDLL.lua_pushcfunction(L,get_stereoConvergence);
            LuaDLL.lua_setfield(L,-2,"get_stereoConvergence");
            LuaDLL.lua_pushcfunction(L,set_stereoConvergence);
            LuaDLL.lua_setfield(L,-2,"set_stereoConvergence");
            LuaDLL.lua_pushcfunction(L,get_stereoEnabled);
            LuaDLL.lua_setfield(L,-2,"get_stereoEnabled");
            LuaDLL.lua_pushcfunction(L,get_stereoSeparation);
            LuaDLL.lua_setfield(L,-2,"get_stereoSeparation");
            LuaDLL.lua_pushcfunction(L,set_stereoSeparation);
            LuaDLL.lua_setfield(L,-2,"set_stereoSeparation");
            LuaDLL.lua_pushcfunction(L,get_targetTexture);
            LuaDLL.lua_setfield(L,-2,"get_targetTexture");
            LuaDLL.lua_pushcfunction(L,set_targetTexture);
            LuaDLL.lua_setfield(L,-2,"set_targetTexture");
            LuaDLL.lua_pushcfunction(L,get_transparencySortMode);
            LuaDLL.lua_setfield(L,-2,"get_transparencySortMode");
            LuaDLL.lua_pushcfunction(L,set_transparencySortMode);
            LuaDLL.lua_setfield(L,-2,"set_transparencySortMode");
            LuaDLL.lua_pushcfunction(L,get_useOcclusionCulling);
            LuaDLL.lua_setfield(L,-2,"get_useOcclusionCulling");
            LuaDLL.lua_pushcfunction(L,set_useOcclusionCulling);
            LuaDLL.lua_setfield(L,-2,"set_useOcclusionCulling");
            LuaDLL.lua_pushcfunction(L,get_velocity);
            LuaDLL.lua_setfield(L,-2,"get_velocity");
            LuaDLL.lua_pushcfunction(L,get_worldToCameraMatrix);
            LuaDLL.lua_setfield(L,-2,"get_worldToCameraMatrix");
            LuaDLL.lua_pushcfunction(L,set_worldToCameraMatrix);
            LuaDLL.lua_setfield(L,-2,"set_worldToCameraMatrix");
            LuaDLL.lua_pushcfunction(L,CalculateObliqueMatrix);
            LuaDLL.lua_setfield(L,-2,"CalculateObliqueMatrix");
            LuaDLL.lua_pushcfunction(L,CopyFrom);
            LuaDLL.lua_setfield(L,-2,"CopyFrom");
            LuaDLL.lua_pushcfunction(L,Render);
            LuaDLL.lua_setfield(L,-2,"Render");
            LuaDLL.lua_pushcfunction(L,RenderToCubemap);
            LuaDLL.lua_setfield(L,-2,"RenderToCubemap");
            LuaDLL.lua_pushcfunction(L,ResetAspect);
            LuaDLL.lua_setfield(L,-2,"ResetAspect");
            LuaDLL.lua_pushcfunction(L,ResetProjectionMatrix);
            LuaDLL.lua_setfield(L,-2,"ResetProjectionMatrix");
            LuaDLL.lua_pushcfunction(L,ResetReplacementShader);
            LuaDLL.lua_setfield(L,-2,"ResetReplacementShader");
            LuaDLL.lua_pushcfunction(L,ResetWorldToCameraMatrix);
            LuaDLL.lua_setfield(L,-2,"ResetWorldToCameraMatrix");
            LuaDLL.lua_pushcfunction(L,ScreenPointToRay);
            LuaDLL.lua_setfield(L,-2,"ScreenPointToRay");
            LuaDLL.lua_pushcfunction(L,ScreenToViewportPoint);
            LuaDLL.lua_setfield(L,-2,"ScreenToViewportPoint");
            LuaDLL.lua_pushcfunction(L,ScreenToWorldPoint);
            LuaDLL.lua_setfield(L,-2,"ScreenToWorldPoint");
            LuaDLL.lua_pushcfunction(L,ViewportPointToRay);
            LuaDLL.lua_setfield(L,-2,"ViewportPointToRay");
            LuaDLL.lua_pushcfunction(L,ViewportToScreenPoint);
            LuaDLL.lua_setfield(L,-2,"ViewportToScreenPoint");
            LuaDLL.lua_pushcfunction(L,ViewportToWorldPoint);
            LuaDLL.lua_setfield(L,-2,"ViewportToWorldPoint");
            LuaDLL.lua_pushcfunction(L,WorldToScreenPoint);
            LuaDLL.lua_setfield(L,-2,"WorldToScreenPoint");
            LuaDLL.lua_pushcfunction(L,WorldToViewportPoint);
            LuaDLL.lua_setfield(L,-2,"WorldToViewportPoint");
            LuaDLL.lua_pushcfunction(L,get_isnil);
            LuaDLL.lua_setfield(L,-2,"get_isnil");
            // unbind maps to LuaStatic.dummyFunction rather than to a Camera-specific callback.
            LuaDLL.lua_pushcfunction(L,LuaInterface.LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L,-2,"unbind");
            // Stores the finished table as the class table for the Camera type while it is still
            // on top of the stack.
            LuaStatic.RegisterClassTable(L,typeof(UnityEngine.Camera));
            // Pops the table created at the start, restoring the stack height Register began with,
            // provided RegisterClassTable leaves the height unchanged.
            LuaDLL.lua_pop(L,1);
        }
        /// <summary>
        /// Links three tables: the class table C, a new table M that holds name and __gc, and a
        /// table MM that createcstable receives and that becomes M's metatable. M is then published
        /// under package.loaded and possibly as global Camera.
        /// </summary>
        public static void SetMtLink(System.IntPtr L) {
            // Stack: C. If a class metatable exists it is pushed, and lua_setmetatable(L,-2)
            // attaches it to C and pops it, so either way only C remains.
            LuaStatic.GetClassTable(L,typeof(UnityEngine.Camera));       
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Camera))) {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // Stack: C, M. The __gc field makes Lua call GameObjectGC when it collects a userdata
            // that has this table as its metatable.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Camera");
            LuaDLL.lua_setfield(L,-2,"name");
            LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L,-2,"__gc");
            
            // Stack: C, M, MM.
            LuaDLL.lua_newtable(L);//the meta of mt
            LuaDLL.lua_getglobal(L,"createcstable");
            // Each pushvalue(-4) reaches one slot further down as the stack grows, so the three
            // pushes copy C, then M, then MM, and createcstable is called as createcstable(C, M,
            // MM).
            LuaDLL.lua_pushvalue(L,-4);
            LuaDLL.lua_pushvalue(L,-4);
            LuaDLL.lua_pushvalue(L,-4);
            // Three arguments and no results; pcall removes the function and its arguments,
            // leaving C, M, MM.
            LuaDLL.lua_pcall(L,3,0,0);
            // Makes MM the metatable of M and pops it: the stack is C, M.
            LuaDLL.lua_setmetatable(L,-2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L,-1,"loaded");
            // Stack: C, M, package, package.loaded, and pushvalue(-3) copies M, so
            // package.loaded["UnityEngine.Camera"] becomes M and require with that name returns M
            // without loading a file.
            LuaDLL.lua_pushvalue(L,-3);
            LuaDLL.lua_setfield(L,-2,"UnityEngine.Camera");
            // The global Camera is set to M only when the mapper accepts the short name; otherwise
            // Lua code reaches the class through package.loaded.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Camera")) {
                LuaDLL.lua_pushvalue(L,-3);
                LuaDLL.lua_setglobal(L,"Camera");
            }
            // Pushes M again as the argument for RegisterUserdataMetatable, leaving five values:
            // C, M, package, package.loaded, M.
            LuaDLL.lua_pushvalue(L,-3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Camera));
            // Removes those five, returning the stack to its entry height, provided
            // RegisterUserdataMetatable leaves the height as it found it.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
