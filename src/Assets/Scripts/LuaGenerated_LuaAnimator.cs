/*
 * Exposes UnityEngine.Animator to Lua as a table of native callbacks. Every callback except
 * StringToHash reads the target Animator from Lua stack slot 1 through Funcs.GetObj and raises a
 * Lua error when that slot holds no live Animator. It then converts the remaining slots to C#
 * values, calls the matching Animator member, pushes any result and returns the count of values
 * pushed. Initialize is called once per setup phase: Register builds the name-to-function table
 * and registers it as the class table, and SetMtLink later fetches that table by the same type,
 * wires metatables and publishes the result under package.loaded and, optionally, as a global.
 * get_isnil bypasses GetObj and consults the objs dictionary shared with LuaStatic directly.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

namespace LuaGenerated.LuaUnityEngine
{
    /// <summary>
    /// Holds one static entry point per exposed Animator member plus the registration code; each
    /// entry point has the lua_CFunction shape, taking the Lua state pointer and returning how many
    /// values it left on top of the stack as results.
    /// </summary>
    public class LuaAnimator
    {
        /// <summary>
        /// Getter for the read-only isOptimizable flag, called with the Animator in stack slot 1;
        /// it pushes one Lua boolean and returns 1 so the Lua caller receives exactly that one
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isOptimizable(IntPtr L)
        {
            // Funcs.GetObj maps the Lua value in slot 1 to its C# object, and the as-cast turns
            // anything that is not an Animator into null, so a wrong kind of receiver ends in the
            // same error branch as a missing one.
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            // Because o is typed as an Animator, this comparison uses UnityEngine.Object's
            // equality operator, which also treats a destroyed Animator as null; traceback then
            // prepares the message and lua_error raises it, and since in standard Lua lua_error
            // does not return, the return 1 only satisfies the compiler. Every entry point below
            // repeats this guard before touching o.
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // lua_pushboolean turns the C# bool into a real Lua boolean, so Lua code sees true or
            // false rather than 1 or 0.
            LuaDLL.lua_pushboolean(L, o.isOptimizable);  
            // Lua takes the returned count of values from the top of the stack as the call's
            // results; returning 1 hands back only the boolean just pushed.
            return 1;
        } 

        /// <summary>
        /// Same shape as get_isOptimizable: the Animator comes from slot 1 and the single result is
        /// isHuman as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isHuman(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.isHuman);  
            return 1;
        } 

        /// <summary>
        /// Pushes hasRootMotion as one Lua boolean; a receiver that is not a live Animator raises a
        /// Lua error instead of returning false.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_hasRootMotion(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.hasRootMotion);  
            return 1;
        } 

        /// <summary>
        /// Returns humanScale as one Lua number; no arguments beyond the Animator in slot 1 are
        /// read.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_humanScale(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // lua_pushnumber widens the float to a Lua number, so a float such as 1.1f reaches Lua
            // as 1.100000023841858 rather than exactly 1.1; comparisons in Lua against decimal
            // literals should allow for that.
            LuaDLL.lua_pushnumber(L, o.humanScale);  
            return 1;
        } 

        /// <summary>
        /// Pushes isInitialized as a Lua boolean; the getter reads the property at the moment of
        /// the call, so the value reflects the Animator's state only at that instant.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isInitialized(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.isInitialized);  
            return 1;
        } 

        /// <summary>
        /// Vector3 results go through LuaStatic.WriteVector3ToLua instead of AddGameObject2Lua, so
        /// Lua receives whatever vector representation that helper builds; every Vector3 parameter
        /// in this class is read back with the counterpart ReadVector3FromLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_deltaPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.WriteVector3ToLua(L, o.deltaPosition);  
            return 1;
        } 

        /// <summary>
        /// Quaternion results are not converted field by field: the struct is handed to
        /// LuaStatic.AddGameObject2Lua as an object, and the quaternion setters recover it by
        /// casting the result of Funcs.GetObj, so quaternions and vectors take different routes
        /// across the boundary.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_deltaRotation(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.AddGameObject2Lua(L, o.deltaRotation);  
            return 1;
        } 

        /// <summary>
        /// Returns velocity as a Vector3 through WriteVector3ToLua; the property is read-only here,
        /// so no set_velocity entry exists in the registered table.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_velocity(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.WriteVector3ToLua(L, o.velocity);  
            return 1;
        } 

        /// <summary>
        /// Returns angularVelocity through the same Vector3 writer as velocity.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_angularVelocity(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.WriteVector3ToLua(L, o.angularVelocity);  
            return 1;
        } 

        /// <summary>
        /// Getter half of the rootPosition pair; Register stores it under get_rootPosition next to
        /// set_rootPosition so Lua can find both by prefix.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_rootPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.WriteVector3ToLua(L, o.rootPosition);  
            return 1;
        } 

        /// <summary>
        /// Setter called with the Animator in slot 1 and the new vector in slot 2; it pushes
        /// nothing and returns 0, so a Lua caller receives no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_rootPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.Vector3 v;
            // ReadVector3FromLua is the read-side counterpart of WriteVector3ToLua, so a value
            // obtained from get_rootPosition can be passed back here unchanged.
            v = LuaStatic.ReadVector3FromLua(L, 2);
            o.rootPosition = v;
            
            return 0;
        } 

        /// <summary>
        /// Getter half of the rootRotation pair; the quaternion is boxed for Lua rather than
        /// converted to components.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_rootRotation(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // The property yields a struct copy and boxing it makes another, so the object Lua
            // holds is a snapshot: later rotation of the Animator does not update it, and changes
            // to it affect the Animator only once it is passed back through set_rootRotation.
            LuaStatic.AddGameObject2Lua(L, o.rootRotation);  
            return 1;
        } 

        /// <summary>
        /// Accepts nil or a boxed quaternion in slot 2 and assigns it to rootRotation; it returns 0
        /// results.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_rootRotation(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // A cast of a null object to a struct type throws, so nil is handled before GetObj and
            // mapped to default(UnityEngine.Quaternion), whose four components are all 0 and which
            // is not the identity rotation (0, 0, 0, 1); any other non-quaternion object makes the
            // cast throw InvalidCastException.
            if(!LuaDLL.lua_isnil(L, 2))
            { o.rootRotation = (UnityEngine.Quaternion)Funcs.GetObj(L, 2); }
            else
            { o.rootRotation = default(UnityEngine.Quaternion); }
            
            return 0;
        } 

        /// <summary>
        /// Pushes applyRootMotion as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_applyRootMotion(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.applyRootMotion);  
            return 1;
        } 

        /// <summary>
        /// Sets applyRootMotion from slot 2 and returns no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_applyRootMotion(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // lua_toboolean follows Lua truthiness: only nil and false give false, so passing 0
            // from Lua turns the flag on, while omitting the argument reads an empty slot and
            // turns it off.
            o.applyRootMotion = LuaDLL.lua_toboolean(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes linearVelocityBlending as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_linearVelocityBlending(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.linearVelocityBlending);  
            return 1;
        } 

        /// <summary>
        /// Sets linearVelocityBlending from slot 2 using Lua truthiness, so any value other than
        /// nil or false enables it.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_linearVelocityBlending(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.linearVelocityBlending = LuaDLL.lua_toboolean(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes animatePhysics as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_animatePhysics(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.animatePhysics);  
            return 1;
        } 

        /// <summary>
        /// Sets animatePhysics from slot 2; like the other boolean setters it never raises an error
        /// for a non-boolean argument, it just applies truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_animatePhysics(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.animatePhysics = LuaDLL.lua_toboolean(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Enum properties cross the boundary as plain integers: updateMode is cast to int, so Lua
        /// sees the enum's numeric value, not its name, and must compare against numbers.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_updateMode(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushinteger(L, (int)o.updateMode);  
            return 1;
        } 

        /// <summary>
        /// Sets updateMode from the integer in slot 2 and returns no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_updateMode(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // The integer is cast straight to AnimatorUpdateMode; a C# enum cast accepts any int,
            // even one that names no member, so the range of valid values is whatever the enum
            // defines and nothing here narrows it.
            o.updateMode = (UnityEngine.AnimatorUpdateMode)LuaDLL.lua_tointeger(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes hasTransformHierarchy as a Lua boolean; the property is read-only and has no
        /// setter entry.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_hasTransformHierarchy(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.hasTransformHierarchy);  
            return 1;
        } 

        /// <summary>
        /// Pushes gravityWeight as a Lua number, widened from float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_gravityWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, o.gravityWeight);  
            return 1;
        } 

        /// <summary>
        /// Getter half of the bodyPosition pair, written through WriteVector3ToLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_bodyPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.WriteVector3ToLua(L, o.bodyPosition);  
            return 1;
        } 

        /// <summary>
        /// Reads a vector from slot 2 with ReadVector3FromLua and assigns it to bodyPosition;
        /// returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_bodyPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.Vector3 v;
            v = LuaStatic.ReadVector3FromLua(L, 2);
            o.bodyPosition = v;
            
            return 0;
        } 

        /// <summary>
        /// Getter half of the bodyRotation pair; the quaternion is boxed, so Lua receives a
        /// snapshot as with get_rootRotation.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_bodyRotation(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.AddGameObject2Lua(L, o.bodyRotation);  
            return 1;
        } 

        /// <summary>
        /// Setter for bodyRotation; nil in slot 2 assigns default(Quaternion), an all-zero
        /// quaternion, and anything else must be a boxed Quaternion or the cast throws.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_bodyRotation(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            if(!LuaDLL.lua_isnil(L, 2))
            { o.bodyRotation = (UnityEngine.Quaternion)Funcs.GetObj(L, 2); }
            else
            { o.bodyRotation = default(UnityEngine.Quaternion); }
            
            return 0;
        } 

        /// <summary>
        /// Pushes stabilizeFeet as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_stabilizeFeet(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.stabilizeFeet);  
            return 1;
        } 

        /// <summary>
        /// Sets stabilizeFeet from slot 2 using Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_stabilizeFeet(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.stabilizeFeet = LuaDLL.lua_toboolean(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes layerCount with lua_pushinteger, so Lua receives an integral number it can use
        /// directly as a loop bound.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_layerCount(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushinteger(L, o.layerCount);  
            return 1;
        } 

        /// <summary>
        /// Returns the parameters array as a new 1-based Lua array table; each element is boxed
        /// individually through AddGameObject2Lua, so the table holds references, not copies made
        /// field by field.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_parameters(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // n is the Lua key of the element being stored; it is incremented before use so the
            // first element lands at key 1, as Lua arrays expect.
            int n = 0;
            // The new table stays at the top of the stack for the whole loop and is the single
            // value returned at the end.
            LuaDLL.lua_newtable(L);

            // When the array is empty the loop body never runs and Lua receives an empty table
            // rather than nil.
            var ret = o.parameters;
            foreach (var v in ret){ 
                // Both branches call AddGameObject2Lua; the null branch passes a literal null,
                // leaving the helper to decide what a missing element becomes in Lua.
                if(v == null){
                    LuaStatic.AddGameObject2Lua(L, null);
                }
                else{
                    LuaStatic.AddGameObject2Lua(L, v);
                }
                n++;
                // After the element is pushed the stack is [table, value]; pushing n gives [table,
                // value, n]; lua_insert(-2) moves n beneath the value to give [table, n, value];
                // lua_settable(-3) then does table[n] = value and pops both, leaving [table] for
                // the next pass. For the third parameter n is 3 and it is stored at key 3.
                LuaDLL.lua_pushnumber(L, n);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        } 

        /// <summary>
        /// Pushes parameterCount as an integer; it can be used to size loops over the table from
        /// get_parameters.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_parameterCount(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushinteger(L, o.parameterCount);  
            return 1;
        } 

        /// <summary>
        /// Pushes feetPivotActive as a Lua number widened from float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_feetPivotActive(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, o.feetPivotActive);  
            return 1;
        } 

        /// <summary>
        /// Sets feetPivotActive from the number in slot 2 and returns no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_feetPivotActive(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // lua_tonumber yields a double that is narrowed to float: 0.1 is stored as
            // 0.100000001490116, and a double beyond float range becomes positive or negative
            // infinity under the explicit cast.
            o.feetPivotActive = (float)LuaDLL.lua_tonumber(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes pivotWeight as a Lua number; read-only, with no setter registered.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_pivotWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, o.pivotWeight);  
            return 1;
        } 

        /// <summary>
        /// Pushes pivotPosition as a Vector3 through WriteVector3ToLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_pivotPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.WriteVector3ToLua(L, o.pivotPosition);  
            return 1;
        } 

        /// <summary>
        /// Pushes isMatchingTarget as a Lua boolean; MatchTarget and InterruptMatchTarget further
        /// down are the entry points that change the state it reports.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isMatchingTarget(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.isMatchingTarget);  
            return 1;
        } 

        /// <summary>
        /// Pushes speed as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_speed(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, o.speed);  
            return 1;
        } 

        /// <summary>
        /// Sets speed from slot 2 after narrowing the Lua double to float; returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_speed(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.speed = (float)LuaDLL.lua_tonumber(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes targetPosition as a Vector3; read-only here.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_targetPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.WriteVector3ToLua(L, o.targetPosition);  
            return 1;
        } 

        /// <summary>
        /// Pushes targetRotation as a boxed Quaternion snapshot; read-only here.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_targetRotation(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.AddGameObject2Lua(L, o.targetRotation);  
            return 1;
        } 

        /// <summary>
        /// Pushes cullingMode as its integer enum value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_cullingMode(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushinteger(L, (int)o.cullingMode);  
            return 1;
        } 

        /// <summary>
        /// Sets cullingMode by casting the integer in slot 2 to AnimatorCullingMode; Lua must pass
        /// the numeric value of the member it wants.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_cullingMode(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.cullingMode = (UnityEngine.AnimatorCullingMode)LuaDLL.lua_tointeger(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes playbackTime as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_playbackTime(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, o.playbackTime);  
            return 1;
        } 

        /// <summary>
        /// Sets playbackTime from slot 2, narrowing the double to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_playbackTime(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.playbackTime = (float)LuaDLL.lua_tonumber(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes recorderStartTime as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_recorderStartTime(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, o.recorderStartTime);  
            return 1;
        } 

        /// <summary>
        /// Sets recorderStartTime from slot 2, narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_recorderStartTime(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.recorderStartTime = (float)LuaDLL.lua_tonumber(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes recorderStopTime as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_recorderStopTime(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, o.recorderStopTime);  
            return 1;
        } 

        /// <summary>
        /// Sets recorderStopTime from slot 2, narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_recorderStopTime(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.recorderStopTime = (float)LuaDLL.lua_tonumber(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes recorderMode as an int; there is no matching setter in the registered table.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_recorderMode(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushinteger(L, (int)o.recorderMode);  
            return 1;
        } 

        /// <summary>
        /// Returns the assigned RuntimeAnimatorController, boxed through AddGameObject2Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_runtimeAnimatorController(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // This comparison uses Unity's equality operator, so a controller that has been
            // destroyed but is still referenced takes the first branch and AddGameObject2Lua is
            // given a literal null instead of the dead object.
            if(o.runtimeAnimatorController == null){
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else{
                LuaStatic.AddGameObject2Lua(L, o.runtimeAnimatorController);
            }
            return 1;
        } 

        /// <summary>
        /// Assigns the controller in slot 2; nil clears it by assigning null, and any other value
        /// is cast to RuntimeAnimatorController, which throws InvalidCastException if slot 2 maps
        /// to another kind of object.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_runtimeAnimatorController(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            if(!LuaDLL.lua_isnil(L, 2))
            { o.runtimeAnimatorController = (UnityEngine.RuntimeAnimatorController)Funcs.GetObj(L, 2); }
            else
            { o.runtimeAnimatorController = null; }
            
            return 0;
        } 

        /// <summary>
        /// Pushes hasBoundPlayables as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_hasBoundPlayables(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.hasBoundPlayables);  
            return 1;
        } 

        /// <summary>
        /// Returns the Avatar, normalizing a destroyed or absent avatar to a literal null before it
        /// reaches AddGameObject2Lua, as get_runtimeAnimatorController does.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_avatar(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            if(o.avatar == null){
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else{
                LuaStatic.AddGameObject2Lua(L, o.avatar);
            }
            return 1;
        } 

        /// <summary>
        /// Assigns the Avatar in slot 2, with nil clearing it; a non-Avatar object in slot 2 makes
        /// the explicit cast throw.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_avatar(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            if(!LuaDLL.lua_isnil(L, 2))
            { o.avatar = (UnityEngine.Avatar)Funcs.GetObj(L, 2); }
            else
            { o.avatar = null; }
            
            return 0;
        } 

        /// <summary>
        /// PlayableGraph is a struct, so it is boxed for Lua like the quaternions, and the object
        /// Lua holds is a copy of the handle at this moment.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_playableGraph(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaStatic.AddGameObject2Lua(L, o.playableGraph);  
            return 1;
        } 

        /// <summary>
        /// Pushes layersAffectMassCenter as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_layersAffectMassCenter(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.layersAffectMassCenter);  
            return 1;
        } 

        /// <summary>
        /// Sets layersAffectMassCenter from slot 2 using Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_layersAffectMassCenter(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.layersAffectMassCenter = LuaDLL.lua_toboolean(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes leftFeetBottomHeight as a Lua number; read-only.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_leftFeetBottomHeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, o.leftFeetBottomHeight);  
            return 1;
        } 

        /// <summary>
        /// Pushes rightFeetBottomHeight as a Lua number; read-only.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_rightFeetBottomHeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushnumber(L, o.rightFeetBottomHeight);  
            return 1;
        } 

        /// <summary>
        /// Pushes logWarnings as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_logWarnings(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.logWarnings);  
            return 1;
        } 

        /// <summary>
        /// Sets logWarnings from slot 2; passing nothing turns it off, since an empty slot is
        /// falsy.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_logWarnings(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.logWarnings = LuaDLL.lua_toboolean(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Pushes fireEvents as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_fireEvents(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            LuaDLL.lua_pushboolean(L, o.fireEvents);  
            return 1;
        } 

        /// <summary>
        /// Sets fireEvents from slot 2 using Lua truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_fireEvents(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.fireEvents = LuaDLL.lua_toboolean(L, 2);
            
            return 0;
        } 

        /// <summary>
        /// Reads a float parameter by the name in slot 2 and pushes it as a number; GetFloat_2 does
        /// the same by integer id. The two are registered under separate names because Lua has no
        /// C# overload resolution, so the caller chooses the entry that matches the argument it
        /// holds.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetFloat(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            // lua_tostring follows Lua coercion, so a number in slot 2 arrives as its text form,
            // for example 5 becomes "5", and is looked up as that name.
            name = LuaDLL.lua_tostring(L, 2);
            float _result;
            _result = o.GetFloat(name);
            LuaDLL.lua_pushnumber(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Id-based variant of GetFloat: slot 2 holds the integer id, the same value StringToHash
        /// returns for the parameter's name.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetFloat_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            // The id is read with lua_tointeger, so it must be passed as the exact int
            // StringToHash produced; a string here is not hashed.
            id = LuaDLL.lua_tointeger(L, 2);
            float _result;
            _result = o.GetFloat(id);
            LuaDLL.lua_pushnumber(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets a float parameter by name: slot 2 is the name and slot 3 the value, narrowed from
        /// double to float; returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetFloat(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            float value;
            value = (float)LuaDLL.lua_tonumber(L, 3);
            o.SetFloat(name, value);
            
            return 0;
        } 

        /// <summary>
        /// Damped setter by name: slots 2 to 5 are name, value, dampTime and deltaTime, read
        /// strictly by position, so Lua must pass all four in that order and any missing one reads
        /// as 0 in the Lua C API.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetFloat_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            float value;
            value = (float)LuaDLL.lua_tonumber(L, 3);
            float dampTime;
            dampTime = (float)LuaDLL.lua_tonumber(L, 4);
            float deltaTime;
            deltaTime = (float)LuaDLL.lua_tonumber(L, 5);
            o.SetFloat(name, value, dampTime, deltaTime);
            
            return 0;
        } 

        /// <summary>
        /// Id-based counterpart of SetFloat: slot 2 is the id from StringToHash and slot 3 the
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetFloat_3(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            float value;
            value = (float)LuaDLL.lua_tonumber(L, 3);
            o.SetFloat(id, value);
            
            return 0;
        } 

        /// <summary>
        /// Id-based counterpart of SetFloat_2: slots 2 to 5 are id, value, dampTime and deltaTime.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetFloat_4(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            float value;
            value = (float)LuaDLL.lua_tonumber(L, 3);
            float dampTime;
            dampTime = (float)LuaDLL.lua_tonumber(L, 4);
            float deltaTime;
            deltaTime = (float)LuaDLL.lua_tonumber(L, 5);
            o.SetFloat(id, value, dampTime, deltaTime);
            
            return 0;
        } 

        /// <summary>
        /// Reads a bool parameter by name from slot 2 and pushes it as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBool(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            bool _result;
            _result = o.GetBool(name);
            LuaDLL.lua_pushboolean(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Reads a bool parameter by the integer id in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBool_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            bool _result;
            _result = o.GetBool(id);
            LuaDLL.lua_pushboolean(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets a bool parameter by name; slot 2 is the name and slot 3 the value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetBool(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            bool value;
            // The value goes through Lua truthiness, so SetBool(name, 0) sets the parameter to
            // true; only nil, false or an omitted argument give false.
            value = LuaDLL.lua_toboolean(L, 3);
            o.SetBool(name, value);
            
            return 0;
        } 

        /// <summary>
        /// Sets a bool parameter by the integer id in slot 2, with the value from slot 3 under Lua
        /// truthiness.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetBool_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            bool value;
            value = LuaDLL.lua_toboolean(L, 3);
            o.SetBool(id, value);
            
            return 0;
        } 

        /// <summary>
        /// Reads an int parameter by name and pushes it with lua_pushinteger.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetInteger(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            int _result;
            _result = o.GetInteger(name);
            LuaDLL.lua_pushinteger(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Reads an int parameter by the integer id in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetInteger_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            int _result;
            _result = o.GetInteger(id);
            LuaDLL.lua_pushinteger(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets an int parameter by name; slot 2 is the name and slot 3 the integer value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetInteger(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            int value;
            value = LuaDLL.lua_tointeger(L, 3);
            o.SetInteger(name, value);
            
            return 0;
        } 

        /// <summary>
        /// Sets an int parameter by id; both slot 2 and slot 3 are read as integers, so their order
        /// matters and swapping them writes the id as the value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetInteger_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            int value;
            value = LuaDLL.lua_tointeger(L, 3);
            o.SetInteger(id, value);
            
            return 0;
        } 

        /// <summary>
        /// Sets the trigger named in slot 2; returns no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetTrigger(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            o.SetTrigger(name);
            
            return 0;
        } 

        /// <summary>
        /// Sets the trigger whose integer id is in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetTrigger_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            o.SetTrigger(id);
            
            return 0;
        } 

        /// <summary>
        /// Resets the trigger named in slot 2, the counterpart of SetTrigger.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ResetTrigger(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            o.ResetTrigger(name);
            
            return 0;
        } 

        /// <summary>
        /// Resets the trigger whose integer id is in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ResetTrigger_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            o.ResetTrigger(id);
            
            return 0;
        } 

        /// <summary>
        /// Asks whether the parameter named in slot 2 is driven by a curve and pushes the answer as
        /// a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int IsParameterControlledByCurve(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            bool _result;
            _result = o.IsParameterControlledByCurve(name);
            LuaDLL.lua_pushboolean(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Same query keyed by the integer id in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int IsParameterControlledByCurve_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            bool _result;
            _result = o.IsParameterControlledByCurve(id);
            LuaDLL.lua_pushboolean(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Returns the IK goal position for the AvatarIKGoal whose numeric value is in slot 2, as a
        /// Vector3 through WriteVector3ToLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetIKPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKGoal goal;
            // The goal arrives as an integer and is cast to AvatarIKGoal, so Lua passes the enum's
            // numeric value rather than a name.
            goal = (UnityEngine.AvatarIKGoal)LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Vector3 _result;
            _result = o.GetIKPosition(goal);
            LuaStatic.WriteVector3ToLua(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets an IK goal position: slot 2 is the goal as an integer and slot 3 the vector;
        /// returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetIKPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKGoal goal;
            goal = (UnityEngine.AvatarIKGoal)LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Vector3 goalPosition;
            // v only holds the decoded vector until it is copied into goalPosition; the two locals
            // carry the same value.
            UnityEngine.Vector3 v;
            v = LuaStatic.ReadVector3FromLua(L, 3);
            goalPosition = v;
            o.SetIKPosition(goal, goalPosition);
            
            return 0;
        } 

        /// <summary>
        /// Returns the IK goal rotation for the goal in slot 2 as a boxed Quaternion snapshot.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetIKRotation(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKGoal goal;
            goal = (UnityEngine.AvatarIKGoal)LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Quaternion _result;
            _result = o.GetIKRotation(goal);
            LuaStatic.AddGameObject2Lua(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets an IK goal rotation: slot 2 is the goal and slot 3 a boxed quaternion or nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetIKRotation(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKGoal goal;
            goal = (UnityEngine.AvatarIKGoal)LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Quaternion goalRotation;
            // nil in slot 3 becomes an all-zero quaternion rather than the identity rotation,
            // since default of a struct zeroes every field.
            if(!LuaDLL.lua_isnil(L, 3))
            { goalRotation = (UnityEngine.Quaternion)Funcs.GetObj(L, 3); }
            else
            { goalRotation = default(UnityEngine.Quaternion); }
            o.SetIKRotation(goal, goalRotation);
            
            return 0;
        } 

        /// <summary>
        /// Returns the IK position weight for the goal in slot 2 as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetIKPositionWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKGoal goal;
            goal = (UnityEngine.AvatarIKGoal)LuaDLL.lua_tointeger(L, 2);
            float _result;
            _result = o.GetIKPositionWeight(goal);
            LuaDLL.lua_pushnumber(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets the IK position weight: slot 2 is the goal and slot 3 the weight, narrowed to
        /// float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetIKPositionWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKGoal goal;
            goal = (UnityEngine.AvatarIKGoal)LuaDLL.lua_tointeger(L, 2);
            float value;
            value = (float)LuaDLL.lua_tonumber(L, 3);
            o.SetIKPositionWeight(goal, value);
            
            return 0;
        } 

        /// <summary>
        /// Returns the IK rotation weight for the goal in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetIKRotationWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKGoal goal;
            goal = (UnityEngine.AvatarIKGoal)LuaDLL.lua_tointeger(L, 2);
            float _result;
            _result = o.GetIKRotationWeight(goal);
            LuaDLL.lua_pushnumber(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets the IK rotation weight: slot 2 is the goal and slot 3 the weight.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetIKRotationWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKGoal goal;
            goal = (UnityEngine.AvatarIKGoal)LuaDLL.lua_tointeger(L, 2);
            float value;
            value = (float)LuaDLL.lua_tonumber(L, 3);
            o.SetIKRotationWeight(goal, value);
            
            return 0;
        } 

        /// <summary>
        /// Returns the IK hint position for the AvatarIKHint whose numeric value is in slot 2;
        /// hints use a different enum from goals, so the same integer can mean different targets in
        /// the goal and hint entry points.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetIKHintPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKHint hint;
            hint = (UnityEngine.AvatarIKHint)LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Vector3 _result;
            _result = o.GetIKHintPosition(hint);
            LuaStatic.WriteVector3ToLua(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets an IK hint position: slot 2 is the hint as an integer and slot 3 the vector.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetIKHintPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKHint hint;
            hint = (UnityEngine.AvatarIKHint)LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Vector3 hintPosition;
            UnityEngine.Vector3 v;
            v = LuaStatic.ReadVector3FromLua(L, 3);
            hintPosition = v;
            o.SetIKHintPosition(hint, hintPosition);
            
            return 0;
        } 

        /// <summary>
        /// Returns the IK hint position weight for the hint in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetIKHintPositionWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKHint hint;
            hint = (UnityEngine.AvatarIKHint)LuaDLL.lua_tointeger(L, 2);
            float _result;
            _result = o.GetIKHintPositionWeight(hint);
            LuaDLL.lua_pushnumber(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets the IK hint position weight: slot 2 is the hint and slot 3 the weight.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetIKHintPositionWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarIKHint hint;
            hint = (UnityEngine.AvatarIKHint)LuaDLL.lua_tointeger(L, 2);
            float value;
            value = (float)LuaDLL.lua_tonumber(L, 3);
            o.SetIKHintPositionWeight(hint, value);
            
            return 0;
        } 

        /// <summary>
        /// Sets the look-at position from the vector in slot 2; it takes no weight, which the
        /// SetLookAtWeight entries supply separately.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetLookAtPosition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.Vector3 lookAtPosition;
            UnityEngine.Vector3 v;
            v = LuaStatic.ReadVector3FromLua(L, 2);
            lookAtPosition = v;
            o.SetLookAtPosition(lookAtPosition);
            
            return 0;
        } 

        /// <summary>
        /// The five SetLookAtWeight entries differ only in how many weights they read: this one
        /// reads four (slots 2 to 5), _2 reads three, _3 two, _4 one, and _5 five including
        /// clampWeight. Each calls the Animator overload with the same number of arguments, so the
        /// shorter ones leave the rest to that overload.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetLookAtWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            float weight;
            weight = (float)LuaDLL.lua_tonumber(L, 2);
            float bodyWeight;
            bodyWeight = (float)LuaDLL.lua_tonumber(L, 3);
            float headWeight;
            headWeight = (float)LuaDLL.lua_tonumber(L, 4);
            float eyesWeight;
            eyesWeight = (float)LuaDLL.lua_tonumber(L, 5);
            o.SetLookAtWeight(weight, bodyWeight, headWeight, eyesWeight);
            
            return 0;
        } 

        /// <summary>
        /// Three-weight variant: weight, bodyWeight and headWeight from slots 2 to 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetLookAtWeight_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            float weight;
            weight = (float)LuaDLL.lua_tonumber(L, 2);
            float bodyWeight;
            bodyWeight = (float)LuaDLL.lua_tonumber(L, 3);
            float headWeight;
            headWeight = (float)LuaDLL.lua_tonumber(L, 4);
            o.SetLookAtWeight(weight, bodyWeight, headWeight);
            
            return 0;
        } 

        /// <summary>
        /// Two-weight variant: weight and bodyWeight from slots 2 and 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetLookAtWeight_3(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            float weight;
            weight = (float)LuaDLL.lua_tonumber(L, 2);
            float bodyWeight;
            bodyWeight = (float)LuaDLL.lua_tonumber(L, 3);
            o.SetLookAtWeight(weight, bodyWeight);
            
            return 0;
        } 

        /// <summary>
        /// One-weight variant: only the overall weight from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetLookAtWeight_4(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            float weight;
            weight = (float)LuaDLL.lua_tonumber(L, 2);
            o.SetLookAtWeight(weight);
            
            return 0;
        } 

        /// <summary>
        /// Five-weight variant: weight, bodyWeight, headWeight, eyesWeight and clampWeight from
        /// slots 2 to 6, each narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetLookAtWeight_5(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            float weight;
            weight = (float)LuaDLL.lua_tonumber(L, 2);
            float bodyWeight;
            bodyWeight = (float)LuaDLL.lua_tonumber(L, 3);
            float headWeight;
            headWeight = (float)LuaDLL.lua_tonumber(L, 4);
            float eyesWeight;
            eyesWeight = (float)LuaDLL.lua_tonumber(L, 5);
            float clampWeight;
            clampWeight = (float)LuaDLL.lua_tonumber(L, 6);
            o.SetLookAtWeight(weight, bodyWeight, headWeight, eyesWeight, clampWeight);
            
            return 0;
        } 

        /// <summary>
        /// Sets a bone's local rotation: slot 2 is the HumanBodyBones value as an integer and slot
        /// 3 a boxed quaternion or nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetBoneLocalRotation(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.HumanBodyBones humanBoneId;
            humanBoneId = (UnityEngine.HumanBodyBones)LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Quaternion rotation;
            // nil maps to the all-zero default quaternion, the same rule as the other quaternion
            // parameters.
            if(!LuaDLL.lua_isnil(L, 3))
            { rotation = (UnityEngine.Quaternion)Funcs.GetObj(L, 3); }
            else
            { rotation = default(UnityEngine.Quaternion); }
            o.SetBoneLocalRotation(humanBoneId, rotation);
            
            return 0;
        } 

        /// <summary>
        /// Returns the name of the layer at the index in slot 2 as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetLayerName(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            string _result;
            _result = o.GetLayerName(layerIndex);
            LuaDLL.lua_pushstring(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Looks up a layer by the name in slot 2 and pushes its index as an integer, the inverse
        /// of GetLayerName.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetLayerIndex(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string layerName;
            layerName = LuaDLL.lua_tostring(L, 2);
            int _result;
            _result = o.GetLayerIndex(layerName);
            LuaDLL.lua_pushinteger(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Returns the weight of the layer at the index in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetLayerWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            float _result;
            _result = o.GetLayerWeight(layerIndex);
            LuaDLL.lua_pushnumber(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets a layer weight: slot 2 is the layer index and slot 3 the weight, narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetLayerWeight(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            float weight;
            weight = (float)LuaDLL.lua_tonumber(L, 3);
            o.SetLayerWeight(layerIndex, weight);
            
            return 0;
        } 

        /// <summary>
        /// Returns the current state info of the layer in slot 2; AnimatorStateInfo is a struct, so
        /// Lua receives a boxed snapshot that does not update as the animation advances.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetCurrentAnimatorStateInfo(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            var _result = o.GetCurrentAnimatorStateInfo(layerIndex);
            LuaStatic.AddGameObject2Lua(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Returns the next state info of the layer in slot 2, boxed the same way.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetNextAnimatorStateInfo(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            var _result = o.GetNextAnimatorStateInfo(layerIndex);
            LuaStatic.AddGameObject2Lua(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Returns the transition info of the layer in slot 2 as a boxed snapshot.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetAnimatorTransitionInfo(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.AnimatorTransitionInfo _result = o.GetAnimatorTransitionInfo(layerIndex);
            LuaStatic.AddGameObject2Lua(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Pushes the number of clips playing in the current state of the layer in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetCurrentAnimatorClipInfoCount(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            int _result;
            _result = o.GetCurrentAnimatorClipInfoCount(layerIndex);
            LuaDLL.lua_pushinteger(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Returns the current clips of the layer in slot 2 as a new 1-based Lua array, filled with
        /// the same push, insert and settable sequence as get_parameters.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetCurrentAnimatorClipInfo(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.AnimatorClipInfo[] _result = o.GetCurrentAnimatorClipInfo(layerIndex);
            int n = 0;
            LuaDLL.lua_newtable(L);

            // AnimatorClipInfo is a struct, so array elements cannot be null and no null branch is
            // needed; each element is boxed separately.
            foreach (var v in _result){ 
                LuaStatic.AddGameObject2Lua(L, v);
                n++;
                LuaDLL.lua_pushnumber(L, n);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        } 

        /// <summary>
        /// List-based variant: slot 3 must be a Lua array whose elements seed a C# list, which is
        /// handed to the Animator overload; whatever the list holds afterwards is returned as a new
        /// Lua table, and the table in slot 3 is not written back.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetCurrentAnimatorClipInfo_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            List<UnityEngine.AnimatorClipInfo> _returnValue = new System.Collections.Generic.List<UnityEngine.AnimatorClipInfo>();
            // lua_objlen gives the table's array length, so for a three-element table count is 3
            // and elements are read at keys 1 to 3; an empty table gives 0 and the loop is
            // skipped.
            int count = LuaDLL.lua_objlen(L, 3);
            for (int i = 0; i < count; i++)
            {
                UnityEngine.AnimatorClipInfo val;
                // For i equal to 0 the key 1 is pushed, lua_gettable(L, 3) replaces it with t[1],
                // the value is converted, and lua_pop removes it so the stack depth is the same at
                // the start of every pass; without the pop each pass would leave one value behind.
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 3);
                // nil elements become default(AnimatorClipInfo) instead of being cast, since
                // casting a null object to a struct throws.
                if (!LuaDLL.lua_isnil(L, -1))  val = (UnityEngine.AnimatorClipInfo)Funcs.GetObj(L, -1);
                else val = default(UnityEngine.AnimatorClipInfo);
                LuaDLL.lua_pop(L, 1);
                _returnValue.Add(val);
                
            }
            // The Animator receives the list built above and the code then reads the same list
            // back.
            o.GetCurrentAnimatorClipInfo(layerIndex, _returnValue);
            int n = 0;
            // The result table is pushed above the three arguments; returning 1 makes Lua take
            // only this top value.
            LuaDLL.lua_newtable(L);

            foreach (var v in _returnValue){ 
                LuaStatic.AddGameObject2Lua(L, v);
                n++;
                LuaDLL.lua_pushnumber(L, n);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        } 

        /// <summary>
        /// Pushes the number of clips in the next state of the layer in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetNextAnimatorClipInfoCount(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            int _result;
            _result = o.GetNextAnimatorClipInfoCount(layerIndex);
            LuaDLL.lua_pushinteger(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Returns the next state's clips for the layer in slot 2 as a new 1-based Lua array of
        /// boxed AnimatorClipInfo values.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetNextAnimatorClipInfo(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.AnimatorClipInfo[] _result = o.GetNextAnimatorClipInfo(layerIndex);
            int n = 0;
            LuaDLL.lua_newtable(L);

            foreach (var v in _result){ 
                LuaStatic.AddGameObject2Lua(L, v);
                n++;
                LuaDLL.lua_pushnumber(L, n);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        } 

        /// <summary>
        /// List-based variant for the next state, built like GetCurrentAnimatorClipInfo_2: slot 3
        /// seeds the list, the Animator overload receives it, and the resulting list comes back as
        /// a new table.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetNextAnimatorClipInfo_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            List<UnityEngine.AnimatorClipInfo> _returnValue = new System.Collections.Generic.List<UnityEngine.AnimatorClipInfo>();
            // count is the array length of the table in slot 3; keys beyond it are not read.
            int count = LuaDLL.lua_objlen(L, 3);
            for (int i = 0; i < count; i++)
            {
                UnityEngine.AnimatorClipInfo val;
                LuaDLL.lua_pushinteger(L, i + 1);
                LuaDLL.lua_gettable(L, 3);
                if (!LuaDLL.lua_isnil(L, -1))  val = (UnityEngine.AnimatorClipInfo)Funcs.GetObj(L, -1);
                else val = default(UnityEngine.AnimatorClipInfo);
                // The pop keeps the stack balanced between passes, as in the current-state
                // variant.
                LuaDLL.lua_pop(L, 1);
                _returnValue.Add(val);
                
            }
            o.GetNextAnimatorClipInfo(layerIndex, _returnValue);
            int n = 0;
            LuaDLL.lua_newtable(L);

            foreach (var v in _returnValue){ 
                LuaStatic.AddGameObject2Lua(L, v);
                n++;
                LuaDLL.lua_pushnumber(L, n);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }
            return 1;
        } 

        /// <summary>
        /// Pushes whether the layer in slot 2 is in a transition, as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int IsInTransition(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            bool _result;
            _result = o.IsInTransition(layerIndex);
            LuaDLL.lua_pushboolean(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Returns the parameter at the index in slot 2; the null test sends a literal null to
        /// AddGameObject2Lua when there is no parameter object.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetParameter(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int index;
            index = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.AnimatorControllerParameter _result = o.GetParameter(index);
            if(_result == null){
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else{
                LuaStatic.AddGameObject2Lua(L, _result);
            }
            return 1;
        } 

        /// <summary>
        /// Full MatchTarget: slot 2 is the position vector, slot 3 a quaternion or nil, slot 4 the
        /// AvatarTarget as an integer, slot 5 a MatchTargetWeightMask or nil, and slots 6 and 7 the
        /// start and target normalized times; MatchTarget_2 is identical minus slot 7.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int MatchTarget(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.Vector3 matchPosition;
            UnityEngine.Vector3 v;
            v = LuaStatic.ReadVector3FromLua(L, 2);
            matchPosition = v;
            UnityEngine.Quaternion matchRotation;
            if(!LuaDLL.lua_isnil(L, 3))
            { matchRotation = (UnityEngine.Quaternion)Funcs.GetObj(L, 3); }
            else
            { matchRotation = default(UnityEngine.Quaternion); }
            UnityEngine.AvatarTarget targetBodyPart;
            targetBodyPart = (UnityEngine.AvatarTarget)LuaDLL.lua_tointeger(L, 4);
            UnityEngine.MatchTargetWeightMask weightMask;
            // MatchTargetWeightMask is a struct, so nil maps to its default, in which every field
            // is zero: a zero position weight vector and a rotation weight of 0.
            if(!LuaDLL.lua_isnil(L, 5))
            { weightMask = (UnityEngine.MatchTargetWeightMask)Funcs.GetObj(L, 5); }
            else
            { weightMask = default(UnityEngine.MatchTargetWeightMask); }
            float startNormalizedTime;
            startNormalizedTime = (float)LuaDLL.lua_tonumber(L, 6);
            float targetNormalizedTime;
            targetNormalizedTime = (float)LuaDLL.lua_tonumber(L, 7);
            o.MatchTarget(matchPosition, matchRotation, targetBodyPart, weightMask, startNormalizedTime, targetNormalizedTime);
            
            return 0;
        } 

        /// <summary>
        /// Same as MatchTarget without targetNormalizedTime, leaving that argument to the shorter
        /// Animator overload.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int MatchTarget_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.Vector3 matchPosition;
            UnityEngine.Vector3 v;
            v = LuaStatic.ReadVector3FromLua(L, 2);
            matchPosition = v;
            UnityEngine.Quaternion matchRotation;
            if(!LuaDLL.lua_isnil(L, 3))
            { matchRotation = (UnityEngine.Quaternion)Funcs.GetObj(L, 3); }
            else
            { matchRotation = default(UnityEngine.Quaternion); }
            UnityEngine.AvatarTarget targetBodyPart;
            targetBodyPart = (UnityEngine.AvatarTarget)LuaDLL.lua_tointeger(L, 4);
            UnityEngine.MatchTargetWeightMask weightMask;
            if(!LuaDLL.lua_isnil(L, 5))
            { weightMask = (UnityEngine.MatchTargetWeightMask)Funcs.GetObj(L, 5); }
            else
            { weightMask = default(UnityEngine.MatchTargetWeightMask); }
            float startNormalizedTime;
            startNormalizedTime = (float)LuaDLL.lua_tonumber(L, 6);
            o.MatchTarget(matchPosition, matchRotation, targetBodyPart, weightMask, startNormalizedTime);
            
            return 0;
        } 

        /// <summary>
        /// Interrupts target matching, passing the truthiness of slot 2 as completeMatch, so an
        /// omitted argument passes false.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int InterruptMatchTarget(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            bool completeMatch;
            completeMatch = LuaDLL.lua_toboolean(L, 2);
            o.InterruptMatchTarget(completeMatch);
            
            return 0;
        } 

        /// <summary>
        /// Argument-free variant that calls the Animator overload with no parameters, leaving
        /// completeMatch to that overload.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int InterruptMatchTarget_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.InterruptMatchTarget();
            
            return 0;
        } 

        /// <summary>
        /// Forces the state's normalized time to the number in slot 2, narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ForceStateNormalizedTime(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            float normalizedTime;
            normalizedTime = (float)LuaDLL.lua_tonumber(L, 2);
            o.ForceStateNormalizedTime(normalizedTime);
            
            return 0;
        } 

        /// <summary>
        /// Cross-fade by state name with a duration in seconds: slot 2 is the name, slot 3 the
        /// duration and slot 4 the layer. The six CrossFadeInFixedTime entries split by name or
        /// hash and by how many trailing arguments they read.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFadeInFixedTime(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            float fixedTransitionDuration;
            fixedTransitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 4);
            o.CrossFadeInFixedTime(stateName, fixedTransitionDuration, layer);
            
            return 0;
        } 

        /// <summary>
        /// Name and duration only, from slots 2 and 3; the layer is left to the Animator overload.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFadeInFixedTime_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            float fixedTransitionDuration;
            fixedTransitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            o.CrossFadeInFixedTime(stateName, fixedTransitionDuration);
            
            return 0;
        } 

        /// <summary>
        /// Name, duration, layer and fixedTimeOffset from slots 2 to 5.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFadeInFixedTime_3(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            float fixedTransitionDuration;
            fixedTransitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 4);
            float fixedTimeOffset;
            fixedTimeOffset = (float)LuaDLL.lua_tonumber(L, 5);
            o.CrossFadeInFixedTime(stateName, fixedTransitionDuration, layer, fixedTimeOffset);
            
            return 0;
        } 

        /// <summary>
        /// Hash-based form with all four arguments: slot 2 is the state hash, then duration, layer
        /// and fixedTimeOffset.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFadeInFixedTime_4(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int hash;
            hash = LuaDLL.lua_tointeger(L, 2);
            float fixedTransitionDuration;
            fixedTransitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 4);
            float fixedTimeOffset;
            fixedTimeOffset = (float)LuaDLL.lua_tonumber(L, 5);
            o.CrossFadeInFixedTime(hash, fixedTransitionDuration, layer, fixedTimeOffset);
            
            return 0;
        } 

        /// <summary>
        /// Hash, duration and layer from slots 2 to 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFadeInFixedTime_5(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int hash;
            hash = LuaDLL.lua_tointeger(L, 2);
            float fixedTransitionDuration;
            fixedTransitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 4);
            o.CrossFadeInFixedTime(hash, fixedTransitionDuration, layer);
            
            return 0;
        } 

        /// <summary>
        /// Hash and duration only, from slots 2 and 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFadeInFixedTime_6(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int hash;
            hash = LuaDLL.lua_tointeger(L, 2);
            float fixedTransitionDuration;
            fixedTransitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            o.CrossFadeInFixedTime(hash, fixedTransitionDuration);
            
            return 0;
        } 

        /// <summary>
        /// Cross-fade by state name with a normalized duration: slot 2 is the name, slot 3 the
        /// duration and slot 4 the layer; the six CrossFade entries split by name or hash and by
        /// argument count like CrossFadeInFixedTime.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFade(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            float transitionDuration;
            transitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 4);
            o.CrossFade(stateName, transitionDuration, layer);
            
            return 0;
        } 

        /// <summary>
        /// Name and duration only, from slots 2 and 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFade_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            float transitionDuration;
            transitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            o.CrossFade(stateName, transitionDuration);
            
            return 0;
        } 

        /// <summary>
        /// Name, duration, layer and normalizedTimeOffset from slots 2 to 5.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFade_3(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            float transitionDuration;
            transitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 4);
            float normalizedTimeOffset;
            normalizedTimeOffset = (float)LuaDLL.lua_tonumber(L, 5);
            o.CrossFade(stateName, transitionDuration, layer, normalizedTimeOffset);
            
            return 0;
        } 

        /// <summary>
        /// Hash-based form with all four arguments from slots 2 to 5.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFade_4(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int hash;
            hash = LuaDLL.lua_tointeger(L, 2);
            float transitionDuration;
            transitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 4);
            float normalizedTimeOffset;
            normalizedTimeOffset = (float)LuaDLL.lua_tonumber(L, 5);
            o.CrossFade(hash, transitionDuration, layer, normalizedTimeOffset);
            
            return 0;
        } 

        /// <summary>
        /// Hash, duration and layer from slots 2 to 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFade_5(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int hash;
            hash = LuaDLL.lua_tointeger(L, 2);
            float transitionDuration;
            transitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 4);
            o.CrossFade(hash, transitionDuration, layer);
            
            return 0;
        } 

        /// <summary>
        /// Hash and duration only, from slots 2 and 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CrossFade_6(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int hash;
            hash = LuaDLL.lua_tointeger(L, 2);
            float transitionDuration;
            transitionDuration = (float)LuaDLL.lua_tonumber(L, 3);
            o.CrossFade(hash, transitionDuration);
            
            return 0;
        } 

        /// <summary>
        /// Plays a state by name in fixed time: slot 2 is the name and slot 3 the layer; the six
        /// PlayInFixedTime entries differ by name or hash and by how many trailing arguments they
        /// pass.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayInFixedTime(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 3);
            o.PlayInFixedTime(stateName, layer);
            
            return 0;
        } 

        /// <summary>
        /// Name only, from slot 2; layer and time are left to the Animator overload.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayInFixedTime_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            o.PlayInFixedTime(stateName);
            
            return 0;
        } 

        /// <summary>
        /// Name, layer and fixedTime from slots 2 to 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayInFixedTime_3(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 3);
            float fixedTime;
            fixedTime = (float)LuaDLL.lua_tonumber(L, 4);
            o.PlayInFixedTime(stateName, layer, fixedTime);
            
            return 0;
        } 

        /// <summary>
        /// Hash, layer and fixedTime from slots 2 to 4; the hash is the int StringToHash returns
        /// for the state name.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayInFixedTime_4(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int stateNameHash;
            stateNameHash = LuaDLL.lua_tointeger(L, 2);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 3);
            float fixedTime;
            fixedTime = (float)LuaDLL.lua_tonumber(L, 4);
            o.PlayInFixedTime(stateNameHash, layer, fixedTime);
            
            return 0;
        } 

        /// <summary>
        /// Hash and layer from slots 2 and 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayInFixedTime_5(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int stateNameHash;
            stateNameHash = LuaDLL.lua_tointeger(L, 2);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 3);
            o.PlayInFixedTime(stateNameHash, layer);
            
            return 0;
        } 

        /// <summary>
        /// Hash only, from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int PlayInFixedTime_6(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int stateNameHash;
            stateNameHash = LuaDLL.lua_tointeger(L, 2);
            o.PlayInFixedTime(stateNameHash);
            
            return 0;
        } 

        /// <summary>
        /// Plays a state by name: slot 2 is the name and slot 3 the layer; as with the other
        /// multi-form calls, Play to Play_6 are distinct Lua names and the caller picks by argument
        /// shape.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 3);
            o.Play(stateName, layer);
            
            return 0;
        } 

        /// <summary>
        /// Name only, from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            o.Play(stateName);
            
            return 0;
        } 

        /// <summary>
        /// Name, layer and normalizedTime from slots 2 to 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play_3(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string stateName;
            stateName = LuaDLL.lua_tostring(L, 2);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 3);
            float normalizedTime;
            normalizedTime = (float)LuaDLL.lua_tonumber(L, 4);
            o.Play(stateName, layer, normalizedTime);
            
            return 0;
        } 

        /// <summary>
        /// Hash, layer and normalizedTime from slots 2 to 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play_4(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int stateNameHash;
            stateNameHash = LuaDLL.lua_tointeger(L, 2);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 3);
            float normalizedTime;
            normalizedTime = (float)LuaDLL.lua_tonumber(L, 4);
            o.Play(stateNameHash, layer, normalizedTime);
            
            return 0;
        } 

        /// <summary>
        /// Hash and layer from slots 2 and 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play_5(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int stateNameHash;
            stateNameHash = LuaDLL.lua_tointeger(L, 2);
            int layer;
            layer = LuaDLL.lua_tointeger(L, 3);
            o.Play(stateNameHash, layer);
            
            return 0;
        } 

        /// <summary>
        /// Hash only, from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Play_6(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int stateNameHash;
            stateNameHash = LuaDLL.lua_tointeger(L, 2);
            o.Play(stateNameHash);
            
            return 0;
        } 

        /// <summary>
        /// Sets the match target: slot 2 is the AvatarTarget as an integer and slot 3 the target
        /// normalized time.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetTarget(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.AvatarTarget targetIndex;
            targetIndex = (UnityEngine.AvatarTarget)LuaDLL.lua_tointeger(L, 2);
            float targetNormalizedTime;
            targetNormalizedTime = (float)LuaDLL.lua_tonumber(L, 3);
            o.SetTarget(targetIndex, targetNormalizedTime);
            
            return 0;
        } 

        /// <summary>
        /// Returns the Transform for the HumanBodyBones value in slot 2; a null or destroyed result
        /// is sent to AddGameObject2Lua as a literal null.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBoneTransform(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            UnityEngine.HumanBodyBones humanBoneId;
            humanBoneId = (UnityEngine.HumanBodyBones)LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Transform _result = o.GetBoneTransform(humanBoneId);
            if(_result == null){
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else{
                LuaStatic.AddGameObject2Lua(L, _result);
            }
            return 1;
        } 

        /// <summary>
        /// Starts playback mode; takes only the Animator and returns no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int StartPlayback(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.StartPlayback();
            
            return 0;
        } 

        /// <summary>
        /// Stops playback mode; the counterpart of StartPlayback.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int StopPlayback(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.StopPlayback();
            
            return 0;
        } 

        /// <summary>
        /// Starts recording for the frame count in slot 2, read as an integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int StartRecording(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int frameCount;
            frameCount = LuaDLL.lua_tointeger(L, 2);
            o.StartRecording(frameCount);
            
            return 0;
        } 

        /// <summary>
        /// Stops recording; takes only the Animator.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int StopRecording(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.StopRecording();
            
            return 0;
        } 

        /// <summary>
        /// Asks whether the layer in slot 2 has the state whose id is in slot 3, and pushes the
        /// answer; the id is the hash StringToHash gives for the state name.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int HasState(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int layerIndex;
            layerIndex = LuaDLL.lua_tointeger(L, 2);
            int stateID;
            stateID = LuaDLL.lua_tointeger(L, 3);
            bool _result;
            _result = o.HasState(layerIndex, stateID);
            LuaDLL.lua_pushboolean(L, _result);  
            return 1;
        } 

        /// <summary>
        /// The only static entry point: there is no Animator receiver, so the name is read from
        /// slot 1 and no null guard is needed. The int it pushes is what the id and hash variants
        /// above take in place of a name, and caching it on the Lua side saves converting the name
        /// again.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int StringToHash(IntPtr L)
        {
            string name;
            name = LuaDLL.lua_tostring(L, 1);
            int _result = UnityEngine.Animator.StringToHash(name);
            LuaDLL.lua_pushinteger(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Advances the Animator by the deltaTime in slot 2, narrowed to float.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Update(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            float deltaTime;
            deltaTime = (float)LuaDLL.lua_tonumber(L, 2);
            o.Update(deltaTime);
            
            return 0;
        } 

        /// <summary>
        /// Calls Rebind; takes only the Animator and returns no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Rebind(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.Rebind();
            
            return 0;
        } 

        /// <summary>
        /// Calls ApplyBuiltinRootMotion; takes only the Animator.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ApplyBuiltinRootMotion(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            o.ApplyBuiltinRootMotion();
            
            return 0;
        } 

        /// <summary>
        /// Reads a Vector3 value by the name in slot 2 and writes it back with WriteVector3ToLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetVector(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            UnityEngine.Vector3 _result;
            _result = o.GetVector(name);
            LuaStatic.WriteVector3ToLua(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Id-based variant of GetVector, with the integer id in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetVector_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Vector3 _result;
            _result = o.GetVector(id);
            LuaStatic.WriteVector3ToLua(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets a Vector3 value by name: slot 2 is the name and slot 3 the vector.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetVector(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            UnityEngine.Vector3 value;
            UnityEngine.Vector3 v;
            v = LuaStatic.ReadVector3FromLua(L, 3);
            value = v;
            o.SetVector(name, value);
            
            return 0;
        } 

        /// <summary>
        /// Id-based variant of SetVector: slot 2 is the id and slot 3 the vector.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetVector_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Vector3 value;
            UnityEngine.Vector3 v;
            v = LuaStatic.ReadVector3FromLua(L, 3);
            value = v;
            o.SetVector(id, value);
            
            return 0;
        } 

        /// <summary>
        /// Reads a Quaternion value by the name in slot 2 and pushes it as a boxed snapshot.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetQuaternion(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            UnityEngine.Quaternion _result;
            _result = o.GetQuaternion(name);
            LuaStatic.AddGameObject2Lua(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Id-based variant of GetQuaternion, with the integer id in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetQuaternion_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Quaternion _result;
            _result = o.GetQuaternion(id);
            LuaStatic.AddGameObject2Lua(L, _result);  
            return 1;
        } 

        /// <summary>
        /// Sets a Quaternion value by name: slot 2 is the name and slot 3 a boxed quaternion or
        /// nil, with nil becoming the all-zero default.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetQuaternion(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            string name;
            name = LuaDLL.lua_tostring(L, 2);
            UnityEngine.Quaternion value;
            if(!LuaDLL.lua_isnil(L, 3))
            { value = (UnityEngine.Quaternion)Funcs.GetObj(L, 3); }
            else
            { value = default(UnityEngine.Quaternion); }
            o.SetQuaternion(name, value);
            
            return 0;
        } 

        /// <summary>
        /// Id-based variant of SetQuaternion: slot 2 is the id and slot 3 a quaternion or nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetQuaternion_2(IntPtr L)
        {
            UnityEngine.Animator o = Funcs.GetObj(L, 1) as UnityEngine.Animator;
            if (null == o)
            { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int id;
            id = LuaDLL.lua_tointeger(L, 2);
            UnityEngine.Quaternion value;
            if(!LuaDLL.lua_isnil(L, 3))
            { value = (UnityEngine.Quaternion)Funcs.GetObj(L, 3); }
            else
            { value = default(UnityEngine.Quaternion); }
            o.SetQuaternion(id, value);
            
            return 0;
        } 

        /// <summary>
        /// Lets Lua test whether an Animator handle is still valid without raising the error the
        /// other entry points raise; it reads the userdata in slot 1 and looks it up in objs
        /// directly instead of going through Funcs.GetObj.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // lua_touserdata returns the address of the userdata block in slot 1, and that address
            // converted to a long is the key objs is searched with.
            System.IntPtr ud = LuaDLL.lua_touserdata(L, 1);

            UnityEngine.Animator L_o = null;
            object o = null;

            // An address with no entry in objs counts as nil, so the else branch pushes true.
            if (objs.TryGetValue(ud.ToInt64(), out o))
            {
                 // This is a hard cast, so an entry that holds some other type throws
                 // InvalidCastException, while a null entry casts to a null Animator.
                 L_o = (UnityEngine.Animator)o;

                 // The comparison uses Unity's equality operator, so an Animator that has been
                 // destroyed but is still in objs reports true, the same way the null guards
                 // elsewhere treat it.
                 LuaDLL.lua_pushboolean(L, (L_o == null));
            }
            else
            { 
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Runs one setup phase per call, chosen by initializeType; a value not matched by any case
        /// does nothing. SetMtLink fetches the class table by the same type that Register registers
        /// it under, so the register phase is the one that makes the table available.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    {
                        Register(L);
                    }
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    {
                        SetMtLink(L);
                    }
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    {
                        // Records the Animator type with the shared type-name mapper; SetMtLink
                        // consults that mapper with IsValidTypeShortName before creating the
                        // Animator global.
                        LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Animator));
                    }
                    break;
            }
        }
       
        /// <summary>
        /// Builds the table of Lua-callable entry points for Animator and registers it as the class
        /// table.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // The new table sits on top of the stack; each lua_pushcfunction puts one function
            // above it, and lua_setfield(L, -2, name) stores that function in the table under name
            // and pops it, so the table is back on top for the next pair.
            LuaDLL.lua_newtable(L);

            // Each key matches the C# method name exactly, including the get_ and set_ prefixes
            // and the _N suffixes, so the Lua side reaches an entry point by its C# name.
            LuaDLL.lua_pushcfunction(L, get_isOptimizable);
            LuaDLL.lua_setfield(L, -2, "get_isOptimizable");
            LuaDLL.lua_pushcfunction(L, get_isHuman);
            LuaDLL.lua_setfield(L, -2, "get_isHuman");
            LuaDLL.lua_pushcfunction(L, get_hasRootMotion);
            LuaDLL.lua_setfield(L, -2, "get_hasRootMotion");
            LuaDLL.lua_pushcfunction(L, get_humanScale);
            LuaDLL.lua_setfield(L, -2, "get_humanScale");
            LuaDLL.lua_pushcfunction(L, get_isInitialized);
            LuaDLL.lua_setfield(L, -2, "get_isInitialized");
            LuaDLL.lua_pushcfunction(L, get_deltaPosition);
            LuaDLL.lua_setfield(L, -2, "get_deltaPosition");
            LuaDLL.lua_pushcfunction(L, get_deltaRotation);
            LuaDLL.lua_setfield(L, -2, "get_deltaRotation");
            LuaDLL.lua_pushcfunction(L, get_velocity);
            LuaDLL.lua_setfield(L, -2, "get_velocity");
            LuaDLL.lua_pushcfunction(L, get_angularVelocity);
            LuaDLL.lua_setfield(L, -2, "get_angularVelocity");
            LuaDLL.lua_pushcfunction(L, get_rootPosition);
            LuaDLL.lua_setfield(L, -2, "get_rootPosition");
            LuaDLL.lua_pushcfunction(L, set_rootPosition);
            LuaDLL.lua_setfield(L, -2, "set_rootPosition");
            LuaDLL.lua_pushcfunction(L, get_rootRotation);
            LuaDLL.lua_setfield(L, -2, "get_rootRotation");
            LuaDLL.lua_pushcfunction(L, set_rootRotation);
            LuaDLL.lua_setfield(L, -2, "set_rootRotation");
            LuaDLL.lua_pushcfunction(L, get_applyRootMotion);
            LuaDLL.lua_setfield(L, -2, "get_applyRootMotion");
            LuaDLL.lua_pushcfunction(L, set_applyRootMotion);
            LuaDLL.lua_setfield(L, -2, "set_applyRootMotion");
            LuaDLL.lua_pushcfunction(L, get_linearVelocityBlending);
            LuaDLL.lua_setfield(L, -2, "get_linearVelocityBlending");
            LuaDLL.lua_pushcfunction(L, set_linearVelocityBlending);
            LuaDLL.lua_setfield(L, -2, "set_linearVelocityBlending");
            LuaDLL.lua_pushcfunction(L, get_animatePhysics);
            LuaDLL.lua_setfield(L, -2, "get_animatePhysics");
            LuaDLL.lua_pushcfunction(L, set_animatePhysics);
            LuaDLL.lua_setfield(L, -2, "set_animatePhysics");
            LuaDLL.lua_pushcfunction(L, get_updateMode);
            LuaDLL.lua_setfield(L, -2, "get_updateMode");
            LuaDLL.lua_pushcfunction(L, set_updateMode);
            LuaDLL.lua_setfield(L, -2, "set_updateMode");
            LuaDLL.lua_pushcfunction(L, get_hasTransformHierarchy);
            LuaDLL.lua_setfield(L, -2, "get_hasTransformHierarchy");
            LuaDLL.lua_pushcfunction(L, get_gravityWeight);
            LuaDLL.lua_setfield(L, -2, "get_gravityWeight");
            LuaDLL.lua_pushcfunction(L, get_bodyPosition);
            LuaDLL.lua_setfield(L, -2, "get_bodyPosition");
            LuaDLL.lua_pushcfunction(L, set_bodyPosition);
            LuaDLL.lua_setfield(L, -2, "set_bodyPosition");
            LuaDLL.lua_pushcfunction(L, get_bodyRotation);
            LuaDLL.lua_setfield(L, -2, "get_bodyRotation");
            LuaDLL.lua_pushcfunction(L, set_bodyRotation);
            LuaDLL.lua_setfield(L, -2, "set_bodyRotation");
            LuaDLL.lua_pushcfunction(L, get_stabilizeFeet);
            LuaDLL.lua_setfield(L, -2, "get_stabilizeFeet");
            LuaDLL.lua_pushcfunction(L, set_stabilizeFeet);
            LuaDLL.lua_setfield(L, -2, "set_stabilizeFeet");
            LuaDLL.lua_pushcfunction(L, get_layerCount);
            LuaDLL.lua_setfield(L, -2, "get_layerCount");
            LuaDLL.lua_pushcfunction(L, get_parameters);
            LuaDLL.lua_setfield(L, -2, "get_parameters");
            LuaDLL.lua_pushcfunction(L, get_parameterCount);
            LuaDLL.lua_setfield(L, -2, "get_parameterCount");
            LuaDLL.lua_pushcfunction(L, get_feetPivotActive);
            LuaDLL.lua_setfield(L, -2, "get_feetPivotActive");
            LuaDLL.lua_pushcfunction(L, set_feetPivotActive);
            LuaDLL.lua_setfield(L, -2, "set_feetPivotActive");
            LuaDLL.lua_pushcfunction(L, get_pivotWeight);
            LuaDLL.lua_setfield(L, -2, "get_pivotWeight");
            LuaDLL.lua_pushcfunction(L, get_pivotPosition);
            LuaDLL.lua_setfield(L, -2, "get_pivotPosition");
            LuaDLL.lua_pushcfunction(L, get_isMatchingTarget);
            LuaDLL.lua_setfield(L, -2, "get_isMatchingTarget");
            LuaDLL.lua_pushcfunction(L, get_speed);
            LuaDLL.lua_setfield(L, -2, "get_speed");
            LuaDLL.lua_pushcfunction(L, set_speed);
            LuaDLL.lua_setfield(L, -2, "set_speed");
            LuaDLL.lua_pushcfunction(L, get_targetPosition);
            LuaDLL.lua_setfield(L, -2, "get_targetPosition");
            LuaDLL.lua_pushcfunction(L, get_targetRotation);
            LuaDLL.lua_setfield(L, -2, "get_targetRotation");
            LuaDLL.lua_pushcfunction(L, get_cullingMode);
            LuaDLL.lua_setfield(L, -2, "get_cullingMode");
            LuaDLL.lua_pushcfunction(L, set_cullingMode);
            LuaDLL.lua_setfield(L, -2, "set_cullingMode");
            LuaDLL.lua_pushcfunction(L, get_playbackTime);
            LuaDLL.lua_setfield(L, -2, "get_playbackTime");
            LuaDLL.lua_pushcfunction(L, set_playbackTime);
            LuaDLL.lua_setfield(L, -2, "set_playbackTime");
            LuaDLL.lua_pushcfunction(L, get_recorderStartTime);
            LuaDLL.lua_setfield(L, -2, "get_recorderStartTime");
            LuaDLL.lua_pushcfunction(L, set_recorderStartTime);
            LuaDLL.lua_setfield(L, -2, "set_recorderStartTime");
            LuaDLL.lua_pushcfunction(L, get_recorderStopTime);
            LuaDLL.lua_setfield(L, -2, "get_recorderStopTime");
            LuaDLL.lua_pushcfunction(L, set_recorderStopTime);
            LuaDLL.lua_setfield(L, -2, "set_recorderStopTime");
            LuaDLL.lua_pushcfunction(L, get_recorderMode);
            LuaDLL.lua_setfield(L, -2, "get_recorderMode");
            LuaDLL.lua_pushcfunction(L, get_runtimeAnimatorController);
            LuaDLL.lua_setfield(L, -2, "get_runtimeAnimatorController");
            LuaDLL.lua_pushcfunction(L, set_runtimeAnimatorController);
            LuaDLL.lua_setfield(L, -2, "set_runtimeAnimatorController");
            LuaDLL.lua_pushcfunction(L, get_hasBoundPlayables);
            LuaDLL.lua_setfield(L, -2, "get_hasBoundPlayables");
            LuaDLL.lua_pushcfunction(L, get_avatar);
            LuaDLL.lua_setfield(L, -2, "get_avatar");
            LuaDLL.lua_pushcfunction(L, set_avatar);
            LuaDLL.lua_setfield(L, -2, "set_avatar");
            LuaDLL.lua_pushcfunction(L, get_playableGraph);
            LuaDLL.lua_setfield(L, -2, "get_playableGraph");
            LuaDLL.lua_pushcfunction(L, get_layersAffectMassCenter);
            LuaDLL.lua_setfield(L, -2, "get_layersAffectMassCenter");
            LuaDLL.lua_pushcfunction(L, set_layersAffectMassCenter);
            LuaDLL.lua_setfield(L, -2, "set_layersAffectMassCenter");
            LuaDLL.lua_pushcfunction(L, get_leftFeetBottomHeight);
            LuaDLL.lua_setfield(L, -2, "get_leftFeetBottomHeight");
            LuaDLL.lua_pushcfunction(L, get_rightFeetBottomHeight);
            LuaDLL.lua_setfield(L, -2, "get_rightFeetBottomHeight");
            LuaDLL.lua_pushcfunction(L, get_logWarnings);
            LuaDLL.lua_setfield(L, -2, "get_logWarnings");
            LuaDLL.lua_pushcfunction(L, set_logWarnings);
            LuaDLL.lua_setfield(L, -2, "set_logWarnings");
            LuaDLL.lua_pushcfunction(L, get_fireEvents);
            LuaDLL.lua_setfield(L, -2, "get_fireEvents");
            LuaDLL.lua_pushcfunction(L, set_fireEvents);
            LuaDLL.lua_setfield(L, -2, "set_fireEvents");
            // From here the keys name Animator methods rather than properties; overload variants
            // keep their numeric suffixes as separate keys.
            LuaDLL.lua_pushcfunction(L, GetFloat);
            LuaDLL.lua_setfield(L, -2, "GetFloat");
            LuaDLL.lua_pushcfunction(L, GetFloat_2);
            LuaDLL.lua_setfield(L, -2, "GetFloat_2");
            LuaDLL.lua_pushcfunction(L, SetFloat);
            LuaDLL.lua_setfield(L, -2, "SetFloat");
            LuaDLL.lua_pushcfunction(L, SetFloat_2);
            LuaDLL.lua_setfield(L, -2, "SetFloat_2");
            LuaDLL.lua_pushcfunction(L, SetFloat_3);
            LuaDLL.lua_setfield(L, -2, "SetFloat_3");
            LuaDLL.lua_pushcfunction(L, SetFloat_4);
            LuaDLL.lua_setfield(L, -2, "SetFloat_4");
            LuaDLL.lua_pushcfunction(L, GetBool);
            LuaDLL.lua_setfield(L, -2, "GetBool");
            LuaDLL.lua_pushcfunction(L, GetBool_2);
            LuaDLL.lua_setfield(L, -2, "GetBool_2");
            LuaDLL.lua_pushcfunction(L, SetBool);
            LuaDLL.lua_setfield(L, -2, "SetBool");
            LuaDLL.lua_pushcfunction(L, SetBool_2);
            LuaDLL.lua_setfield(L, -2, "SetBool_2");
            LuaDLL.lua_pushcfunction(L, GetInteger);
            LuaDLL.lua_setfield(L, -2, "GetInteger");
            LuaDLL.lua_pushcfunction(L, GetInteger_2);
            LuaDLL.lua_setfield(L, -2, "GetInteger_2");
            LuaDLL.lua_pushcfunction(L, SetInteger);
            LuaDLL.lua_setfield(L, -2, "SetInteger");
            LuaDLL.lua_pushcfunction(L, SetInteger_2);
            LuaDLL.lua_setfield(L, -2, "SetInteger_2");
            LuaDLL.lua_pushcfunction(L, SetTrigger);
            LuaDLL.lua_setfield(L, -2, "SetTrigger");
            LuaDLL.lua_pushcfunction(L, SetTrigger_2);
            LuaDLL.lua_setfield(L, -2, "SetTrigger_2");
            LuaDLL.lua_pushcfunction(L, ResetTrigger);
            LuaDLL.lua_setfield(L, -2, "ResetTrigger");
            LuaDLL.lua_pushcfunction(L, ResetTrigger_2);
            LuaDLL.lua_setfield(L, -2, "ResetTrigger_2");
            LuaDLL.lua_pushcfunction(L, IsParameterControlledByCurve);
            LuaDLL.lua_setfield(L, -2, "IsParameterControlledByCurve");
            LuaDLL.lua_pushcfunction(L, IsParameterControlledByCurve_2);
            LuaDLL.lua_setfield(L, -2, "IsParameterControlledByCurve_2");
            LuaDLL.lua_pushcfunction(L, GetIKPosition);
            LuaDLL.lua_setfield(L, -2, "GetIKPosition");
            LuaDLL.lua_pushcfunction(L, SetIKPosition);
            LuaDLL.lua_setfield(L, -2, "SetIKPosition");
            LuaDLL.lua_pushcfunction(L, GetIKRotation);
            LuaDLL.lua_setfield(L, -2, "GetIKRotation");
            LuaDLL.lua_pushcfunction(L, SetIKRotation);
            LuaDLL.lua_setfield(L, -2, "SetIKRotation");
            LuaDLL.lua_pushcfunction(L, GetIKPositionWeight);
            LuaDLL.lua_setfield(L, -2, "GetIKPositionWeight");
            LuaDLL.lua_pushcfunction(L, SetIKPositionWeight);
            LuaDLL.lua_setfield(L, -2, "SetIKPositionWeight");
            LuaDLL.lua_pushcfunction(L, GetIKRotationWeight);
            LuaDLL.lua_setfield(L, -2, "GetIKRotationWeight");
            LuaDLL.lua_pushcfunction(L, SetIKRotationWeight);
            LuaDLL.lua_setfield(L, -2, "SetIKRotationWeight");
            LuaDLL.lua_pushcfunction(L, GetIKHintPosition);
            LuaDLL.lua_setfield(L, -2, "GetIKHintPosition");
            LuaDLL.lua_pushcfunction(L, SetIKHintPosition);
            LuaDLL.lua_setfield(L, -2, "SetIKHintPosition");
            LuaDLL.lua_pushcfunction(L, GetIKHintPositionWeight);
            LuaDLL.lua_setfield(L, -2, "GetIKHintPositionWeight");
            LuaDLL.lua_pushcfunction(L, SetIKHintPositionWeight);
            LuaDLL.lua_setfield(L, -2, "SetIKHintPositionWeight");
            LuaDLL.lua_pushcfunction(L, SetLookAtPosition);
            LuaDLL.lua_setfield(L, -2, "SetLookAtPosition");
            LuaDLL.lua_pushcfunction(L, SetLookAtWeight);
            LuaDLL.lua_setfield(L, -2, "SetLookAtWeight");
            LuaDLL.lua_pushcfunction(L, SetLookAtWeight_2);
            LuaDLL.lua_setfield(L, -2, "SetLookAtWeight_2");
            LuaDLL.lua_pushcfunction(L, SetLookAtWeight_3);
            LuaDLL.lua_setfield(L, -2, "SetLookAtWeight_3");
            LuaDLL.lua_pushcfunction(L, SetLookAtWeight_4);
            LuaDLL.lua_setfield(L, -2, "SetLookAtWeight_4");
            LuaDLL.lua_pushcfunction(L, SetLookAtWeight_5);
            LuaDLL.lua_setfield(L, -2, "SetLookAtWeight_5");
            LuaDLL.lua_pushcfunction(L, SetBoneLocalRotation);
            LuaDLL.lua_setfield(L, -2, "SetBoneLocalRotation");
            LuaDLL.lua_pushcfunction(L, GetLayerName);
            LuaDLL.lua_setfield(L, -2, "GetLayerName");
            LuaDLL.lua_pushcfunction(L, GetLayerIndex);
            LuaDLL.lua_setfield(L, -2, "GetLayerIndex");
            LuaDLL.lua_pushcfunction(L, GetLayerWeight);
            LuaDLL.lua_setfield(L, -2, "GetLayerWeight");
            LuaDLL.lua_pushcfunction(L, SetLayerWeight);
            LuaDLL.lua_setfield(L, -2, "SetLayerWeight");
            LuaDLL.lua_pushcfunction(L, GetCurrentAnimatorStateInfo);
            LuaDLL.lua_setfield(L, -2, "GetCurrentAnimatorStateInfo");
            LuaDLL.lua_pushcfunction(L, GetNextAnimatorStateInfo);
            LuaDLL.lua_setfield(L, -2, "GetNextAnimatorStateInfo");
            LuaDLL.lua_pushcfunction(L, GetAnimatorTransitionInfo);
            LuaDLL.lua_setfield(L, -2, "GetAnimatorTransitionInfo");
            LuaDLL.lua_pushcfunction(L, GetCurrentAnimatorClipInfoCount);
            LuaDLL.lua_setfield(L, -2, "GetCurrentAnimatorClipInfoCount");
            LuaDLL.lua_pushcfunction(L, GetCurrentAnimatorClipInfo);
            LuaDLL.lua_setfield(L, -2, "GetCurrentAnimatorClipInfo");
            LuaDLL.lua_pushcfunction(L, GetCurrentAnimatorClipInfo_2);
            LuaDLL.lua_setfield(L, -2, "GetCurrentAnimatorClipInfo_2");
            LuaDLL.lua_pushcfunction(L, GetNextAnimatorClipInfoCount);
            LuaDLL.lua_setfield(L, -2, "GetNextAnimatorClipInfoCount");
            LuaDLL.lua_pushcfunction(L, GetNextAnimatorClipInfo);
            LuaDLL.lua_setfield(L, -2, "GetNextAnimatorClipInfo");
            LuaDLL.lua_pushcfunction(L, GetNextAnimatorClipInfo_2);
            LuaDLL.lua_setfield(L, -2, "GetNextAnimatorClipInfo_2");
            LuaDLL.lua_pushcfunction(L, IsInTransition);
            LuaDLL.lua_setfield(L, -2, "IsInTransition");
            LuaDLL.lua_pushcfunction(L, GetParameter);
            LuaDLL.lua_setfield(L, -2, "GetParameter");
            LuaDLL.lua_pushcfunction(L, MatchTarget);
            LuaDLL.lua_setfield(L, -2, "MatchTarget");
            LuaDLL.lua_pushcfunction(L, MatchTarget_2);
            LuaDLL.lua_setfield(L, -2, "MatchTarget_2");
            LuaDLL.lua_pushcfunction(L, InterruptMatchTarget);
            LuaDLL.lua_setfield(L, -2, "InterruptMatchTarget");
            LuaDLL.lua_pushcfunction(L, InterruptMatchTarget_2);
            LuaDLL.lua_setfield(L, -2, "InterruptMatchTarget_2");
            LuaDLL.lua_pushcfunction(L, ForceStateNormalizedTime);
            LuaDLL.lua_setfield(L, -2, "ForceStateNormalizedTime");
            LuaDLL.lua_pushcfunction(L, CrossFadeInFixedTime);
            LuaDLL.lua_setfield(L, -2, "CrossFadeInFixedTime");
            LuaDLL.lua_pushcfunction(L, CrossFadeInFixedTime_2);
            LuaDLL.lua_setfield(L, -2, "CrossFadeInFixedTime_2");
            LuaDLL.lua_pushcfunction(L, CrossFadeInFixedTime_3);
            LuaDLL.lua_setfield(L, -2, "CrossFadeInFixedTime_3");
            LuaDLL.lua_pushcfunction(L, CrossFadeInFixedTime_4);
            LuaDLL.lua_setfield(L, -2, "CrossFadeInFixedTime_4");
            LuaDLL.lua_pushcfunction(L, CrossFadeInFixedTime_5);
            LuaDLL.lua_setfield(L, -2, "CrossFadeInFixedTime_5");
            LuaDLL.lua_pushcfunction(L, CrossFadeInFixedTime_6);
            LuaDLL.lua_setfield(L, -2, "CrossFadeInFixedTime_6");
            LuaDLL.lua_pushcfunction(L, CrossFade);
            LuaDLL.lua_setfield(L, -2, "CrossFade");
            LuaDLL.lua_pushcfunction(L, CrossFade_2);
            LuaDLL.lua_setfield(L, -2, "CrossFade_2");
            LuaDLL.lua_pushcfunction(L, CrossFade_3);
            LuaDLL.lua_setfield(L, -2, "CrossFade_3");
            LuaDLL.lua_pushcfunction(L, CrossFade_4);
            LuaDLL.lua_setfield(L, -2, "CrossFade_4");
            LuaDLL.lua_pushcfunction(L, CrossFade_5);
            LuaDLL.lua_setfield(L, -2, "CrossFade_5");
            LuaDLL.lua_pushcfunction(L, CrossFade_6);
            LuaDLL.lua_setfield(L, -2, "CrossFade_6");
            LuaDLL.lua_pushcfunction(L, PlayInFixedTime);
            LuaDLL.lua_setfield(L, -2, "PlayInFixedTime");
            LuaDLL.lua_pushcfunction(L, PlayInFixedTime_2);
            LuaDLL.lua_setfield(L, -2, "PlayInFixedTime_2");
            LuaDLL.lua_pushcfunction(L, PlayInFixedTime_3);
            LuaDLL.lua_setfield(L, -2, "PlayInFixedTime_3");
            LuaDLL.lua_pushcfunction(L, PlayInFixedTime_4);
            LuaDLL.lua_setfield(L, -2, "PlayInFixedTime_4");
            LuaDLL.lua_pushcfunction(L, PlayInFixedTime_5);
            LuaDLL.lua_setfield(L, -2, "PlayInFixedTime_5");
            LuaDLL.lua_pushcfunction(L, PlayInFixedTime_6);
            LuaDLL.lua_setfield(L, -2, "PlayInFixedTime_6");
            LuaDLL.lua_pushcfunction(L, Play);
            LuaDLL.lua_setfield(L, -2, "Play");
            LuaDLL.lua_pushcfunction(L, Play_2);
            LuaDLL.lua_setfield(L, -2, "Play_2");
            LuaDLL.lua_pushcfunction(L, Play_3);
            LuaDLL.lua_setfield(L, -2, "Play_3");
            LuaDLL.lua_pushcfunction(L, Play_4);
            LuaDLL.lua_setfield(L, -2, "Play_4");
            LuaDLL.lua_pushcfunction(L, Play_5);
            LuaDLL.lua_setfield(L, -2, "Play_5");
            LuaDLL.lua_pushcfunction(L, Play_6);
            LuaDLL.lua_setfield(L, -2, "Play_6");
            LuaDLL.lua_pushcfunction(L, SetTarget);
            LuaDLL.lua_setfield(L, -2, "SetTarget");
            LuaDLL.lua_pushcfunction(L, GetBoneTransform);
            LuaDLL.lua_setfield(L, -2, "GetBoneTransform");
            LuaDLL.lua_pushcfunction(L, StartPlayback);
            LuaDLL.lua_setfield(L, -2, "StartPlayback");
            LuaDLL.lua_pushcfunction(L, StopPlayback);
            LuaDLL.lua_setfield(L, -2, "StopPlayback");
            LuaDLL.lua_pushcfunction(L, StartRecording);
            LuaDLL.lua_setfield(L, -2, "StartRecording");
            LuaDLL.lua_pushcfunction(L, StopRecording);
            LuaDLL.lua_setfield(L, -2, "StopRecording");
            LuaDLL.lua_pushcfunction(L, HasState);
            LuaDLL.lua_setfield(L, -2, "HasState");
            LuaDLL.lua_pushcfunction(L, StringToHash);
            LuaDLL.lua_setfield(L, -2, "StringToHash");
            LuaDLL.lua_pushcfunction(L, Update);
            LuaDLL.lua_setfield(L, -2, "Update");
            LuaDLL.lua_pushcfunction(L, Rebind);
            LuaDLL.lua_setfield(L, -2, "Rebind");
            LuaDLL.lua_pushcfunction(L, ApplyBuiltinRootMotion);
            LuaDLL.lua_setfield(L, -2, "ApplyBuiltinRootMotion");
            LuaDLL.lua_pushcfunction(L, GetVector);
            LuaDLL.lua_setfield(L, -2, "GetVector");
            LuaDLL.lua_pushcfunction(L, GetVector_2);
            LuaDLL.lua_setfield(L, -2, "GetVector_2");
            LuaDLL.lua_pushcfunction(L, SetVector);
            LuaDLL.lua_setfield(L, -2, "SetVector");
            LuaDLL.lua_pushcfunction(L, SetVector_2);
            LuaDLL.lua_setfield(L, -2, "SetVector_2");
            LuaDLL.lua_pushcfunction(L, GetQuaternion);
            LuaDLL.lua_setfield(L, -2, "GetQuaternion");
            LuaDLL.lua_pushcfunction(L, GetQuaternion_2);
            LuaDLL.lua_setfield(L, -2, "GetQuaternion_2");
            LuaDLL.lua_pushcfunction(L, SetQuaternion);
            LuaDLL.lua_setfield(L, -2, "SetQuaternion");
            LuaDLL.lua_pushcfunction(L, SetQuaternion_2);
            LuaDLL.lua_setfield(L, -2, "SetQuaternion_2");
            // get_isnil is stored under the same get_ prefix as the property getters, so Lua reads
            // it like a property.
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is mapped to LuaStatic.dummyFunction, so calling it from Lua runs that shared
            // helper rather than any Animator member.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            // RegisterClassTable is called while the table is still on top; the following pop
            // removes it, returning the stack to the depth it had before Register.
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Animator));
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Connects the class table, a type table and the userdata metatable, then publishes the
        /// type table to Lua; the stack comments below trace the values as C for the class table, M
        /// for the named table and T for the third table.
        /// </summary>
        public static void SetMtLink(IntPtr L)
        {
            // Pushes C, the table Register stored for this type.
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Animator));
            // When GetClassMetatable returns true, lua_setmetatable(-2) makes the value it pushed
            // the metatable of C and pops it, leaving C on top.
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Animator)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            // M is a new table carrying the type's short name and the collection hook.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Animator");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            // GameObjectGC is stored under __gc, the key Lua consults for a collection metamethod
            // on a value whose metatable is M.
            LuaDLL.lua_setfield(L, -2, "__gc");
            // T is pushed above M, giving [C, M, T].
            LuaDLL.lua_newtable(L);
            // The function createcstable is fetched from the globals, giving [C, M, T, f].
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue(-4) copies the value four places down as the stack grows: the first
            // copies C, the second then finds M at -4 and the third finds T, so the call receives
            // the arguments C, M and T in that order.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // With three arguments and zero results, a successful call removes the function and
            // its arguments, leaving [C, M, T].
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // T becomes the metatable of M and is popped, leaving [C, M].
            LuaDLL.lua_setmetatable(L, -2);
            // package and then package.loaded are pushed, giving [C, M, package, loaded].
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // pushvalue(-3) copies M, so require("UnityEngine.Animator") yields M; setfield pops
            // the copy and leaves [C, M, package, loaded].
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Animator");  // for package loaded:require
            // The Animator global is created only when the mapper reports "Animator" as a valid
            // short name; otherwise M is reachable only through package.loaded.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Animator")) 
            {
                // With the stack at [C, M, package, loaded], -3 is M again; lua_setglobal pops the
                // copy, leaving the stack unchanged.
                LuaDLL.lua_pushvalue(L, -3);  // for global
                LuaDLL.lua_setglobal(L, "Animator");
            }
            
            // A further copy of M goes on top for RegisterUserdataMetatable, giving [C, M,
            // package, loaded, M].
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Animator));
            // Pops the five values pushed in this method (C, M, package, loaded and the last copy
            // of M), which returns the stack to its starting depth only if
            // RegisterUserdataMetatable leaves the depth as it found it.
            LuaDLL.lua_pop(L, 5);
        }  

        /// <summary>
        /// Refers to the dictionary held in LuaStatic.objs when this class is initialized, keyed by
        /// userdata address as a long; get_isnil reads it to decide whether a handle still maps to
        /// an object.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
    }
}
