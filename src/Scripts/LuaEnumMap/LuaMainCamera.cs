/*
 * Exposes MainCamera's static settings and calls to Lua as a table of C callbacks. Each get_/set_
 * pair moves one static field between the Lua stack and C#. Each call wrapper reads positional
 * arguments from the stack, forwards them to MainCamera, pushes any result and returns how many
 * values it pushed. Initialize runs setup in phases: Register builds the function table and files
 * it as the class table for MainCamera, and SetMtLink builds a module table with metatables and
 * publishes it through package.loaded and, when allowed, a global. A third phase records
 * MainCamera for lookup by type name.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaGenerated {
    /// <summary>
    /// Has only static members, so Lua never holds an instance of this class; Register hands its
    /// methods to Lua by reference.
    /// </summary>
    public class LuaMainCamera {
        /// <summary>
        /// Refers to the same dictionary object as LuaStatic.objs. Readonly fixes only the
        /// reference, so changes made through either name show in both.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        /// <summary>
        /// Under ahead-of-time compilation, a static method passed to native code as a
        /// lua_CFunction needs MonoPInvokeCallback to get a native entry point. Each method of this
        /// class that Register pushes with lua_pushcfunction carries it.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_s_controledCamera(IntPtr L) {
            // Unity overloads == for its objects so that a destroyed camera compares equal to
            // null. When the field's type is a Unity object, this branch hands Lua a plain null
            // instead of the destroyed instance.
            if (MainCamera.s_controledCamera == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            }else {
                LuaStatic.AddGameObject2Lua(L, MainCamera.s_controledCamera);
            }

            // A lua_CFunction's return value is the number of results Lua takes from the top of
            // the stack; here that is the one slot filled by AddGameObject2Lua.
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_s_controledCamera(IntPtr L) {
            // Only an explicit nil clears the field; any other value goes through Funcs.GetObj.
            if (!LuaDLL.lua_isnil(L, 1)) {
                // This is a direct cast, not "as", so an object that isn't a Camera throws
                // InvalidCastException instead of storing null.
                MainCamera.s_controledCamera = (UnityEngine.Camera)Funcs.GetObj(L, 1);
            }else {
                MainCamera.s_controledCamera = null;
            }

            // Setters return 0, so the Lua call yields no values.
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_automovemode(IntPtr L) {
            // The C# bool maps straight onto a Lua boolean.
            LuaDLL.lua_pushboolean(L, MainCamera.automovemode);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_automovemode(IntPtr L) {
            // lua_toboolean treats only nil and false as false. In Lua, 0 and "" are true, so
            // set_automovemode(0) turns the mode on.
            MainCamera.automovemode = LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_defaultXZdistance(IntPtr L) {
            // The float widens to a Lua number (double) exactly, so nothing is lost on the way
            // out.
            LuaDLL.lua_pushnumber(L, MainCamera.defaultXZdistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_defaultXZdistance(IntPtr L) {
            // Setters read stack index 1, so Lua must call them with dot syntax, as in
            // MainCamera.set_defaultXZdistance(5). Colon syntax would put the table at index 1.
            // lua_tonumber converts numeric strings such as "5" and returns 0 for anything else.
            MainCamera.defaultXZdistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_defaultYdistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.defaultYdistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_defaultYdistance(IntPtr L) {
            // Narrowing the double to float can change the value. For example, 0.1 from Lua is
            // stored as 0.100000001490116, so a get after a set may not equal the Lua number
            // passed in.
            MainCamera.defaultYdistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_host(IntPtr L) {
            // Both branches push one slot; the explicit null keeps a host that compares equal to
            // null from being passed on as an object.
            if (MainCamera.host == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            }else {
                LuaStatic.AddGameObject2Lua(L, MainCamera.host);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_host(IntPtr L) {
            if (!LuaDLL.lua_isnil(L, 1)) {
                // The cast needs a GameObject itself; passing one of its components, such as a
                // Transform, throws InvalidCastException.
                MainCamera.host = (UnityEngine.GameObject)Funcs.GetObj(L, 1);
            }else {
                MainCamera.host = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_cgfollowmode(IntPtr L) {
            LuaDLL.lua_pushboolean(L, MainCamera.cgfollowmode);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_cgfollowmode(IntPtr L) {
            // This is only a field store; no MainCamera method runs as part of the set.
            MainCamera.cgfollowmode = LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_freedom_cam(IntPtr L) {
            LuaDLL.lua_pushboolean(L, MainCamera.freedom_cam);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_freedom_cam(IntPtr L) {
            // Calling set_freedom_cam() with no argument stores false, because lua_toboolean reads
            // a missing index the same as nil.
            MainCamera.freedom_cam = LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_ScaleModeRatio(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.ScaleModeRatio);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_ScaleModeRatio(IntPtr L) {
            // No range check is made, so zero or negative ratios are stored as given.
            MainCamera.ScaleModeRatio = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_autoMoveSpeedRatio(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.autoMoveSpeedRatio);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_autoMoveSpeedRatio(IntPtr L) {
            MainCamera.autoMoveSpeedRatio = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_camera_target_offset(IntPtr L) {
            // The getter returns 1 because the Vector3 goes back to Lua as the single value that
            // WriteVector3ToLua places on the stack.
            LuaStatic.WriteVector3ToLua(L, MainCamera.camera_target_offset);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_camera_target_offset(IntPtr L) {
            UnityEngine.Vector3 objmain;
            objmain = new UnityEngine.Vector3();
            // The vector is read from index 1, which again assumes dot-syntax calls.
            objmain = LuaStatic.ReadVector3FromLua(L, 1);
            // Vector3 is a struct, so the field receives a copy. Changing the Lua-side value
            // afterwards does not move the camera offset.
            MainCamera.camera_target_offset = objmain;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_portraitXZdistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.portraitXZdistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_portraitXZdistance(IntPtr L) {
            // The portrait distances are separate fields from defaultXZdistance and
            // defaultYdistance; setting one group leaves the other unchanged.
            MainCamera.portraitXZdistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_portraitYdistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.portraitYdistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_portraitYdistance(IntPtr L) {
            MainCamera.portraitYdistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_portraitYAngle(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.portraitYAngle);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_portraitYAngle(IntPtr L) {
            // The angle is stored as given, with no unit conversion or wrapping. For example, 370
            // stays 370.
            MainCamera.portraitYAngle = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get__in_portraitdistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera._in_portraitdistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set__in_portraitdistance(IntPtr L) {
            // _in_portraitdistance and _out_portraitdistance are set independently; this wrapper
            // keeps no relation between them.
            MainCamera._in_portraitdistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get__out_portraitdistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera._out_portraitdistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set__out_portraitdistance(IntPtr L) {
            MainCamera._out_portraitdistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get__maxcameradistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera._maxcameradistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set__maxcameradistance(IntPtr L) {
            // Nothing here checks that _mincameradistance stays at or below _maxcameradistance;
            // each setter writes its field alone.
            MainCamera._maxcameradistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get__mincameradistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera._mincameradistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set__mincameradistance(IntPtr L) {
            MainCamera._mincameradistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_xmove_maxdistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.xmove_maxdistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_xmove_maxdistance(IntPtr L) {
            // xmove_maxdistance and zmove_maxdistance are plain floats with no sign check, so a
            // negative limit is stored as given.
            MainCamera.xmove_maxdistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_zmove_maxdistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.zmove_maxdistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_zmove_maxdistance(IntPtr L) {
            MainCamera.zmove_maxdistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_AutoAdjustToSeeHost(IntPtr L) {
            LuaDLL.lua_pushboolean(L, MainCamera.AutoAdjustToSeeHost);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_AutoAdjustToSeeHost(IntPtr L) {
            // Any non-nil, non-false value enables the flag, including the number 0.
            MainCamera.AutoAdjustToSeeHost = LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_can_touch_in_portrait_view(IntPtr L) {
            LuaDLL.lua_pushboolean(L, MainCamera.can_touch_in_portrait_view);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_can_touch_in_portrait_view(IntPtr L) {
            // This only writes the flag; no portrait method such as portraitcamera is called.
            MainCamera.can_touch_in_portrait_view = LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_portrait_view_use_host_dir(IntPtr L) {
            LuaDLL.lua_pushboolean(L, MainCamera.portrait_view_use_host_dir);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_portrait_view_use_host_dir(IntPtr L) {
            MainCamera.portrait_view_use_host_dir = LuaDLL.lua_toboolean(L, 1);
            return 0;
        }

        /// <summary>
        /// The Tween fields come in Tween1_/Tween2_ pairs for XZ distance, Y distance, FOV, Y
        /// angle, offset X and offset Y, plus one shared Tween_Duration. Each field has its own
        /// get_/set_ callback, and none of them calls TweenCamera.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween1_XZDistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween1_XZDistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween1_XZDistance(IntPtr L) {
            MainCamera.Tween1_XZDistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween2_XZDistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween2_XZDistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween2_XZDistance(IntPtr L) {
            MainCamera.Tween2_XZDistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween1_YDistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween1_YDistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween1_YDistance(IntPtr L) {
            MainCamera.Tween1_YDistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween2_YDistance(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween2_YDistance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween2_YDistance(IntPtr L) {
            MainCamera.Tween2_YDistance = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween1_FOV(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween1_FOV);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween1_FOV(IntPtr L) {
            // The value goes only into the Tween1_FOV field; it is not passed through setfov.
            MainCamera.Tween1_FOV = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween2_FOV(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween2_FOV);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween2_FOV(IntPtr L) {
            MainCamera.Tween2_FOV = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween1_YAngle(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween1_YAngle);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween1_YAngle(IntPtr L) {
            MainCamera.Tween1_YAngle = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween2_YAngle(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween2_YAngle);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween2_YAngle(IntPtr L) {
            MainCamera.Tween2_YAngle = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween1_OffsetX(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween1_OffsetX);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween1_OffsetX(IntPtr L) {
            // A missing or non-numeric argument sets the offset to 0, not leaving the old value,
            // because lua_tonumber returns 0.
            MainCamera.Tween1_OffsetX = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween2_OffsetX(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween2_OffsetX);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween2_OffsetX(IntPtr L) {
            MainCamera.Tween2_OffsetX = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween1_OffsetY(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween1_OffsetY);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween1_OffsetY(IntPtr L) {
            MainCamera.Tween1_OffsetY = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween2_OffsetY(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween2_OffsetY);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween2_OffsetY(IntPtr L) {
            MainCamera.Tween2_OffsetY = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_Tween_Duration(IntPtr L) {
            LuaDLL.lua_pushnumber(L, MainCamera.Tween_Duration);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_Tween_Duration(IntPtr L) {
            // The duration is stored unchecked, so 0 or a negative value reaches MainCamera as is.
            MainCamera.Tween_Duration = (float)LuaDLL.lua_tonumber(L, 1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ManualAdjustCamera(IntPtr L) {
            // This is the only wrapper here that works on an instance, so Lua calls it as
            // cam:ManualAdjustCamera(name, value) with the receiver at index 1. The "as" cast
            // gives null for nil, for the class table, or for any object that is not a MainCamera.
            MainCamera objmain = Funcs.GetObj(L, 1) as MainCamera;
            if (objmain == null) {
                // traceback is given the message, and lua_error then raises the value on top of
                // the stack as a Lua error. The failure therefore reaches Lua's pcall or error
                // handler rather than becoming a C# exception.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            string _a1str;
            // The arguments start at index 2 because index 1 holds the receiver.
            _a1str = LuaDLL.lua_tostring(L, 2);
            float _a2;
            _a2 = 0f;
            // A missing third argument reads as 0. For example, cam:ManualAdjustCamera("x") passes
            // ("x", 0f).
            _a2 = (float)LuaDLL.lua_tonumber(L, 3);
            objmain.ManualAdjustCamera(_a1str, _a2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ManualAdjustCamera2(IntPtr L) {
            string _a1str;
            // This static form takes the same two arguments as ManualAdjustCamera, shifted down to
            // indices 1 and 2 because there is no receiver.
            _a1str = LuaDLL.lua_tostring(L, 1);
            float _a2;
            _a2 = 0f;
            _a2 = (float)LuaDLL.lua_tonumber(L, 2);
            MainCamera.ManualAdjustCamera2(_a1str, _a2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetCameraParam(IntPtr L) {
            float _a1f1;
            _a1f1 = 0f;
            // Arguments map by position, and any that are missing read as 0. For example,
            // MainCamera.SetCameraParam(1.5) calls SetCameraParam(1.5f, 0f, 0f).
            _a1f1 = (float)LuaDLL.lua_tonumber(L, 1);
            float _a2f1;
            _a2f1 = 0f;
            _a2f1 = (float)LuaDLL.lua_tonumber(L, 2);
            float _a3f1;
            _a3f1 = 0f;
            _a3f1 = (float)LuaDLL.lua_tonumber(L, 3);
            MainCamera.SetCameraParam(_a1f1, _a2f1, _a3f1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetCameraParam_Merak(IntPtr L) {
            float _a1f1;
            _a1f1 = 0f;
            // Seven positional floats go to SetCameraParam_Merak in stack order 1 to 7. For
            // example, passing only four values fills the last three with 0, and extra Lua
            // arguments beyond the seventh are ignored.
            _a1f1 = (float)LuaDLL.lua_tonumber(L, 1);
            float _a2f1;
            _a2f1 = 0f;
            _a2f1 = (float)LuaDLL.lua_tonumber(L, 2);
            float _a3f1;
            _a3f1 = 0f;
            _a3f1 = (float)LuaDLL.lua_tonumber(L, 3);
            float _a4f1;
            _a4f1 = 0f;
            _a4f1 = (float)LuaDLL.lua_tonumber(L, 4);
            float _a5f1;
            _a5f1 = 0f;
            _a5f1 = (float)LuaDLL.lua_tonumber(L, 5);
            float _a6f1;
            _a6f1 = 0f;
            _a6f1 = (float)LuaDLL.lua_tonumber(L, 6);
            float _a7f1;
            _a7f1 = 0f;
            _a7f1 = (float)LuaDLL.lua_tonumber(L, 7);
            MainCamera.SetCameraParam_Merak(_a1f1, _a2f1, _a3f1, _a4f1, _a5f1, _a6f1, _a7f1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetCameraPos_Merak(IntPtr L) {
            float _a1f1;
            _a1f1 = 0f;
            // Three floats from indices 1 to 3, passed in that order; each non-number becomes 0.
            _a1f1 = (float)LuaDLL.lua_tonumber(L, 1);
            float _a2f1;
            _a2f1 = 0f;
            _a2f1 = (float)LuaDLL.lua_tonumber(L, 2);
            float _a3f1;
            _a3f1 = 0f;
            _a3f1 = (float)LuaDLL.lua_tonumber(L, 3);
            MainCamera.SetCameraPos_Merak(_a1f1, _a2f1, _a3f1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetCameraPos(IntPtr L) {
            float _a1f1;
            _a1f1 = 0f;
            // This has the same argument layout as SetCameraPos_Merak but forwards to
            // SetCameraPos.
            _a1f1 = (float)LuaDLL.lua_tonumber(L, 1);
            float _a2f1;
            _a2f1 = 0f;
            _a2f1 = (float)LuaDLL.lua_tonumber(L, 2);
            float _a3f1;
            _a3f1 = 0f;
            _a3f1 = (float)LuaDLL.lua_tonumber(L, 3);
            MainCamera.SetCameraPos(_a1f1, _a2f1, _a3f1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ManualHomeCamera(IntPtr L) {
            string _a1str;
            // The string comes first, then the float; a call with the order reversed gives
            // lua_tostring a number and lua_tonumber a string, and the string reads as 0 unless it
            // is numeric.
            _a1str = LuaDLL.lua_tostring(L, 1);
            float _a2;
            _a2 = 0f;
            _a2 = (float)LuaDLL.lua_tonumber(L, 2);
            MainCamera.ManualHomeCamera(_a1str, _a2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int resetcamera(IntPtr L) {
            // The wrappers that take no arguments ignore the Lua stack entirely, so any arguments
            // passed are dropped.
            MainCamera.resetcamera();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int normalcamera(IntPtr L) {
            MainCamera.normalcamera();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int merak_map_camera(IntPtr L) {
            MainCamera.merak_map_camera();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int portraitcamera(IntPtr L) {
            MainCamera.portraitcamera();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int TweenCamera(IntPtr L) {
            MainCamera.TweenCamera();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int photocamera(IntPtr L) {
            MainCamera.photocamera();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int homecamera(IntPtr L) {
            MainCamera.homecamera();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int movecamera(IntPtr L) {
            float _a1;
            _a1 = 0f;
            // Three positional floats; a missing one reads as 0. For example, movecamera(1, 2)
            // forwards (1f, 2f, 0f).
            _a1 = (float)LuaDLL.lua_tonumber(L, 1);
            float _a2;
            _a2 = 0f;
            _a2 = (float)LuaDLL.lua_tonumber(L, 2);
            float _a3;
            _a3 = 0f;
            _a3 = (float)LuaDLL.lua_tonumber(L, 3);
            MainCamera.movecamera(_a1, _a2, _a3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int MapSize(IntPtr L) {
            float _a1;
            _a1 = 0f;
            // Two floats from indices 1 and 2, each narrowed from the Lua double.
            _a1 = (float)LuaDLL.lua_tonumber(L, 1);
            float _a2f2;
            _a2f2 = 0f;
            _a2f2 = (float)LuaDLL.lua_tonumber(L, 2);
            MainCamera.MapSize(_a1, _a2f2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int modebreak(IntPtr L) {
            MainCamera.modebreak();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EnterPurikuraMode(IntPtr L) {
            bool _ret;
            // The bool that MainCamera returns is passed back as the single Lua result.
            _ret = MainCamera.EnterPurikuraMode();
            LuaDLL.lua_pushboolean(L, _ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int LeavePurikuraMode(IntPtr L) {
            bool _ret;
            _ret = MainCamera.LeavePurikuraMode();
            LuaDLL.lua_pushboolean(L, _ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int EnterFreeCamMode(IntPtr L) {
            bool _ret;
            _ret = MainCamera.EnterFreeCamMode();
            LuaDLL.lua_pushboolean(L, _ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int LeaveFreeCamMode(IntPtr L) {
            // Unlike EnterFreeCamMode, this returns nothing, so a Lua caller that reads a result
            // gets nil.
            MainCamera.LeaveFreeCamMode();
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int setfov(IntPtr L) {
            float _a1;
            _a1 = 0f;
            _a1 = (float)LuaDLL.lua_tonumber(L, 1);
            // Any argument that is not a number sets the FOV to 0.
            MainCamera.setfov(_a1);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int getfov(IntPtr L) {
            float _ret;
            // The value is fetched through MainCamera.getfov rather than read from a field, and it
            // widens to a Lua number on the way out.
            _ret = MainCamera.getfov();
            LuaDLL.lua_pushnumber(L, _ret);
            return 1;
        }


        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            // Each phase is a separate call, and any other initializeType value does nothing.
            // SetMtLink fetches by typeof(MainCamera) the class table that Register stores under
            // the same type, so the register phase has to come first for the module to reach the
            // callbacks.
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    // This records MainCamera with the string-to-type mapper; IsValidTypeShortName
                    // in SetMtLink consults the same mapper.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(MainCamera));
                    break;
            }
        }

        public static void Register(IntPtr L) {
            // The new table stays at stack index -1 for the whole method. Each push puts a
            // function above it, so the table sits at -2 when lua_setfield runs.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_s_controledCamera);
            // lua_setfield pops the function and stores it in the table under the given key,
            // returning the table to the top. Lua code then calls
            // MainCamera.get_s_controledCamera().
            LuaDLL.lua_setfield(L, -2, "get_s_controledCamera");
            LuaDLL.lua_pushcfunction(L, set_s_controledCamera);
            LuaDLL.lua_setfield(L, -2, "set_s_controledCamera");
            LuaDLL.lua_pushcfunction(L, get_automovemode);
            LuaDLL.lua_setfield(L, -2, "get_automovemode");
            LuaDLL.lua_pushcfunction(L, set_automovemode);
            LuaDLL.lua_setfield(L, -2, "set_automovemode");
            LuaDLL.lua_pushcfunction(L, get_defaultXZdistance);
            LuaDLL.lua_setfield(L, -2, "get_defaultXZdistance");
            LuaDLL.lua_pushcfunction(L, set_defaultXZdistance);
            LuaDLL.lua_setfield(L, -2, "set_defaultXZdistance");
            LuaDLL.lua_pushcfunction(L, get_defaultYdistance);
            LuaDLL.lua_setfield(L, -2, "get_defaultYdistance");
            LuaDLL.lua_pushcfunction(L, set_defaultYdistance);
            LuaDLL.lua_setfield(L, -2, "set_defaultYdistance");
            LuaDLL.lua_pushcfunction(L, get_host);
            LuaDLL.lua_setfield(L, -2, "get_host");
            LuaDLL.lua_pushcfunction(L, set_host);
            LuaDLL.lua_setfield(L, -2, "set_host");
            LuaDLL.lua_pushcfunction(L, get_cgfollowmode);
            LuaDLL.lua_setfield(L, -2, "get_cgfollowmode");
            LuaDLL.lua_pushcfunction(L, set_cgfollowmode);
            LuaDLL.lua_setfield(L, -2, "set_cgfollowmode");
            LuaDLL.lua_pushcfunction(L, get_freedom_cam);
            LuaDLL.lua_setfield(L, -2, "get_freedom_cam");
            LuaDLL.lua_pushcfunction(L, set_freedom_cam);
            LuaDLL.lua_setfield(L, -2, "set_freedom_cam");
            LuaDLL.lua_pushcfunction(L, get_ScaleModeRatio);
            LuaDLL.lua_setfield(L, -2, "get_ScaleModeRatio");
            LuaDLL.lua_pushcfunction(L, set_ScaleModeRatio);
            LuaDLL.lua_setfield(L, -2, "set_ScaleModeRatio");
            LuaDLL.lua_pushcfunction(L, get_autoMoveSpeedRatio);
            LuaDLL.lua_setfield(L, -2, "get_autoMoveSpeedRatio");
            LuaDLL.lua_pushcfunction(L, set_autoMoveSpeedRatio);
            LuaDLL.lua_setfield(L, -2, "set_autoMoveSpeedRatio");
            LuaDLL.lua_pushcfunction(L, get_camera_target_offset);
            LuaDLL.lua_setfield(L, -2, "get_camera_target_offset");
            LuaDLL.lua_pushcfunction(L, set_camera_target_offset);
            LuaDLL.lua_setfield(L, -2, "set_camera_target_offset");
            LuaDLL.lua_pushcfunction(L, get_portraitXZdistance);
            LuaDLL.lua_setfield(L, -2, "get_portraitXZdistance");
            LuaDLL.lua_pushcfunction(L, set_portraitXZdistance);
            LuaDLL.lua_setfield(L, -2, "set_portraitXZdistance");
            LuaDLL.lua_pushcfunction(L, get_portraitYdistance);
            LuaDLL.lua_setfield(L, -2, "get_portraitYdistance");
            LuaDLL.lua_pushcfunction(L, set_portraitYdistance);
            LuaDLL.lua_setfield(L, -2, "set_portraitYdistance");
            LuaDLL.lua_pushcfunction(L, get_portraitYAngle);
            LuaDLL.lua_setfield(L, -2, "get_portraitYAngle");
            LuaDLL.lua_pushcfunction(L, set_portraitYAngle);
            LuaDLL.lua_setfield(L, -2, "set_portraitYAngle");
            LuaDLL.lua_pushcfunction(L, get__in_portraitdistance);
            LuaDLL.lua_setfield(L, -2, "get__in_portraitdistance");
            LuaDLL.lua_pushcfunction(L, set__in_portraitdistance);
            LuaDLL.lua_setfield(L, -2, "set__in_portraitdistance");
            LuaDLL.lua_pushcfunction(L, get__out_portraitdistance);
            LuaDLL.lua_setfield(L, -2, "get__out_portraitdistance");
            LuaDLL.lua_pushcfunction(L, set__out_portraitdistance);
            LuaDLL.lua_setfield(L, -2, "set__out_portraitdistance");
            LuaDLL.lua_pushcfunction(L, get__maxcameradistance);
            LuaDLL.lua_setfield(L, -2, "get__maxcameradistance");
            LuaDLL.lua_pushcfunction(L, set__maxcameradistance);
            LuaDLL.lua_setfield(L, -2, "set__maxcameradistance");
            LuaDLL.lua_pushcfunction(L, get__mincameradistance);
            LuaDLL.lua_setfield(L, -2, "get__mincameradistance");
            LuaDLL.lua_pushcfunction(L, set__mincameradistance);
            LuaDLL.lua_setfield(L, -2, "set__mincameradistance");
            LuaDLL.lua_pushcfunction(L, get_xmove_maxdistance);
            LuaDLL.lua_setfield(L, -2, "get_xmove_maxdistance");
            LuaDLL.lua_pushcfunction(L, set_xmove_maxdistance);
            LuaDLL.lua_setfield(L, -2, "set_xmove_maxdistance");
            LuaDLL.lua_pushcfunction(L, get_zmove_maxdistance);
            LuaDLL.lua_setfield(L, -2, "get_zmove_maxdistance");
            LuaDLL.lua_pushcfunction(L, set_zmove_maxdistance);
            LuaDLL.lua_setfield(L, -2, "set_zmove_maxdistance");
            LuaDLL.lua_pushcfunction(L, get_AutoAdjustToSeeHost);
            LuaDLL.lua_setfield(L, -2, "get_AutoAdjustToSeeHost");
            LuaDLL.lua_pushcfunction(L, set_AutoAdjustToSeeHost);
            LuaDLL.lua_setfield(L, -2, "set_AutoAdjustToSeeHost");
            LuaDLL.lua_pushcfunction(L, get_can_touch_in_portrait_view);
            LuaDLL.lua_setfield(L, -2, "get_can_touch_in_portrait_view");
            LuaDLL.lua_pushcfunction(L, set_can_touch_in_portrait_view);
            LuaDLL.lua_setfield(L, -2, "set_can_touch_in_portrait_view");
            LuaDLL.lua_pushcfunction(L, get_portrait_view_use_host_dir);
            LuaDLL.lua_setfield(L, -2, "get_portrait_view_use_host_dir");
            LuaDLL.lua_pushcfunction(L, set_portrait_view_use_host_dir);
            LuaDLL.lua_setfield(L, -2, "set_portrait_view_use_host_dir");
            LuaDLL.lua_pushcfunction(L, get_Tween1_XZDistance);
            LuaDLL.lua_setfield(L, -2, "get_Tween1_XZDistance");
            LuaDLL.lua_pushcfunction(L, set_Tween1_XZDistance);
            LuaDLL.lua_setfield(L, -2, "set_Tween1_XZDistance");
            LuaDLL.lua_pushcfunction(L, get_Tween2_XZDistance);
            LuaDLL.lua_setfield(L, -2, "get_Tween2_XZDistance");
            LuaDLL.lua_pushcfunction(L, set_Tween2_XZDistance);
            LuaDLL.lua_setfield(L, -2, "set_Tween2_XZDistance");
            LuaDLL.lua_pushcfunction(L, get_Tween1_YDistance);
            LuaDLL.lua_setfield(L, -2, "get_Tween1_YDistance");
            LuaDLL.lua_pushcfunction(L, set_Tween1_YDistance);
            LuaDLL.lua_setfield(L, -2, "set_Tween1_YDistance");
            LuaDLL.lua_pushcfunction(L, get_Tween2_YDistance);
            LuaDLL.lua_setfield(L, -2, "get_Tween2_YDistance");
            LuaDLL.lua_pushcfunction(L, set_Tween2_YDistance);
            LuaDLL.lua_setfield(L, -2, "set_Tween2_YDistance");
            LuaDLL.lua_pushcfunction(L, get_Tween1_FOV);
            LuaDLL.lua_setfield(L, -2, "get_Tween1_FOV");
            LuaDLL.lua_pushcfunction(L, set_Tween1_FOV);
            LuaDLL.lua_setfield(L, -2, "set_Tween1_FOV");
            LuaDLL.lua_pushcfunction(L, get_Tween2_FOV);
            LuaDLL.lua_setfield(L, -2, "get_Tween2_FOV");
            LuaDLL.lua_pushcfunction(L, set_Tween2_FOV);
            LuaDLL.lua_setfield(L, -2, "set_Tween2_FOV");
            LuaDLL.lua_pushcfunction(L, get_Tween1_YAngle);
            LuaDLL.lua_setfield(L, -2, "get_Tween1_YAngle");
            LuaDLL.lua_pushcfunction(L, set_Tween1_YAngle);
            LuaDLL.lua_setfield(L, -2, "set_Tween1_YAngle");
            LuaDLL.lua_pushcfunction(L, get_Tween2_YAngle);
            LuaDLL.lua_setfield(L, -2, "get_Tween2_YAngle");
            LuaDLL.lua_pushcfunction(L, set_Tween2_YAngle);
            LuaDLL.lua_setfield(L, -2, "set_Tween2_YAngle");
            LuaDLL.lua_pushcfunction(L, get_Tween1_OffsetX);
            LuaDLL.lua_setfield(L, -2, "get_Tween1_OffsetX");
            LuaDLL.lua_pushcfunction(L, set_Tween1_OffsetX);
            LuaDLL.lua_setfield(L, -2, "set_Tween1_OffsetX");
            LuaDLL.lua_pushcfunction(L, get_Tween2_OffsetX);
            LuaDLL.lua_setfield(L, -2, "get_Tween2_OffsetX");
            LuaDLL.lua_pushcfunction(L, set_Tween2_OffsetX);
            LuaDLL.lua_setfield(L, -2, "set_Tween2_OffsetX");
            LuaDLL.lua_pushcfunction(L, get_Tween1_OffsetY);
            LuaDLL.lua_setfield(L, -2, "get_Tween1_OffsetY");
            LuaDLL.lua_pushcfunction(L, set_Tween1_OffsetY);
            LuaDLL.lua_setfield(L, -2, "set_Tween1_OffsetY");
            LuaDLL.lua_pushcfunction(L, get_Tween2_OffsetY);
            LuaDLL.lua_setfield(L, -2, "get_Tween2_OffsetY");
            LuaDLL.lua_pushcfunction(L, set_Tween2_OffsetY);
            LuaDLL.lua_setfield(L, -2, "set_Tween2_OffsetY");
            LuaDLL.lua_pushcfunction(L, get_Tween_Duration);
            LuaDLL.lua_setfield(L, -2, "get_Tween_Duration");
            LuaDLL.lua_pushcfunction(L, set_Tween_Duration);
            LuaDLL.lua_setfield(L, -2, "set_Tween_Duration");
            LuaDLL.lua_pushcfunction(L, ManualAdjustCamera);
            LuaDLL.lua_setfield(L, -2, "ManualAdjustCamera");
            LuaDLL.lua_pushcfunction(L, ManualAdjustCamera2);
            LuaDLL.lua_setfield(L, -2, "ManualAdjustCamera2");
            LuaDLL.lua_pushcfunction(L, SetCameraParam);
            LuaDLL.lua_setfield(L, -2, "SetCameraParam");
            LuaDLL.lua_pushcfunction(L, SetCameraParam_Merak);
            LuaDLL.lua_setfield(L, -2, "SetCameraParam_Merak");
            LuaDLL.lua_pushcfunction(L, SetCameraPos_Merak);
            LuaDLL.lua_setfield(L, -2, "SetCameraPos_Merak");
            LuaDLL.lua_pushcfunction(L, SetCameraPos);
            LuaDLL.lua_setfield(L, -2, "SetCameraPos");
            LuaDLL.lua_pushcfunction(L, ManualHomeCamera);
            LuaDLL.lua_setfield(L, -2, "ManualHomeCamera");
            LuaDLL.lua_pushcfunction(L, resetcamera);
            LuaDLL.lua_setfield(L, -2, "resetcamera");
            LuaDLL.lua_pushcfunction(L, normalcamera);
            LuaDLL.lua_setfield(L, -2, "normalcamera");
            LuaDLL.lua_pushcfunction(L, merak_map_camera);
            LuaDLL.lua_setfield(L, -2, "merak_map_camera");
            LuaDLL.lua_pushcfunction(L, portraitcamera);
            LuaDLL.lua_setfield(L, -2, "portraitcamera");
            LuaDLL.lua_pushcfunction(L, TweenCamera);
            LuaDLL.lua_setfield(L, -2, "TweenCamera");
            LuaDLL.lua_pushcfunction(L, photocamera);
            LuaDLL.lua_setfield(L, -2, "photocamera");
            LuaDLL.lua_pushcfunction(L, homecamera);
            LuaDLL.lua_setfield(L, -2, "homecamera");
            LuaDLL.lua_pushcfunction(L, movecamera);
            LuaDLL.lua_setfield(L, -2, "movecamera");
            LuaDLL.lua_pushcfunction(L, MapSize);
            LuaDLL.lua_setfield(L, -2, "MapSize");
            LuaDLL.lua_pushcfunction(L, modebreak);
            LuaDLL.lua_setfield(L, -2, "modebreak");
            LuaDLL.lua_pushcfunction(L, EnterPurikuraMode);
            LuaDLL.lua_setfield(L, -2, "EnterPurikuraMode");
            LuaDLL.lua_pushcfunction(L, LeavePurikuraMode);
            LuaDLL.lua_setfield(L, -2, "LeavePurikuraMode");
            LuaDLL.lua_pushcfunction(L, EnterFreeCamMode);
            LuaDLL.lua_setfield(L, -2, "EnterFreeCamMode");
            LuaDLL.lua_pushcfunction(L, LeaveFreeCamMode);
            LuaDLL.lua_setfield(L, -2, "LeaveFreeCamMode");
            LuaDLL.lua_pushcfunction(L, setfov);
            LuaDLL.lua_setfield(L, -2, "setfov");
            LuaDLL.lua_pushcfunction(L, getfov);
            LuaDLL.lua_setfield(L, -2, "getfov");
            // "unbind" maps to LuaStatic.dummyFunction rather than a MainCamera call.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
			// GetCameraParam is defined below this method, but it is registered here like the
			// others.
			LuaDLL.lua_pushcfunction(L, GetCameraParam);
			LuaDLL.lua_setfield(L, -2, "GetCameraParam");
            // RegisterClassTable is given the filled table on top of the stack, keyed by
            // typeof(MainCamera).
            LuaStatic.RegisterClassTable(L, typeof(MainCamera));
            // The single pop removes the one table this method pushed.
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Builds and publishes the Lua-side module table for MainCamera through a fixed sequence
        /// of stack moves. The relative indices below count on that exact order.
        /// </summary>
        public static void SetMtLink(IntPtr L) {
            // Brings the class table that Register filed onto the stack.
            LuaStatic.GetClassTable(L, typeof(MainCamera));
            // When GetClassMetatable returns true, the value it leaves on top becomes the
            // metatable of the class table beneath it and is popped.
            if (LuaStatic.GetClassMetatable(L, typeof(MainCamera))) {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // A new module table M goes on top; it gets a "name" field and a "__gc" handler.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "MainCamera");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            // A second new table T is pushed; with the class table C below, the stack reads C, M,
            // T.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // After the global createcstable is pushed, each pushvalue(-4) copies the next of C, M
            // and T in turn. The function therefore receives (C, M, T) in that order.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // The call is protected and keeps no results, so the stack returns to C, M, T whether
            // createcstable succeeds or raises an error.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops T and makes it M's metatable, leaving C, M.
            LuaDLL.lua_setmetatable(L, -2);
            // With package and package.loaded pushed, M sits at -3.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // Storing M in package.loaded under "MainCamera" makes require("MainCamera") return
            // this table.
            LuaDLL.lua_setfield(L, -2, "MainCamera");
            // The global MainCamera is set only when the mapper accepts the short name; otherwise
            // Lua reaches M only through require.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("MainCamera")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "MainCamera");
			}
            // A copy of M is pushed for RegisterUserdataMetatable, so the stack holds C, M,
            // package, package.loaded and that copy.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(MainCamera));
            // Pops those five slots so that the stack returns to its height before the method.
            LuaDLL.lua_pop(L, 5);
        }

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetCameraParam(IntPtr L) {
			// This wrapper catches any exception from MainCamera and turns it into a Lua error.
			try {
				float fov = 0f, fovx = 0f, aspect = 0f;
				// The locals start at 0, but the out parameters must be assigned by GetCameraParam
				// before it returns normally.
				MainCamera.GetCameraParam(out fov, out fovx, out aspect);
				LuaDLL.lua_pushnumber(L, fov);
				LuaDLL.lua_pushnumber(L, fovx);
				LuaDLL.lua_pushnumber(L, aspect);
				// Three results are returned in the order fov, fovx, aspect, so Lua reads them
				// with local fov, fovx, aspect = MainCamera.GetCameraParam().
				return 3;
			} catch (Exception e) {
				// The exception's full text, including its stack trace, becomes the message passed
				// to traceback before lua_error raises it in Lua.
				string error = e.ToString();
				LuaStatic.traceback(L, error);
				LuaDLL.lua_error(L);
				return 1;
			}
		}
	}
}
