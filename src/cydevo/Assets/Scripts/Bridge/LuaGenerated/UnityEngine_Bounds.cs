/*
 * Exposes UnityEngine.Bounds to Lua scripts as a set of C callbacks plus the tables that let Lua
 * find and call them. Each callback takes the Bounds boxed in stack slot 1, reads any further
 * arguments from later slots, calls the matching Bounds member, pushes any result and returns how
 * many values it pushed. Bounds is a struct, so every wrapper works on an unboxed copy and calls
 * Funcs.ModifyValue to write that copy back to slot 1. Initialize runs one of three setup phases.
 * Register builds and stores the function table, and SetMtLink reads back the class table stored
 * under the same type to link metatables and publish the module.
 */
namespace LuaGenerated.LuaUnityEngine {
    using System;
    using LuaInterface;
    using System.Collections.Generic;

    /// <summary>
    /// Only static members: Lua calls the callbacks through the function pointers that Register
    /// stores, and no instance of this class is created here.
    /// </summary>
    public class LuaBounds {
        #region lua functions
        /// <summary>
        /// Getter pattern: one Vector3 is pushed, so the return value 1 tells Lua that one result
        /// is on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_center(IntPtr L) {
            // The cast unboxes the object from slot 1, so anything other than a boxed Bounds there
            // throws instead of returning a value.
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);
            LuaStatic.WriteVector3ToLua(L, obj.center);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_center(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            // Setter pattern: slot 1 holds the Bounds and slot 2 holds the new vector, and nothing
            // is pushed, hence the return of 0.
            UnityEngine.Vector3 v;
            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            obj.center = v;
            // Without this write-back the change would apply only to the local copy, and the
            // Lua-side value would keep its old center.
            Funcs.ModifyValue(L, 1, obj);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_size(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);
            LuaStatic.WriteVector3ToLua(L, obj.size);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_size(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            // In Unity, size is twice extents, so setting size (2,4,6) leaves the center as it was
            // and makes extents (1,2,3).
            UnityEngine.Vector3 v;
            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            obj.size = v;
            Funcs.ModifyValue(L, 1, obj);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_extents(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);
            LuaStatic.WriteVector3ToLua(L, obj.extents);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_extents(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            // Setting extents keeps the center fixed, so size and min/max all move with it.
            UnityEngine.Vector3 v;
            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            obj.extents = v;
            Funcs.ModifyValue(L, 1, obj);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_min(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);
            LuaStatic.WriteVector3ToLua(L, obj.min);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_min(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            // Setting min keeps max. For example, center (0,0,0) and extents (1,1,1) with a new
            // min of (-3,-1,-1) give center (-1,0,0) and extents (2,1,1).
            UnityEngine.Vector3 v;
            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            obj.min = v;
            Funcs.ModifyValue(L, 1, obj);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_max(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);
            LuaStatic.WriteVector3ToLua(L, obj.max);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_max(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            // Setting max keeps min, so the center shifts toward the new max by half the change.
            UnityEngine.Vector3 v;
            v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            obj.max = v;
            Funcs.ModifyValue(L, 1, obj);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Contains(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            UnityEngine.Vector3 point;
            point = default(UnityEngine.Vector3);
            UnityEngine.Vector3 var_point;
            var_point = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            point = var_point;

            // Contains only reads the Bounds, so the copy written back below equals the one that
            // was read.
            bool ret = obj.Contains(point);
            LuaDLL.lua_pushboolean(L, ret);
            Funcs.ModifyValue(L, 1, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SqrDistance(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            UnityEngine.Vector3 point;
            point = default(UnityEngine.Vector3);
            UnityEngine.Vector3 var_point;
            var_point = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            point = var_point;

            // This yields 0 for a point inside the box. For example, center (0,0,0), extents
            // (1,1,1) and point (3,0,0) have closest point (1,0,0), which gives 4.
            float ret = obj.SqrDistance(point);
            LuaDLL.lua_pushnumber(L, ret);
            Funcs.ModifyValue(L, 1, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int IntersectRay(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            UnityEngine.Ray ray;
            ray = default(UnityEngine.Ray);
            // A nil second argument falls back to a default Ray, whose origin and direction are
            // both zero vectors.
            if (!LuaDLL.lua_isnil(L, 2))
                ray = (UnityEngine.Ray)Funcs.GetObj(L, 2);
            else ray = default(UnityEngine.Ray);

            bool ret = obj.IntersectRay(ray);
            LuaDLL.lua_pushboolean(L, ret);
            Funcs.ModifyValue(L, 1, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ClosestPoint(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            UnityEngine.Vector3 point;
            point = default(UnityEngine.Vector3);
            UnityEngine.Vector3 var_point;
            var_point = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            point = var_point;

            // With the same box as above, the point (3,0,0) yields (1,0,0), and a point inside the
            // box is returned unchanged.
            UnityEngine.Vector3 ret = obj.ClosestPoint(point);
            LuaStatic.WriteVector3ToLua(L, ret);
            Funcs.ModifyValue(L, 1, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetHashCode(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            int ret = obj.GetHashCode();
            // The int hash is pushed as a Lua integer.
            LuaDLL.lua_pushinteger(L, ret);
            Funcs.ModifyValue(L, 1, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Equals(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            object other = null;
            // A nil argument becomes a C# null, and Bounds.Equals returns false for null or for
            // any object that is not a Bounds.
            if (!LuaDLL.lua_isnil(L, 2))
                other = Funcs.GetObj(L, 2);
            else other = null;

            bool ret = obj.Equals(other);
            LuaDLL.lua_pushboolean(L, ret);
            Funcs.ModifyValue(L, 1, obj);
            return 1;
        }

        /// <summary>
        /// This is the __eq metamethod installed by SetMtLink, so Lua's == on two Bounds values
        /// lands here. Nothing is written back because neither operand changes.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int __eq(IntPtr L) {
            UnityEngine.Bounds lhs;
            lhs = default(UnityEngine.Bounds);
            // A nil operand becomes a default Bounds (zero center and extents), so nil compared
            // with a zero-sized box at the origin yields true.
            if (!LuaDLL.lua_isnil(L, 1))
                lhs = (UnityEngine.Bounds)Funcs.GetObj(L, 1);
            else lhs = default(UnityEngine.Bounds);

            UnityEngine.Bounds rhs;
            rhs = default(UnityEngine.Bounds);
            if (!LuaDLL.lua_isnil(L, 2))
                rhs = (UnityEngine.Bounds)Funcs.GetObj(L, 2);
            else rhs = default(UnityEngine.Bounds);

            bool ret = (lhs == rhs);
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }

        /// <summary>
        /// Lua has no inequality metamethod, and ~= negates __eq, so this callback is reached only
        /// by calling it by name from the function table.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int op_Inequality(IntPtr L) {
            UnityEngine.Bounds lhs;
            lhs = default(UnityEngine.Bounds);
            if (!LuaDLL.lua_isnil(L, 1))
                lhs = (UnityEngine.Bounds)Funcs.GetObj(L, 1);
            else lhs = default(UnityEngine.Bounds);

            UnityEngine.Bounds rhs;
            rhs = default(UnityEngine.Bounds);
            if (!LuaDLL.lua_isnil(L, 2))
                rhs = (UnityEngine.Bounds)Funcs.GetObj(L, 2);
            else rhs = default(UnityEngine.Bounds);

            bool ret = (lhs != rhs);
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }

        /// <summary>
        /// Slot 2 is min and slot 3 is max. For example, min (0,0,0) and max (4,2,2) set extents to
        /// (2,1,1) and center to (2,1,1).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetMinMax(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            UnityEngine.Vector3 min;
            min = default(UnityEngine.Vector3);
            UnityEngine.Vector3 var_min;
            var_min = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            min = var_min;

            UnityEngine.Vector3 max;
            max = default(UnityEngine.Vector3);
            UnityEngine.Vector3 var_max;
            var_max = LuaInterface.LuaStatic.ReadVector3FromLua(L, 3);
            max = var_max;

            // The result is stored only after both vectors have been read, and then the updated
            // copy replaces the value in slot 1.
            obj.SetMinMax(min, max);
            Funcs.ModifyValue(L, 1, obj);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Encapsulate(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            UnityEngine.Vector3 point;
            point = default(UnityEngine.Vector3);
            UnityEngine.Vector3 var_point;
            var_point = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            point = var_point;

            // This grows the box just enough to include the point, and a point already inside
            // leaves it unchanged.
            obj.Encapsulate(point);
            Funcs.ModifyValue(L, 1, obj);
            return 0;
        }

        /// <summary>
        /// This is the Bounds overload of Encapsulate, registered under a separate name because Lua
        /// fields cannot be overloaded.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Encapsulate_2(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            UnityEngine.Bounds bounds;
            bounds = default(UnityEngine.Bounds);
            // A nil argument yields a default Bounds at the origin, so the box then grows to
            // include the origin.
            if (!LuaDLL.lua_isnil(L, 2))
                bounds = (UnityEngine.Bounds)Funcs.GetObj(L, 2);
            else bounds = default(UnityEngine.Bounds);

            obj.Encapsulate(bounds);
            Funcs.ModifyValue(L, 1, obj);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Expand(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            float amount;
            amount = 0.0f;
            // lua_tonumber gives 0 for a value it cannot convert, which leaves the box unchanged.
            amount = (float)LuaDLL.lua_tonumber(L, 2);

            // The amount is added to size, so half goes to each side. For example, extents 1 with
            // Expand(2) become extents 2 and size 4.
            obj.Expand(amount);
            Funcs.ModifyValue(L, 1, obj);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Expand_2(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            UnityEngine.Vector3 amount;
            amount = default(UnityEngine.Vector3);
            UnityEngine.Vector3 var_amount;
            var_amount = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            amount = var_amount;

            // This is the per-axis overload: each component of the vector is added to the matching
            // size component.
            obj.Expand(amount);
            Funcs.ModifyValue(L, 1, obj);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Intersects(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            UnityEngine.Bounds bounds;
            bounds = default(UnityEngine.Bounds);
            // A nil argument is compared as a default, zero-sized box at the origin.
            if (!LuaDLL.lua_isnil(L, 2))
                bounds = (UnityEngine.Bounds)Funcs.GetObj(L, 2);
            else bounds = default(UnityEngine.Bounds);

            bool ret = obj.Intersects(bounds);
            LuaDLL.lua_pushboolean(L, ret);
            Funcs.ModifyValue(L, 1, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ToString(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            string ret = obj.ToString();
            LuaDLL.lua_pushstring(L, ret);
            Funcs.ModifyValue(L, 1, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ToString_2(IntPtr L) {
            UnityEngine.Bounds obj = (UnityEngine.Bounds)Funcs.GetObj(L, 1);

            string format = null;
            // The string read from slot 2 is passed through as the number format for the vectors
            // in the result.
            format = LuaDLL.lua_tostring(L, 2);

            string ret = obj.ToString(format);
            LuaDLL.lua_pushstring(L, ret);
            Funcs.ModifyValue(L, 1, obj);
            return 1;
        }

        #endregion

        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            // Any other initializeType value falls through the switch and does nothing.
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;

                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;

                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Bounds));
                    break;
            }
        }

        public static void Register(IntPtr L) {
            // The new table stays at the top of the stack. Each push/setfield pair below stores
            // one callback in it by name, using index -2 because the function sits above it.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_center);
            LuaDLL.lua_setfield(L, -2, "get_center");
            LuaDLL.lua_pushcfunction(L, set_center);
            LuaDLL.lua_setfield(L, -2, "set_center");
            LuaDLL.lua_pushcfunction(L, get_size);
            LuaDLL.lua_setfield(L, -2, "get_size");
            LuaDLL.lua_pushcfunction(L, set_size);
            LuaDLL.lua_setfield(L, -2, "set_size");
            LuaDLL.lua_pushcfunction(L, get_extents);
            LuaDLL.lua_setfield(L, -2, "get_extents");
            LuaDLL.lua_pushcfunction(L, set_extents);
            LuaDLL.lua_setfield(L, -2, "set_extents");
            LuaDLL.lua_pushcfunction(L, get_min);
            LuaDLL.lua_setfield(L, -2, "get_min");
            LuaDLL.lua_pushcfunction(L, set_min);
            LuaDLL.lua_setfield(L, -2, "set_min");
            LuaDLL.lua_pushcfunction(L, get_max);
            LuaDLL.lua_setfield(L, -2, "get_max");
            LuaDLL.lua_pushcfunction(L, set_max);
            LuaDLL.lua_setfield(L, -2, "set_max");
            LuaDLL.lua_pushcfunction(L, Contains);
            LuaDLL.lua_setfield(L, -2, "Contains");
            LuaDLL.lua_pushcfunction(L, SqrDistance);
            LuaDLL.lua_setfield(L, -2, "SqrDistance");
            LuaDLL.lua_pushcfunction(L, IntersectRay);
            LuaDLL.lua_setfield(L, -2, "IntersectRay");
            LuaDLL.lua_pushcfunction(L, ClosestPoint);
            LuaDLL.lua_setfield(L, -2, "ClosestPoint");
            LuaDLL.lua_pushcfunction(L, GetHashCode);
            LuaDLL.lua_setfield(L, -2, "GetHashCode");
            LuaDLL.lua_pushcfunction(L, Equals);
            LuaDLL.lua_setfield(L, -2, "Equals");
            LuaDLL.lua_pushcfunction(L, op_Inequality);
            LuaDLL.lua_setfield(L, -2, "op_Inequality");
            LuaDLL.lua_pushcfunction(L, SetMinMax);
            LuaDLL.lua_setfield(L, -2, "SetMinMax");
            LuaDLL.lua_pushcfunction(L, Encapsulate);
            LuaDLL.lua_setfield(L, -2, "Encapsulate");
            LuaDLL.lua_pushcfunction(L, Encapsulate_2);
            LuaDLL.lua_setfield(L, -2, "Encapsulate_2");
            LuaDLL.lua_pushcfunction(L, Expand);
            LuaDLL.lua_setfield(L, -2, "Expand");
            LuaDLL.lua_pushcfunction(L, Expand_2);
            LuaDLL.lua_setfield(L, -2, "Expand_2");
            LuaDLL.lua_pushcfunction(L, Intersects);
            LuaDLL.lua_setfield(L, -2, "Intersects");
            LuaDLL.lua_pushcfunction(L, ToString);
            LuaDLL.lua_setfield(L, -2, "ToString");
            LuaDLL.lua_pushcfunction(L, ToString_2);
            LuaDLL.lua_setfield(L, -2, "ToString_2");
            // "unbind" maps to a shared placeholder callback rather than to a Bounds member.
            LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // The filled table is handed to RegisterClassTable under the Bounds type, and the pop
            // then removes the table copy this method pushed.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Bounds));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L) {
            // The class table T is now on the stack. When GetClassMetatable reports a metatable,
            // that metatable is attached to T.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.Bounds));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Bounds)))
                LuaDLL.lua_setmetatable(L, -2);
            // This new table M becomes the metatable for Bounds values, holding the type name, the
            // __eq callback and the __gc handler.
            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushstring(L, "Bounds");
            LuaDLL.lua_setfield(L, -2, "name");

            LuaDLL.lua_pushcfunction(L, __eq);
            LuaDLL.lua_setfield(L, -2, "__eq");

            LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            LuaDLL.lua_newtable(L);
            // The stack is now T, M, an empty table N and the global createcstable. Each
            // pushvalue(-4) below copies T, then M, then N, so the function receives them in that
            // order.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // The pcall consumes the function and its three arguments and returns no results,
            // which leaves T, M, N.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // N becomes M's metatable and is popped, which leaves T, M.
            LuaDLL.lua_setmetatable(L, -2);

            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // After this the stack is T, M, package, loaded, and M is stored as
            // package.loaded["UnityEngine.Bounds"], so a require of that name yields M.
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Bounds");
            // The short global Bounds is set to M only when the type mapper accepts that short
            // name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Bounds")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Bounds");
            }
            // Another copy of M is pushed for RegisterUserdataMetatable, giving the five values
            // that the pop below removes: T, M, package, loaded and that copy.
            LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Bounds));
            LuaDLL.lua_pop(L, 5);
        }

        /// <summary>
        /// This field refers to the same dictionary instance as LuaStatic.objs, so entries added
        /// through either name are visible through both.
        /// </summary>
        public readonly static Dictionary<long, Object> objs = LuaStatic.objs;
    }
}
