/*
 * Exposes UnityEngine.LineRenderer properties and methods to Lua as static lua_CFunction
 * callbacks. Each callback reads the target component from Lua stack slot 1 and its arguments from
 * slot 2 onward. Getters push one converted value and return 1, and setters convert slot 2 into
 * the C# type and return 0. Numbers cross as doubles, enums as integers, and Color, AnimationCurve
 * and Gradient as objects through GetObj and AddGameObject2Lua, while Vector3 goes through
 * dedicated read and write helpers. Initialize runs three phases that register the function table,
 * link metatables and publish the module, and record the type name; get_isnil consults the object
 * dictionary it shares with LuaStatic.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

namespace LuaGenerated.LuaUnityEngine
{
    /// <summary>
    /// Holds no state of its own beyond the shared objs reference; every member is static, which
    /// lets each callback be handed to native Lua as a plain function pointer marked with
    /// MonoPInvokeCallback.
    /// </summary>
    public class LuaLineRenderer
    {
        /// <summary>
        /// Pushes startWidth as a Lua number. Slot 1 goes through GetObj and an as-cast, so a
        /// missing object or an object of any other type both end up as null here. The int returned
        /// is the number of results left on the Lua stack for the caller.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_startWidth(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            // This guard opens every instance callback in the class. A failed lookup is reported
            // through traceback and lua_error, so the script sees a Lua error instead of a
            // NullReferenceException from the property access below.
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The float widens to double without loss; for example, 0.5f arrives in Lua as exactly
            // 0.5.
            LuaDLL.lua_pushnumber(L, (double)self.startWidth);
            return 1;
        }

        /// <summary>
        /// Narrows the Lua number in slot 2 to float. lua_tonumber yields 0 for a value that is
        /// neither a number nor a numeric string, so passing nil sets the width to 0. A value such
        /// as 0.1 is stored as the nearest float, not the exact double.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_startWidth(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.startWidth = (float)LuaDLL.lua_tonumber(L, 2);
            // Returns 0 because a setter leaves no results for the Lua caller.
            return 0;
        }

        /// <summary>
        /// Same double conversion as get_startWidth, applied to endWidth.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_endWidth(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, (double)self.endWidth);
            return 1;
        }

        /// <summary>
        /// Same float narrowing as set_startWidth; a non-numeric slot 2 stores 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_endWidth(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.endWidth = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        /// <summary>
        /// Hands the curve to AddGameObject2Lua, the same helper used for Color and Gradient. When
        /// the property is null, the helper is given null directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_widthCurve(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (self.widthCurve == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.AnimationCurve)self.widthCurve);
            }
            return 1;
        }

        /// <summary>
        /// A nil slot 2 clears the curve to null. Any other value is fetched with GetObj and
        /// reference-cast, so an object of another type throws InvalidCastException, while a null
        /// lookup result passes through as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_widthCurve(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Checking for nil first keeps nil from reaching GetObj and the cast.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                self.widthCurve = (UnityEngine.AnimationCurve)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                self.widthCurve = null;
            }
            return 0;
        }

        /// <summary>
        /// Same float-to-double push as the width getters; a multiplier of 2f reads back in Lua as
        /// 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_widthMultiplier(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushnumber(L, (double)self.widthMultiplier);
            return 1;
        }

        /// <summary>
        /// Narrows slot 2 to float. Setting 2 from Lua stores 2f, and nil stores 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_widthMultiplier(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.widthMultiplier = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        /// <summary>
        /// Color is a struct, so the value handed to AddGameObject2Lua is a boxed copy. Changing
        /// that copy does not reach the renderer unless it is written back through set_startColor.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_startColor(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Color)self.startColor);
            return 1;
        }

        /// <summary>
        /// The cast on slot 2 is an unboxing cast, so slot 2 must hold exactly a boxed Color or the
        /// cast throws InvalidCastException. A nil slot maps to new Color(), whose r, g, b and a
        /// are all 0, which is transparent black.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_startColor(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2))
            {
                self.startColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                self.startColor = new UnityEngine.Color();
            }
            return 0;
        }

        /// <summary>
        /// Same boxed-copy behaviour as get_startColor, applied to endColor.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_endColor(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Color)self.endColor);
            return 1;
        }

        /// <summary>
        /// Same rules as set_startColor: nil gives a Color with all four components 0, and any
        /// other value must unbox as a Color.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_endColor(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2))
            {
                self.endColor = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                self.endColor = new UnityEngine.Color();
            }
            return 0;
        }

        /// <summary>
        /// Same null split as get_widthCurve. Gradient is a class, so Lua receives a reference to
        /// whatever instance the property getter returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_colorGradient(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (self.colorGradient == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Gradient)self.colorGradient);
            }
            return 1;
        }

        /// <summary>
        /// A nil slot 2 clears the gradient to null; otherwise the object from GetObj must be a
        /// Gradient or null, or the reference cast throws.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_colorGradient(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (!LuaDLL.lua_isnil(L, 2))
            {
                self.colorGradient = (UnityEngine.Gradient)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                self.colorGradient = null;
            }
            return 0;
        }

        /// <summary>
        /// Pushes the int count as a Lua integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_positionCount(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, self.positionCount);
            return 1;
        }

        /// <summary>
        /// lua_tointeger gives 0 for a value it cannot convert, so passing nil sets the count to 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_positionCount(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.positionCount = LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// numPositions is exposed as its own property under its own key. It uses the same integer
        /// conversion as positionCount.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_numPositions(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, self.numPositions);
            return 1;
        }

        /// <summary>
        /// Same integer conversion as set_positionCount; nil stores 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_numPositions(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.numPositions = LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// Pushes the flag as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_useWorldSpace(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, self.useWorldSpace);
            return 1;
        }

        /// <summary>
        /// lua_toboolean treats only nil and false as false. Any other value, including the number
        /// 0, sets useWorldSpace to true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_useWorldSpace(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.useWorldSpace = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /// <summary>
        /// Same boolean push as get_useWorldSpace.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_loop(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, self.loop);
            return 1;
        }

        /// <summary>
        /// Same truthiness rule as set_useWorldSpace: 0 enables looping, and only nil or false
        /// disables it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_loop(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.loop = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /// <summary>
        /// Integer getter; the value reaches Lua unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_numCornerVertices(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, self.numCornerVertices);
            return 1;
        }

        /// <summary>
        /// Integer setter; nil or a non-numeric slot 2 stores 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_numCornerVertices(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.numCornerVertices = LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// Integer getter, same pattern as numCornerVertices.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_numCapVertices(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, self.numCapVertices);
            return 1;
        }

        /// <summary>
        /// Integer setter; nil stores 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_numCapVertices(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.numCapVertices = LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// The enum is pushed as its underlying int, so Lua compares it against numeric constants,
        /// not names.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_textureMode(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, (int)self.textureMode);
            return 1;
        }

        /// <summary>
        /// The integer is cast straight to LineTextureMode. Lua must pass the enum's numeric value,
        /// and a number with no named member still converts, because C# enum casts accept any value
        /// of the underlying type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_textureMode(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.textureMode = (UnityEngine.LineTextureMode)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// Same int conversion as get_textureMode, applied to alignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_alignment(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushinteger(L, (int)self.alignment);
            return 1;
        }

        /// <summary>
        /// Same direct int-to-enum cast as set_textureMode, here to LineAlignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_alignment(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            self.alignment = (UnityEngine.LineAlignment)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// The index in slot 2 is passed to LineRenderer.SetPosition unchanged. Lua therefore uses
        /// 0-based indices here, unlike SetPositions and GetPositions, which map Lua's 1-based
        /// table keys. The position comes from slot 3 through ReadVector3FromLua; index 0 sets the
        /// first point.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetPosition(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Int32 index = 0;
            index = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Vector3 position;
            position = new UnityEngine.Vector3();
            {
                UnityEngine.Vector3 _temp;
                _temp = new UnityEngine.Vector3();
                _temp = LuaInterface.LuaStatic.ReadVector3FromLua(L, 3);
                position = _temp;
            }

            self.SetPosition(index, position);
            return 0;
        }

        /// <summary>
        /// Uses the same 0-based index as SetPosition. WriteVector3ToLua leaves the one result that
        /// the return value counts.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GetPosition(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Int32 index = 0;
            index = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Vector3 o = self.GetPosition(index);
            LuaInterface.LuaStatic.WriteVector3ToLua(L, o);
            return 1;
        }

        /// <summary>
        /// Slot 2 must be a sequence table of vectors. lua_objlen gives its length n, and elements
        /// at keys 1 to n fill array indices 0 to n-1; three entries become [0], [1] and [2]. An
        /// empty table passes a zero-length array to SetPositions.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetPositions(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3[] positions = null;
            System.Collections.Generic.List<UnityEngine.Vector3> _positions = new System.Collections.Generic.List<UnityEngine.Vector3>();
            {
                int _e2 = LuaDLL.lua_objlen(L, 2);
                for (int _i2 = 0; _i2 < _e2; ++_i2)
                {
                    UnityEngine.Vector3 _v;
                    _v = new UnityEngine.Vector3();
                    // Pushing the 1-based key and calling lua_gettable replaces the key with
                    // t[key] at the top of the stack. That is why the vector is read from index
                    // -1.
                    LuaDLL.lua_pushinteger(L, _i2 + 1);
                    LuaDLL.lua_gettable(L, 2);

                    {
                        UnityEngine.Vector3 _temp;
                        _temp = new UnityEngine.Vector3();
                        _temp = LuaInterface.LuaStatic.ReadVector3FromLua(L, -1);
                        _v = _temp;
                    }
                    // Popping the element returns the stack to its height before this pass. Slot 2
                    // and index -1 then mean the same thing on the next iteration.
                    LuaDLL.lua_pop(L, 1);
                    _positions.Add(_v);
                }
            }

            // ToArray copies the list into an array exactly n long.
            positions = _positions.ToArray();
            self.SetPositions(positions);
            return 0;
        }

        /// <summary>
        /// Slot 2 is both input and output. The table's current length sets the size of the array
        /// passed to LineRenderer.GetPositions, and its existing entries are read into that array
        /// first. Afterward the returned count o selects entries written back as t[1] to t[o], and
        /// o is pushed as the only result. For a 4-entry table with o = 2, keys 1 and 2 are
        /// overwritten and keys 3 and 4 keep their earlier contents.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GetPositions(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3[] positions = null;
            System.Collections.Generic.List<UnityEngine.Vector3> _positions = new System.Collections.Generic.List<UnityEngine.Vector3>();
            {
                int _e2 = LuaDLL.lua_objlen(L, 2);
                for (int _i2 = 0; _i2 < _e2; ++_i2)
                {
                    UnityEngine.Vector3 _v;
                    _v = new UnityEngine.Vector3();
                    LuaDLL.lua_pushinteger(L, _i2 + 1);
                    LuaDLL.lua_gettable(L, 2);

                    {
                        UnityEngine.Vector3 _temp;
                        _temp = new UnityEngine.Vector3();
                        _temp = LuaInterface.LuaStatic.ReadVector3FromLua(L, -1);
                        _v = _temp;
                    }
                    LuaDLL.lua_pop(L, 1);
                    _positions.Add(_v);
                }
            }

            positions = _positions.ToArray();
            System.Int32 o = self.GetPositions(positions);
            // o bounds the write-back, so entries past the reported count are never touched.
            for (int _i2 = 0; _i2 < o; ++_i2)
            {
                // The key and the vector are pushed in that order. lua_settable on slot 2 assigns
                // t[key] and pops both, keeping the stack level across iterations.
                LuaDLL.lua_pushinteger(L, _i2 + 1);
                LuaInterface.LuaStatic.WriteVector3ToLua(L, positions[_i2]);
                LuaDLL.lua_settable(L, 2);
            }
            // Only the count is returned; the positions come back through the caller's own table.
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }

        /// <summary>
        /// Reads two numbers from slots 2 and 3, narrows each to float, and passes them in that
        /// order to LineRenderer.SetWidth. A nil in either slot becomes 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetWidth(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            float start = 0;
            start = (float)LuaDLL.lua_tonumber(L, 2);
            float end = 0;
            end = (float)LuaDLL.lua_tonumber(L, 3);
            self.SetWidth(start, end);
            return 0;
        }

        /// <summary>
        /// Converts slots 2 and 3 independently. A nil becomes transparent black, and any other
        /// value must unbox as a Color, before both are forwarded to LineRenderer.SetColors.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetColors(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Color start;
            start = new UnityEngine.Color();
            if (!LuaDLL.lua_isnil(L, 2))
            {
                start = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                start = new UnityEngine.Color();
            }
            UnityEngine.Color end;
            end = new UnityEngine.Color();
            if (!LuaDLL.lua_isnil(L, 3))
            {
                end = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 3);
            }
            else
            {
                end = new UnityEngine.Color();
            }
            self.SetColors(start, end);
            return 0;
        }

        /// <summary>
        /// Forwards the slot 2 integer to LineRenderer.SetVertexCount; nil yields 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetVertexCount(System.IntPtr L)
        {
            UnityEngine.LineRenderer self = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.LineRenderer;
            if (self == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Int32 count = 0;
            count = LuaDLL.lua_tointeger(L, 2);
            self.SetVertexCount(count);
            return 0;
        }

        /// <summary>
        /// Unlike the other callbacks, this one skips GetObj and looks up the raw userdata address
        /// from slot 1 in the shared objs dictionary. A missing entry reports true. A found entry
        /// is compared with null through UnityEngine.Object's overloaded equality, which also
        /// reports true for a destroyed component. A slot 1 that is not userdata yields address 0,
        /// which is looked up like any other key.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            IntPtr userdataPtr = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.LineRenderer self = null;
            object tempOld=null;
            if (objs.TryGetValue(userdataPtr.ToInt64(),out tempOld))
            {
                // This is a direct cast, so an entry stored under this address must be a
                // LineRenderer or null.
                self = (UnityEngine.LineRenderer)tempOld;
                LuaDLL.lua_pushboolean(L, self == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        /// <summary>
        /// Runs one phase per call, chosen by initializeType; any other value does nothing.
        /// SetMtLink fetches the class table by the same type that Register passed to
        /// RegisterClassTable, so the register phase is expected to run before the metatable-link
        /// phase.
        /// </summary>
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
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
                        // This phase touches no Lua state; it only records the type with the
                        // string-to-type mapper.
                        LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.LineRenderer));
                        break;
                    }

                default:
                    break;
            }
        }

        /// <summary>
        /// Builds a fresh table that maps the names Lua looks up, such as get_startWidth or
        /// SetPositions, to the callbacks above. It then hands that table to RegisterClassTable for
        /// this type.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            // Each push leaves the function above the table, so -2 addresses the table.
            // lua_setfield pops the function, which puts the table back on top for the next pair.
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_startWidth));
            LuaDLL.lua_setfield(L, -2, "get_startWidth");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_startWidth));
            LuaDLL.lua_setfield(L, -2, "set_startWidth");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_endWidth));
            LuaDLL.lua_setfield(L, -2, "get_endWidth");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_endWidth));
            LuaDLL.lua_setfield(L, -2, "set_endWidth");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_widthCurve));
            LuaDLL.lua_setfield(L, -2, "get_widthCurve");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_widthCurve));
            LuaDLL.lua_setfield(L, -2, "set_widthCurve");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_widthMultiplier));
            LuaDLL.lua_setfield(L, -2, "get_widthMultiplier");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_widthMultiplier));
            LuaDLL.lua_setfield(L, -2, "set_widthMultiplier");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_startColor));
            LuaDLL.lua_setfield(L, -2, "get_startColor");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_startColor));
            LuaDLL.lua_setfield(L, -2, "set_startColor");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_endColor));
            LuaDLL.lua_setfield(L, -2, "get_endColor");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_endColor));
            LuaDLL.lua_setfield(L, -2, "set_endColor");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_colorGradient));
            LuaDLL.lua_setfield(L, -2, "get_colorGradient");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_colorGradient));
            LuaDLL.lua_setfield(L, -2, "set_colorGradient");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_positionCount));
            LuaDLL.lua_setfield(L, -2, "get_positionCount");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_positionCount));
            LuaDLL.lua_setfield(L, -2, "set_positionCount");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_numPositions));
            LuaDLL.lua_setfield(L, -2, "get_numPositions");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_numPositions));
            LuaDLL.lua_setfield(L, -2, "set_numPositions");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_useWorldSpace));
            LuaDLL.lua_setfield(L, -2, "get_useWorldSpace");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_useWorldSpace));
            LuaDLL.lua_setfield(L, -2, "set_useWorldSpace");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_loop));
            LuaDLL.lua_setfield(L, -2, "get_loop");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_loop));
            LuaDLL.lua_setfield(L, -2, "set_loop");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_numCornerVertices));
            LuaDLL.lua_setfield(L, -2, "get_numCornerVertices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_numCornerVertices));
            LuaDLL.lua_setfield(L, -2, "set_numCornerVertices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_numCapVertices));
            LuaDLL.lua_setfield(L, -2, "get_numCapVertices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_numCapVertices));
            LuaDLL.lua_setfield(L, -2, "set_numCapVertices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_textureMode));
            LuaDLL.lua_setfield(L, -2, "get_textureMode");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_textureMode));
            LuaDLL.lua_setfield(L, -2, "set_textureMode");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_alignment));
            LuaDLL.lua_setfield(L, -2, "get_alignment");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_alignment));
            LuaDLL.lua_setfield(L, -2, "set_alignment");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetPosition));
            LuaDLL.lua_setfield(L, -2, "SetPosition");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetPosition));
            LuaDLL.lua_setfield(L, -2, "GetPosition");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetPositions));
            LuaDLL.lua_setfield(L, -2, "SetPositions");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetPositions));
            LuaDLL.lua_setfield(L, -2, "GetPositions");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetWidth));
            LuaDLL.lua_setfield(L, -2, "SetWidth");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetColors));
            LuaDLL.lua_setfield(L, -2, "SetColors");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetVertexCount));
            LuaDLL.lua_setfield(L, -2, "SetVertexCount");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isnil));
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // The unbind key is bound to LuaStatic.dummyFunction, not to a LineRenderer-specific
            // callback.
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaDLL.lua_setfield(L, -2, "unbind");
            // RegisterClassTable receives the table while it is on top of the stack. The following
            // pop only drops this function's own stack slot.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.LineRenderer));
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Attaches the class metatable to the class table when one is found. It then builds a new
        /// table M carrying a name and __gc, and gives M a metatable P after passing the class
        /// table, M and P to the Lua global createcstable. Finally it publishes M as
        /// package.loaded["UnityEngine.LineRenderer"] and, if the short name is valid, as the
        /// global LineRenderer.
        /// </summary>
        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.LineRenderer));
            // lua_setmetatable pops the metatable and applies it to the class table just below it,
            // which is why it runs only when GetClassMetatable reports success.
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.LineRenderer)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "LineRenderer");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // The stack holds the class table, M, P and createcstable. Each -4 copy shifts the
            // next target up by one, so the three pushes copy the class table, M and P in that
            // order. lua_pcall then consumes the function and its three arguments, keeps no
            // results, and leaves the class table, M and P.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops P and makes it M's metatable, leaving the class table and M on the stack.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // At this point -3 is M, because package and package.loaded sit above it. The module
            // entry is therefore M, not the class table.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.LineRenderer");
            // The global LineRenderer is written only when the mapper accepts the short name;
            // otherwise no global is set here.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("LineRenderer"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "LineRenderer");
            }
            // An extra copy of M is on top when RegisterUserdataMetatable runs.
            LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.LineRenderer));
            // The five popped values are the class table, M, package, package.loaded and the extra
            // copy of M.
            LuaDLL.lua_pop(L, 5);
        }

        /// <summary>
        /// readonly fixes only the reference: this is the same dictionary object as LuaStatic.objs,
        /// not a copy. Entries added through LuaStatic are therefore visible to get_isnil, which
        /// keys lookups by userdata address as Int64.
        /// </summary>
        public readonly static System.Collections.Generic.Dictionary<System.Int64, System.Object> objs = LuaInterface.LuaStatic.objs;
    }
}
