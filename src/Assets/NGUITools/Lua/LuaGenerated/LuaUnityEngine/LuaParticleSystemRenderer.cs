/*
 * Exposes a Unity ParticleSystemRenderer to Lua. Each callback takes the renderer as the first Lua
 * argument and checks it with Unity's null rules. It then reads or writes one renderer property,
 * or forwards one renderer method, converting enums to integers, floats to Lua numbers, Vector3
 * values through LuaStatic helpers, and arrays or lists through 1-based Lua tables. Initialize
 * runs in phases: Register fills a fresh table with every callback under its Lua name and gives it
 * to LuaStatic.RegisterClassTable. SetMtLink then wires metatables, publishes the type in
 * package.loaded and possibly as a global, and registers the userdata metatable, while the
 * type-name phase records the type with LuaStringToTypeMapper. The objs field is the object
 * dictionary shared with LuaStatic, which get_isnil reads to find the C# object behind a userdata.
 */
namespace LuaGenerated.LuaUnityEngine {
        using System;
        using System.Collections.Generic;
        using LuaInterface;
        using UnityEngine;
        using Object = UnityEngine.Object;

    
    /// <summary>
    /// Holds no instance state: every callback and helper is static and receives the Lua state
    /// pointer L, so instances of this class carry nothing.
    /// </summary>
    public class LuaParticleSystemRenderer {

        public LuaParticleSystemRenderer() {
        }
        
        /// <summary>
        /// Lua getter for renderMode. Like the other callbacks here, it takes the renderer at stack
        /// index 1, pushes exactly one result and returns the number of values pushed; setters push
        /// nothing and return 0.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_renderMode(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            // The as-cast yields null instead of throwing when index 1 maps to some other kind of
            // object, so a wrong receiver falls into the same error path as a missing one.
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            // Comparing as UnityEngine.Object uses Unity's overloaded equality, so a renderer
            // whose native side has been destroyed also counts as null; the error is raised with a
            // traceback, and the return 1 is only reached if lua_error hands control back.
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // The enum travels as its underlying Int32, so Lua sees a plain number, and
            // set_renderMode expects that same number back.
            LuaDLL.lua_pushinteger(L, ((Int32)Get_UnityEngine_ParticleSystemRenderer.renderMode));
            return 1;
        }
        
        /// <summary>
        /// Setter: argument 1 is the renderer and argument 2 the new mode as an integer; the
        /// receiver is checked before the value is read.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_renderMode(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            System.Int32 Lua_this_renderMode;
            // A value Lua cannot turn into a number reads as 0, which then becomes enum value 0;
            // the cast to ParticleSystemRenderMode does no range check, so any integer is passed
            // to Unity unchanged.
            Lua_this_renderMode = (Int32)LuaDLL.lua_tointeger(L, 2);
            
            // Redefined to handle type UnityEngine.ParticleSystemRenderMode
            Get_UnityEngine_ParticleSystemRenderer.renderMode = (UnityEngine.ParticleSystemRenderMode)Lua_this_renderMode;
            return 0;
        }
        
        /// <summary>
        /// Float properties go out through lua_pushnumber; widening the float to a Lua double is
        /// exact, so Lua reads exactly what Unity stores.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_lengthScale(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, Get_UnityEngine_ParticleSystemRenderer.lengthScale);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_lengthScale(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            System.Single Lua_this_lengthScale;
            // Lua numbers are doubles and the property is a float, so the value is narrowed: 0.1
            // from Lua is stored as the nearest float, and get_lengthScale later returns
            // 0.100000001490116 rather than 0.1.
            Lua_this_lengthScale = (float)LuaDLL.lua_tonumber(L, 2);
            
            Get_UnityEngine_ParticleSystemRenderer.lengthScale = Lua_this_lengthScale;
            return 0;
        }
        
        /// <summary>
        /// Same shape as get_lengthScale, applied to velocityScale: receiver check, then one number
        /// pushed.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_velocityScale(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, Get_UnityEngine_ParticleSystemRenderer.velocityScale);
            return 1;
        }
        
        /// <summary>
        /// Applies the same double-to-float narrowing as set_lengthScale; no range check is made
        /// before Unity receives the value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_velocityScale(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            System.Single Lua_this_velocityScale;
            Lua_this_velocityScale = (float)LuaDLL.lua_tonumber(L, 2);
            
            Get_UnityEngine_ParticleSystemRenderer.velocityScale = Lua_this_velocityScale;
            return 0;
        }
        
        /// <summary>
        /// Reads cameraVelocityScale as a float and widens it into a Lua number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_cameraVelocityScale(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, Get_UnityEngine_ParticleSystemRenderer.cameraVelocityScale);
            return 1;
        }
        
        /// <summary>
        /// Argument 2 is read with lua_tonumber, so a non-number argument arrives as 0 rather than
        /// raising an error.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_cameraVelocityScale(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            System.Single Lua_this_cameraVelocityScale;
            Lua_this_cameraVelocityScale = (float)LuaDLL.lua_tonumber(L, 2);
            
            Get_UnityEngine_ParticleSystemRenderer.cameraVelocityScale = Lua_this_cameraVelocityScale;
            return 0;
        }
        
        /// <summary>
        /// Pushes normalDirection as a single Lua number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_normalDirection(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, Get_UnityEngine_ParticleSystemRenderer.normalDirection);
            return 1;
        }
        
        /// <summary>
        /// Writes normalDirection after narrowing the Lua double to float; the value is passed on
        /// as-is, without clamping.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_normalDirection(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            System.Single Lua_this_normalDirection;
            Lua_this_normalDirection = (float)LuaDLL.lua_tonumber(L, 2);
            
            Get_UnityEngine_ParticleSystemRenderer.normalDirection = Lua_this_normalDirection;
            return 0;
        }
        
        /// <summary>
        /// alignment is the ParticleSystemRenderSpace enum, exposed as its integer value exactly
        /// like renderMode.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_alignment(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushinteger(L, ((Int32)Get_UnityEngine_ParticleSystemRenderer.alignment));
            return 1;
        }
        
        /// <summary>
        /// Lua must send the integer that get_alignment returned; the cast below does not check
        /// that it names a defined enum member.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_alignment(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            System.Int32 Lua_this_alignment;
            Lua_this_alignment = (Int32)LuaDLL.lua_tointeger(L, 2);
            
            // Redefined to handle type UnityEngine.ParticleSystemRenderSpace
            Get_UnityEngine_ParticleSystemRenderer.alignment = (UnityEngine.ParticleSystemRenderSpace)Lua_this_alignment;
            return 0;
        }
        
        /// <summary>
        /// pivot is a Vector3; LuaStatic.WriteVector3ToLua builds its Lua form, which counts as the
        /// single result returned.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pivot(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.WriteVector3ToLua(L, Get_UnityEngine_ParticleSystemRenderer.pivot);
            return 1;
        }
        
        /// <summary>
        /// Reads the Vector3 at index 2 with LuaStatic.ReadVector3FromLua, so Lua passes the same
        /// form get_pivot produces.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_pivot(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // This default is overwritten on the next line; only the value read from Lua decides
            // the pivot.
            UnityEngine.Vector3 Lua_this_pivot = new UnityEngine.Vector3();
            Lua_this_pivot = LuaStatic.ReadVector3FromLua(L,2);
            
            Get_UnityEngine_ParticleSystemRenderer.pivot = Lua_this_pivot;
            return 0;
        }
        
        /// <summary>
        /// sortMode is the ParticleSystemSortMode enum, pushed as its integer value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_sortMode(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushinteger(L, ((Int32)Get_UnityEngine_ParticleSystemRenderer.sortMode));
            return 1;
        }
        
        /// <summary>
        /// Integer from argument 2 is cast straight to ParticleSystemSortMode; a non-number gives
        /// member 0.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_sortMode(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            System.Int32 Lua_this_sortMode;
            Lua_this_sortMode = (Int32)LuaDLL.lua_tointeger(L, 2);
            
            // Redefined to handle type UnityEngine.ParticleSystemSortMode
            Get_UnityEngine_ParticleSystemRenderer.sortMode = (UnityEngine.ParticleSystemSortMode)Lua_this_sortMode;
            return 0;
        }
        
        /// <summary>
        /// Pushes sortingFudge as a Lua number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_sortingFudge(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, Get_UnityEngine_ParticleSystemRenderer.sortingFudge);
            return 1;
        }
        
        /// <summary>
        /// Narrows argument 2 to float and assigns sortingFudge.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_sortingFudge(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            System.Single Lua_this_sortingFudge;
            Lua_this_sortingFudge = (float)LuaDLL.lua_tonumber(L, 2);
            
            Get_UnityEngine_ParticleSystemRenderer.sortingFudge = Lua_this_sortingFudge;
            return 0;
        }
        
        /// <summary>
        /// Pushes minParticleSize as a Lua number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_minParticleSize(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, Get_UnityEngine_ParticleSystemRenderer.minParticleSize);
            return 1;
        }
        
        /// <summary>
        /// No check against maxParticleSize is made here; the two size setters pass their values to
        /// Unity independently, in whatever order Lua calls them.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_minParticleSize(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            System.Single Lua_this_minParticleSize;
            Lua_this_minParticleSize = (float)LuaDLL.lua_tonumber(L, 2);
            
            Get_UnityEngine_ParticleSystemRenderer.minParticleSize = Lua_this_minParticleSize;
            return 0;
        }
        
        /// <summary>
        /// Pushes maxParticleSize as a Lua number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_maxParticleSize(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, Get_UnityEngine_ParticleSystemRenderer.maxParticleSize);
            return 1;
        }
        
        /// <summary>
        /// Narrows argument 2 to float and assigns maxParticleSize; the value is not compared with
        /// minParticleSize.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_maxParticleSize(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            System.Single Lua_this_maxParticleSize;
            Lua_this_maxParticleSize = (float)LuaDLL.lua_tonumber(L, 2);
            
            Get_UnityEngine_ParticleSystemRenderer.maxParticleSize = Lua_this_maxParticleSize;
            return 0;
        }
        
        /// <summary>
        /// mesh is a Unity object reference, so it goes through LuaStatic.AddGameObject2Lua rather
        /// than a value push.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_mesh(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // The Unity null check makes a destroyed mesh reach Lua the same way as an unassigned
            // one: both go to AddGameObject2Lua as null.
            if ((Object)Get_UnityEngine_ParticleSystemRenderer.mesh == (Object)null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, Get_UnityEngine_ParticleSystemRenderer.mesh);
            }
            return 1;
        }
        
        /// <summary>
        /// A nil argument 2 clears the mesh; anything else is looked up with Funcs.GetObj and cast
        /// directly.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_mesh(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            
            if (!LuaDLL.lua_isnil(L, 2)) {
                // Unlike the receiver's as-cast, this direct cast throws InvalidCastException if
                // argument 2 maps to an object that is not a Mesh.
                Get_UnityEngine_ParticleSystemRenderer.mesh = (UnityEngine.Mesh)Funcs.GetObj(L,2);
            } else {
                Get_UnityEngine_ParticleSystemRenderer.mesh = (UnityEngine.Mesh)null;
            }
            
            return 0;
        }
        
        /// <summary>
        /// Read-only: Register binds no set_meshCount. The Int32 count is pushed as a Lua integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_meshCount(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushinteger(L, Get_UnityEngine_ParticleSystemRenderer.meshCount);
            return 1;
        }
        
        /// <summary>
        /// Mirrors get_mesh for the trail material, including the Unity null check that folds
        /// destroyed materials into null.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_trailMaterial(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            if ((Object)Get_UnityEngine_ParticleSystemRenderer.trailMaterial == (Object)null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, Get_UnityEngine_ParticleSystemRenderer.trailMaterial);
            }
            return 1;
        }
        
        /// <summary>
        /// Mirrors set_mesh: nil clears the trail material; otherwise argument 2 must map to a
        /// Material, or the direct cast throws.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_trailMaterial(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            
            if (!LuaDLL.lua_isnil(L, 2)) {
                Get_UnityEngine_ParticleSystemRenderer.trailMaterial = (UnityEngine.Material)Funcs.GetObj(L,2);
            } else {
                Get_UnityEngine_ParticleSystemRenderer.trailMaterial = (UnityEngine.Material)null;
            }
            
            return 0;
        }
        
        /// <summary>
        /// Read-only count pushed as an integer; no setter is registered for it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_activeVertexStreamsCount(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushinteger(L, Get_UnityEngine_ParticleSystemRenderer.activeVertexStreamsCount);
            return 1;
        }
        
        /// <summary>
        /// Lua passes a table at index 2 whose length sets the size of the buffer handed to Unity.
        /// The meshes Unity fills in are written back into that same table, and the count Unity
        /// returns is the single result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GetMeshes(System.IntPtr L) {
            // temp Declare
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.Mesh[] Get_Out_meshes = null;
            List<UnityEngine.Mesh> lua_Get_Out_meshes_list = new List<UnityEngine.Mesh>();
            // lua_objlen gives the table's border length, so a table like {m1, m2, nil, m4} may
            // count as 2 or 4. Only keys 1 to that length are visited, and an empty table yields a
            // zero-length array.
            int lua_len = LuaDLL.lua_objlen(L, 2);
            for(int i=0; i < lua_len; i++)
            {
                UnityEngine.Mesh in_item = null;
                // Pushing the key and calling lua_gettable replaces the key with t[i+1] on top of
                // the stack; the table stays at absolute index 2, so the loop never loses it.
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);
                if (!LuaDLL.lua_isnil(L, -1)) {
                // Non-nil entries are resolved with a direct cast, which throws if an element maps
                // to a non-Mesh object.
                in_item = (UnityEngine.Mesh)Funcs.GetObj(L,-1);
                } else {
                in_item = null;
                }
                // Popping the fetched value returns the stack to the same height after each pass.
                LuaDLL.lua_pop(L, 1);
                lua_Get_Out_meshes_list.Add(in_item);
            }
            Get_Out_meshes = lua_Get_Out_meshes_list.ToArray();
            // Worked case: a table of 3 entries and a renderer with 2 meshes gives ret 2; the loop
            // then writes t[1] and t[2] and leaves t[3] as it was.
            int ret = Get_UnityEngine_ParticleSystemRenderer.GetMeshes(Get_Out_meshes);
            // The bound on Get_Out_meshes.Length stops the index from running past the array if
            // ret is larger than the buffer Lua supplied.
            for(int i=0; i < ret && i < Get_Out_meshes.Length; i++)
            {
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaStatic.AddGameObject2Lua(L, Get_Out_meshes[i]);
                // lua_settable pops the key and value and stores them in the caller's table at
                // index 2, so Lua sees the results through the table it passed in.
                LuaDLL.lua_settable(L, 2);
            }
            // The count, not the table, is the value returned to Lua.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        
        /// <summary>
        /// Converts the table at index 2 into a Mesh array with the same loop as GetMeshes, then
        /// hands the whole array to Unity.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetMeshes(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.Mesh[] Lua_this_meshes = null;
            List<UnityEngine.Mesh> lua_Lua_this_meshes_list = new List<UnityEngine.Mesh>();
            int lua_len = LuaDLL.lua_objlen(L, 2);
            for(int i=0; i < lua_len; i++)
            {
                UnityEngine.Mesh in_item = null;
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);
                if (!LuaDLL.lua_isnil(L, -1)) {
                in_item = (UnityEngine.Mesh)Funcs.GetObj(L,-1);
                } else {
                in_item = null;
                }
                LuaDLL.lua_pop(L, 1);
                lua_Lua_this_meshes_list.Add(in_item);
            }
            // The array length equals the table's border length, and nil slots stay in place as
            // null elements.
            Lua_this_meshes = lua_Lua_this_meshes_list.ToArray();
            Get_UnityEngine_ParticleSystemRenderer.SetMeshes(Lua_this_meshes);
            return 0;
        }
        
        /// <summary>
        /// Second binding of SetMeshes that also passes a count from argument 3; a Lua table cannot
        /// hold two functions under one key, so Register gives this overload its own name.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetMeshes_2(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.Mesh[] Lua_this_meshes = null;
            List<UnityEngine.Mesh> lua_Lua_this_meshes_list = new List<UnityEngine.Mesh>();
            int lua_len = LuaDLL.lua_objlen(L, 2);
            for(int i=0; i < lua_len; i++)
            {
                UnityEngine.Mesh in_item = null;
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 2);
                if (!LuaDLL.lua_isnil(L, -1)) {
                in_item = (UnityEngine.Mesh)Funcs.GetObj(L,-1);
                } else {
                in_item = null;
                }
                LuaDLL.lua_pop(L, 1);
                lua_Lua_this_meshes_list.Add(in_item);
            }
            Lua_this_meshes = lua_Lua_this_meshes_list.ToArray();
            System.Int32 Lua_size;
            // The size is read after the table and forwarded unchanged; this binding does not
            // compare it with the array length, and a non-number gives 0.
            Lua_size = (Int32)LuaDLL.lua_tointeger(L, 3);
            Get_UnityEngine_ParticleSystemRenderer.SetMeshes(Lua_this_meshes, Lua_size);
            return 0;
        }
        
        /// <summary>
        /// Builds a list of ParticleSystemVertexStream values from the integers in the table at
        /// index 2, in table order, and passes it to Unity.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetActiveVertexStreams(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            List<UnityEngine.ParticleSystemVertexStream> Lua_this_streams = null;
            Lua_this_streams = new List<UnityEngine.ParticleSystemVertexStream>();
            int lua_len = LuaDLL.lua_objlen(L, 2);
            for(int i=0; i < lua_len; i++)
            {
            UnityEngine.ParticleSystemVertexStream in_item = (UnityEngine.ParticleSystemVertexStream)0;
            LuaDLL.lua_pushinteger(L, i + 1);
            LuaDLL.lua_gettable(L, 2);
            // Each element is read as an integer and cast to the enum without checks. A nil or
            // non-number element becomes 0 rather than being skipped, so the list length always
            // equals the table length.
            in_item = (UnityEngine.ParticleSystemVertexStream)LuaDLL.lua_tointeger(L, -1);
            LuaDLL.lua_pop(L, 1);
            Lua_this_streams.Add(in_item);
            }
            Get_UnityEngine_ParticleSystemRenderer.SetActiveVertexStreams(Lua_this_streams);
            return 0;
        }
        
        /// <summary>
        /// Returns the renderer's active streams as a new Lua table of integers; the table at index
        /// 2 is only read to seed the list and is not modified.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GetActiveVertexStreams(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            List<UnityEngine.ParticleSystemVertexStream> Lua_this_streams = null;
            Lua_this_streams = new List<UnityEngine.ParticleSystemVertexStream>();
            int lua_len = LuaDLL.lua_objlen(L, 2);
            for(int i=0; i < lua_len; i++)
            {
            UnityEngine.ParticleSystemVertexStream in_item = (UnityEngine.ParticleSystemVertexStream)0;
            LuaDLL.lua_pushinteger(L, i + 1);
            LuaDLL.lua_gettable(L, 2);
            in_item = (UnityEngine.ParticleSystemVertexStream)LuaDLL.lua_tointeger(L, -1);
            LuaDLL.lua_pop(L, 1);
            Lua_this_streams.Add(in_item);
            }
            // Unity fills the list passed here; whatever the list holds afterwards is what Lua
            // gets back.
            Get_UnityEngine_ParticleSystemRenderer.GetActiveVertexStreams(Lua_this_streams);
            // The result table sits on top of the stack and each key/value pair is pushed above
            // it, so lua_settable addresses it at -3 and pops the pair.
            LuaDLL.lua_newtable(L);
            for(int i=0; i < Lua_this_streams.Count; i++)
            {
            LuaDLL.lua_pushinteger(L, i + 1);
            LuaDLL.lua_pushinteger(L, (Int32)Lua_this_streams[i]);
            LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }
        
        /// <summary>
        /// ParticleSystemVertexStreams is read as one integer from argument 2, so several streams
        /// must already be combined into a single mask on the Lua side.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int EnableVertexStreams(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.ParticleSystemVertexStreams Lua_this_streams = (UnityEngine.ParticleSystemVertexStreams)0;
            Lua_this_streams = (UnityEngine.ParticleSystemVertexStreams)LuaDLL.lua_tointeger(L, 2);
            
            Get_UnityEngine_ParticleSystemRenderer.EnableVertexStreams(Lua_this_streams);
            return 0;
        }
        
        /// <summary>
        /// Uses the same single-integer mask as EnableVertexStreams and passes it to Unity to turn
        /// those streams off.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int DisableVertexStreams(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.ParticleSystemVertexStreams Lua_this_streams = (UnityEngine.ParticleSystemVertexStreams)0;
            Lua_this_streams = (UnityEngine.ParticleSystemVertexStreams)LuaDLL.lua_tointeger(L, 2);
            
            Get_UnityEngine_ParticleSystemRenderer.DisableVertexStreams(Lua_this_streams);
            return 0;
        }
        
        /// <summary>
        /// Returns Unity's answer for the mask in argument 2 as a Lua boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int AreVertexStreamsEnabled(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.ParticleSystemVertexStreams Lua_this_streams = (UnityEngine.ParticleSystemVertexStreams)0;
            Lua_this_streams = (UnityEngine.ParticleSystemVertexStreams)LuaDLL.lua_tointeger(L, 2);
            
            Boolean ret = Get_UnityEngine_ParticleSystemRenderer.AreVertexStreamsEnabled(Lua_this_streams);
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        
        /// <summary>
        /// Returns Unity's result mask for the query mask in argument 2 as an integer, so Lua tests
        /// individual bits itself.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GetEnabledVertexStreams(System.IntPtr L) {
            UnityEngine.ParticleSystemRenderer Get_UnityEngine_ParticleSystemRenderer;
            Get_UnityEngine_ParticleSystemRenderer = Funcs.GetObj(L,1) as UnityEngine.ParticleSystemRenderer;
            if ((Object)Get_UnityEngine_ParticleSystemRenderer == (Object)null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.ParticleSystemVertexStreams Lua_this_streams = (UnityEngine.ParticleSystemVertexStreams)0;
            Lua_this_streams = (UnityEngine.ParticleSystemVertexStreams)LuaDLL.lua_tointeger(L, 2);
            
            UnityEngine.ParticleSystemVertexStreams ret = Get_UnityEngine_ParticleSystemRenderer.GetEnabledVertexStreams(Lua_this_streams);
            LuaDLL.lua_pushinteger(L, ((Int32)ret));
            return 1;
        }
        
        /// <summary>
        /// Reports whether the userdata at index 1 still refers to a live renderer, returning a
        /// boolean instead of raising the nullobj error the other callbacks use.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        //判断一个unity对象是否为空
        public static int get_isnil(System.IntPtr L) {
            System.IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.ParticleSystemRenderer obj = null;
            object target = null;
            // Objects are looked up by the userdata address converted to long, which is the key
            // type of the shared objs dictionary.
            if(objs.TryGetValue(udata.ToInt64(), out target)){
              // This direct cast throws if the entry found is not a ParticleSystemRenderer.
              obj = (UnityEngine.ParticleSystemRenderer)target;
              // obj is typed as a UnityEngine.Object subclass, so == null uses Unity's overload
              // and is also true for a destroyed renderer.
              LuaDLL.lua_pushboolean(L, obj == null);
            }else {
                // A userdata with no entry in objs is also reported as nil.
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        /// <summary>
        /// Holds the same Dictionary instance as LuaStatic.objs, because only the reference is
        /// assigned, so entries added or removed through LuaStatic show up here at once.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
        
        /// <summary>
        /// Runs one setup phase per call, chosen by the caller; an initializeType outside the three
        /// cases does nothing.
        /// </summary>
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
            switch(initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                      SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    // Records the type with LuaStringToTypeMapper; SetMtLink later asks that
                    // mapper whether the short name ParticleSystemRenderer is valid before making
                    // it a global.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.ParticleSystemRenderer));
                    break;
            }
        }
        
        /// <summary>
        /// Builds the table of callbacks under their Lua names, hands it to
        /// LuaStatic.RegisterClassTable for this type, then pops it.
        /// </summary>
        public static void Register(System.IntPtr L) {
            LuaDLL.lua_newtable(L);

            //get
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_renderMode);
            // lua_setfield pops the function and stores it in the table now at -2, leaving the
            // table back on top for the next pair.
            LuaDLL.lua_setfield(L, -2, "get_renderMode");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_renderMode);
            LuaDLL.lua_setfield(L, -2, "set_renderMode");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_lengthScale);
            LuaDLL.lua_setfield(L, -2, "get_lengthScale");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_lengthScale);
            LuaDLL.lua_setfield(L, -2, "set_lengthScale");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_velocityScale);
            LuaDLL.lua_setfield(L, -2, "get_velocityScale");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_velocityScale);
            LuaDLL.lua_setfield(L, -2, "set_velocityScale");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_cameraVelocityScale);
            LuaDLL.lua_setfield(L, -2, "get_cameraVelocityScale");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_cameraVelocityScale);
            LuaDLL.lua_setfield(L, -2, "set_cameraVelocityScale");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_normalDirection);
            LuaDLL.lua_setfield(L, -2, "get_normalDirection");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_normalDirection);
            LuaDLL.lua_setfield(L, -2, "set_normalDirection");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_alignment);
            LuaDLL.lua_setfield(L, -2, "get_alignment");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_alignment);
            LuaDLL.lua_setfield(L, -2, "set_alignment");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_pivot);
            LuaDLL.lua_setfield(L, -2, "get_pivot");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_pivot);
            LuaDLL.lua_setfield(L, -2, "set_pivot");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_sortMode);
            LuaDLL.lua_setfield(L, -2, "get_sortMode");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_sortMode);
            LuaDLL.lua_setfield(L, -2, "set_sortMode");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_sortingFudge);
            LuaDLL.lua_setfield(L, -2, "get_sortingFudge");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_sortingFudge);
            LuaDLL.lua_setfield(L, -2, "set_sortingFudge");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_minParticleSize);
            LuaDLL.lua_setfield(L, -2, "get_minParticleSize");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_minParticleSize);
            LuaDLL.lua_setfield(L, -2, "set_minParticleSize");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_maxParticleSize);
            LuaDLL.lua_setfield(L, -2, "get_maxParticleSize");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_maxParticleSize);
            LuaDLL.lua_setfield(L, -2, "set_maxParticleSize");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_mesh);
            LuaDLL.lua_setfield(L, -2, "get_mesh");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_mesh);
            LuaDLL.lua_setfield(L, -2, "set_mesh");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_meshCount);
            LuaDLL.lua_setfield(L, -2, "get_meshCount");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_trailMaterial);
            LuaDLL.lua_setfield(L, -2, "get_trailMaterial");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)set_trailMaterial);
            LuaDLL.lua_setfield(L, -2, "set_trailMaterial");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_activeVertexStreamsCount);
            LuaDLL.lua_setfield(L, -2, "get_activeVertexStreamsCount");
            
            //method
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)GetMeshes);
            LuaDLL.lua_setfield(L, -2, "GetMeshes");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)SetMeshes);
            LuaDLL.lua_setfield(L, -2, "SetMeshes");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)SetMeshes_2);
            // The key differs from SetMeshes, so Lua chooses the overload by name rather than by
            // argument count.
            LuaDLL.lua_setfield(L, -2, "SetMeshes_2");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)SetActiveVertexStreams);
            LuaDLL.lua_setfield(L, -2, "SetActiveVertexStreams");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)GetActiveVertexStreams);
            LuaDLL.lua_setfield(L, -2, "GetActiveVertexStreams");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)EnableVertexStreams);
            LuaDLL.lua_setfield(L, -2, "EnableVertexStreams");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)DisableVertexStreams);
            LuaDLL.lua_setfield(L, -2, "DisableVertexStreams");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)AreVertexStreamsEnabled);
            LuaDLL.lua_setfield(L, -2, "AreVertexStreamsEnabled");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)GetEnabledVertexStreams);
            LuaDLL.lua_setfield(L, -2, "GetEnabledVertexStreams");
            
            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)get_isnil);
            // Registered with the same get_ prefix as the property getters.
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            LuaDLL.lua_pushcfunction(L, (LuaInterface.lua_CFunction)LuaInterface.LuaStatic.dummyFunction);
            // unbind is mapped to LuaStatic.dummyFunction for this type.
            LuaDLL.lua_setfield(L, -2, "unbind");

            // The table is registered for ParticleSystemRenderer, and the following pop removes
            // the table that lua_newtable pushed at the start.
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.ParticleSystemRenderer));
            LuaDLL.lua_pop(L, 1);            
        }
        
        /// <summary>
        /// Fetches the class table stored for this type, gives it its class metatable, and pairs it
        /// with a new type table T. T gets a name, a __gc handler and a metatable built by the Lua
        /// function createcstable, then is published in package.loaded, possibly as a global, and
        /// passed to RegisterUserdataMetatable.
        /// </summary>
        public static void SetMtLink(System.IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.ParticleSystemRenderer));
            // If a class metatable is found it is on top, and lua_setmetatable(-2) attaches it to
            // the class table and pops it; otherwise the class table stays alone on the stack.
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.ParticleSystemRenderer))) {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // Stack from here: class table C, then new type table T.
            LuaDLL.lua_newtable(L);

             LuaDLL.lua_pushstring(L, "ParticleSystemRenderer");
             LuaDLL.lua_setfield(L, -2, "name");

            // __gc on T is LuaStatic.GameObjectGC.
            LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)LuaInterface.LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            // Worked stack: C, T, new table M, then createcstable. Each lua_pushvalue(-4) copies
            // the slot four down, which yields C, then T, then M, so the call is createcstable(C,
            // T, M) with no results kept.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // On success lua_pcall pops the function and its three arguments, leaving C, T, M.
            LuaDLL.lua_pcall(L, 3, 0, 0);

            // M becomes T's metatable and is popped, leaving C, T.
            LuaDLL.lua_setmetatable(L, -2);

            // Storing T in package.loaded under the full type name makes require of that name
            // return T without loading anything.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.ParticleSystemRenderer");

            // The short global is set only when the mapper accepts the short name; otherwise Lua
            // reaches T only through package.loaded.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ParticleSystemRenderer"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "ParticleSystemRenderer");
            }

            // The stack is C, T, package, loaded, plus this copy of T for
            // RegisterUserdataMetatable. The pop of 5 clears these five slots, provided the
            // LuaStatic calls leave the stack height as they found it.
            LuaDLL.lua_pushvalue(L, -3);                
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.ParticleSystemRenderer));
            LuaDLL.lua_pop(L, 5);         
        }
                
        
    }
}
