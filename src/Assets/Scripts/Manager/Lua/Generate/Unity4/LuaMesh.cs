/*
 * Exposes UnityEngine.Mesh to Lua as C functions that read arguments from the Lua stack, call the
 * matching Mesh member and push any results back. Each wrapper except the constructor Mesh and
 * get_isnil resolves stack slot 1 to a Mesh with Funcs.GetObj and raises a Lua error with a
 * traceback when that fails. Array and list arguments are read from 1-based Lua tables up to their
 * length, and array results come back as new 1-based tables. Initialize runs setup in phases:
 * Register builds the table of functions, SetMtLink attaches metatables and publishes that table
 * under package.loaded and possibly a global, and the third phase records the type with
 * LuaStringToTypeMapper. get_isnil maps a userdata address back to its object through the objs
 * dictionary, which is shared with LuaStatic. Each lua_CFunction returns the number of values it
 * left on the stack as its results.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;


namespace LuaGenerated.LuaUnityEngine
{
    /// <summary>
    /// Holds only static members. Lua reaches each wrapper by the name Register gives it, so a
    /// wrapper is callable only once Register adds it.
    /// </summary>
    public class LuaMesh
    {
        /// <summary>
        /// Getter pattern used by every get_ wrapper except get_isnil: slot 1 must hold a Mesh, one
        /// value is pushed, and 1 is returned so Lua receives exactly that value. Here isReadable
        /// becomes a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isReadable(IntPtr L)
        {
            // Funcs.GetObj maps slot 1 to the C# object, and the 'as' cast turns any non-Mesh
            // result into null, so a missing object and an object of the wrong type both take the
            // error branch below.
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                // The traceback carries the text "nullobj call" and lua_error then raises it in
                // Lua. The return after it gives this branch a count on the C# side, so the Mesh
                // members below are never reached with a null self.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            LuaDLL.lua_pushboolean(L, self.isReadable);
			return 1;
        }

        /// <summary>
        /// Pushes the number of blend shapes as a Lua integer. Blend shape indices taken by the
        /// other wrappers run from 0 to this count minus one and are passed to Unity unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_blendShapeCount(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            LuaDLL.lua_pushinteger(L, self.blendShapeCount);
			return 1;
        }

        /// <summary>
        /// Pushes vertexBufferCount as an integer. Indices passed to GetNativeVertexBufferPtr are
        /// passed through unchanged, so Lua uses Unity's 0-based buffer numbers.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_vertexBufferCount(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            LuaDLL.lua_pushinteger(L, self.vertexBufferCount);
			return 1;
        }

        /// <summary>
        /// Bounds is a struct, so AddGameObject2Lua receives it boxed rather than as separate
        /// numbers. set_bounds turns such a value back with Funcs.GetObj and an unboxing cast, so a
        /// value read here can be assigned back unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_bounds(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            LuaStatic.AddGameObject2Lua(L, self.bounds);
			return 1;
        }

        /// <summary>
        /// Setter pattern used by every set_ wrapper: slot 1 is the Mesh, slot 2 the new value, and
        /// 0 is returned because nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_bounds(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            // A nil slot 2 resets bounds to a default Bounds, with zero center and zero extents,
            // instead of raising an error. Any other value must unbox to UnityEngine.Bounds, or
            // the cast throws InvalidCastException.
            if (!LuaDLL.lua_isnil(L, 2)) { self.bounds = (UnityEngine.Bounds)Funcs.GetObj(L, 2); } else { self.bounds =  new UnityEngine.Bounds(); }
            return 0;
        }

        /// <summary>
        /// Pushes the vertex count as an integer. It gives the length Unity expects for per-vertex
        /// arrays such as the ones set_normals or set_colors assign.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_vertexCount(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            LuaDLL.lua_pushinteger(L, self.vertexCount);
			return 1;
        }

        /// <summary>
        /// Pushes the current number of submeshes. Submesh numbers taken by SetTriangles,
        /// GetIndices and the other wrappers are Unity's 0-based values and are not shifted.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_subMeshCount(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            LuaDLL.lua_pushinteger(L, self.subMeshCount);
			return 1;
        }

        /// <summary>
        /// Slot 2 is read with lua_tointeger, which yields 0 for a value that is not a number. A
        /// missing argument therefore sets subMeshCount to 0, and 3.0 becomes 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_subMeshCount(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            self.subMeshCount = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// Array getter pattern: a new Lua table is filled with the property's elements under keys
        /// 1..n in array order, and an empty array gives an empty table. Each BoneWeight struct is
        /// passed boxed to AddGameObject2Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_boneWeights(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            // idx starts at 0 and is incremented before each use, so the first key is 1 and the
            // last equals the array length.
            int idx = 0; LuaDLL.lua_newtable(L);
            // Stack per element: the value is pushed, then the key on top of it. lua_insert(-2)
            // moves the key under the value, and lua_settable(-3) stores table[key] = value and
            // pops both, leaving the table on top again. Three weights give keys 1, 2 and 3.
            foreach(var ele in self.boneWeights) {LuaStatic.AddGameObject2Lua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// Array setter pattern: n is the length of the table in slot 2. Entries t[1]..t[n] are
        /// converted one by one into a List, and ToArray hands the property an array of exactly n
        /// elements in a single assignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_boneWeights(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.BoneWeight[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.BoneWeight> argList0 = new System.Collections.Generic.List<UnityEngine.BoneWeight>();
            // lua_gettable(L, 2) pushes t[i+1], the value is converted at -1, and lua_pop removes
            // it, so the stack height is unchanged after each pass. A nil entry, such as a hole
            // inside the length, becomes a default BoneWeight. A non-nil entry must unbox to
            // BoneWeight. With n = 0 the mesh receives an empty array.
            int lenObj_186 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_186; i++){ UnityEngine.BoneWeight ele_186; ele_186 =  new UnityEngine.BoneWeight(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_186 = (UnityEngine.BoneWeight)Funcs.GetObj(L, -1); } else {ele_186 =  new UnityEngine.BoneWeight(); } LuaDLL.lua_pop(L,1); argList0.Add(ele_186);}; arg0 = argList0.ToArray();
            self.boneWeights = arg0;
            return 0;
        }

        /// <summary>
        /// Same table building as get_boneWeights, with each Matrix4x4 passed boxed to
        /// AddGameObject2Lua under keys 1..n.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_bindposes(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in self.bindposes) {LuaStatic.AddGameObject2Lua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// Reads Matrix4x4 entries the way set_boneWeights reads weights. A nil entry becomes the
        /// default struct, which is an all-zero matrix and not the identity.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_bindposes(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Matrix4x4[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.Matrix4x4> argList0 = new System.Collections.Generic.List<UnityEngine.Matrix4x4>();
            int lenObj_212 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_212; i++){ UnityEngine.Matrix4x4 ele_212; ele_212 =  new UnityEngine.Matrix4x4(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_212 = (UnityEngine.Matrix4x4)Funcs.GetObj(L, -1); } else {ele_212 =  new UnityEngine.Matrix4x4(); } LuaDLL.lua_pop(L,1); argList0.Add(ele_212);}; arg0 = argList0.ToArray();
            self.bindposes = arg0;
            return 0;
        }

        /// <summary>
        /// Vectors leave through LuaStatic.WriteVector3ToLua rather than as boxed objects, and
        /// set_vertices reads them back with ReadVector3FromLua. These two helpers must agree on
        /// the Lua form of a vector for a round trip to work.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_vertices(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            // Keys follow array order, so vertex index k in Unity is key k+1 in Lua. Triangle
            // indices, which stay 0-based, point at key index+1.
            foreach(var ele in self.vertices) {LuaStatic.WriteVector3ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// Unlike the struct setters, this has no nil check: every entry, nil or not, goes through
        /// ReadVector3FromLua, so that helper decides what a hole becomes.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_vertices(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector3[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.Vector3> argList0 = new System.Collections.Generic.List<UnityEngine.Vector3>();
            // Each element starts as a zero vector and is replaced by the helper's result. The pop
            // after conversion keeps the argument table at index 2 where lua_gettable expects it
            // on the next pass.
            int lenObj_236 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_236; i++){ UnityEngine.Vector3 ele_236; ele_236 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector3 ret_236; ret_236 = LuaStatic.ReadVector3FromLua(L, -1); ele_236 = ret_236;  LuaDLL.lua_pop(L,1); argList0.Add(ele_236);}; arg0 = argList0.ToArray();
            self.vertices = arg0;
            return 0;
        }

        /// <summary>
        /// Normals come out like get_vertices: one Vector3 per vertex, written by WriteVector3ToLua
        /// under keys 1..n.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_normals(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in self.normals) {LuaStatic.WriteVector3ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// Builds the normals array from slot 2 through ReadVector3FromLua, as set_vertices does.
        /// The table length becomes the array length as given; it is not checked here against
        /// vertexCount.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_normals(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector3[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.Vector3> argList0 = new System.Collections.Generic.List<UnityEngine.Vector3>();
            int lenObj_263 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_263; i++){ UnityEngine.Vector3 ele_263; ele_263 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector3 ret_263; ret_263 = LuaStatic.ReadVector3FromLua(L, -1); ele_263 = ret_263;  LuaDLL.lua_pop(L,1); argList0.Add(ele_263);}; arg0 = argList0.ToArray();
            self.normals = arg0;
            return 0;
        }

        /// <summary>
        /// Tangents are Vector4 values, so WriteVector4ToLua is used. The fourth component is
        /// carried through as stored.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_tangents(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in self.tangents) {LuaStatic.WriteVector4ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// Reads each tangent entry with ReadVector4FromLua. An empty table assigns an empty
        /// tangents array.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_tangents(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector4[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.Vector4> argList0 = new System.Collections.Generic.List<UnityEngine.Vector4>();
            int lenObj_290 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_290; i++){ UnityEngine.Vector4 ele_290; ele_290 = new UnityEngine.Vector4(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector4 ret_290; ret_290 = LuaStatic.ReadVector4FromLua(L, -1); ele_290 = ret_290;  LuaDLL.lua_pop(L,1); argList0.Add(ele_290);}; arg0 = argList0.ToArray();
            self.tangents = arg0;
            return 0;
        }

        /// <summary>
        /// First texture-coordinate set. Each Vector2 goes out through WriteVector2ToLua, with keys
        /// following the vertex order.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_uv(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in self.uv) {LuaStatic.WriteVector2ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// Builds the Vector2 array from slot 2. The (UnityEngine.Vector2) cast on the helper's
        /// result leaves the value as it is.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_uv(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.Vector2> argList0 = new System.Collections.Generic.List<UnityEngine.Vector2>();
            int lenObj_314 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_314; i++){ UnityEngine.Vector2 ele_314; ele_314 = new UnityEngine.Vector2(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector2 ret_314; ret_314 = (UnityEngine.Vector2)LuaStatic.ReadVector2FromLua(L, -1); ele_314 = ret_314;  LuaDLL.lua_pop(L,1); argList0.Add(ele_314);}; arg0 = argList0.ToArray();
            self.uv = arg0;
            return 0;
        }

        /// <summary>
        /// Second UV set, read and written exactly as get_uv and set_uv do for the first.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_uv2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in self.uv2) {LuaStatic.WriteVector2ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// Assigns the second UV set from a Lua table of Vector2 values, each converted by
        /// ReadVector2FromLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_uv2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.Vector2> argList0 = new System.Collections.Generic.List<UnityEngine.Vector2>();
            int lenObj_341 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_341; i++){ UnityEngine.Vector2 ele_341; ele_341 = new UnityEngine.Vector2(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector2 ret_341; ret_341 = (UnityEngine.Vector2)LuaStatic.ReadVector2FromLua(L, -1); ele_341 = ret_341;  LuaDLL.lua_pop(L,1); argList0.Add(ele_341);}; arg0 = argList0.ToArray();
            self.uv2 = arg0;
            return 0;
        }

        /// <summary>
        /// Third UV set, returned as a new table of Vector2 values.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_uv3(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in self.uv3) {LuaStatic.WriteVector2ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// Assigns the third UV set. Like the other setters, it replaces the whole array, and the
        /// length of the table decides its size.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_uv3(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.Vector2> argList0 = new System.Collections.Generic.List<UnityEngine.Vector2>();
            int lenObj_368 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_368; i++){ UnityEngine.Vector2 ele_368; ele_368 = new UnityEngine.Vector2(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector2 ret_368; ret_368 = (UnityEngine.Vector2)LuaStatic.ReadVector2FromLua(L, -1); ele_368 = ret_368;  LuaDLL.lua_pop(L,1); argList0.Add(ele_368);}; arg0 = argList0.ToArray();
            self.uv3 = arg0;
            return 0;
        }

        /// <summary>
        /// Fourth UV set, returned as a new table.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_uv4(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in self.uv4) {LuaStatic.WriteVector2ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// Assigns the fourth UV set from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_uv4(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.Vector2> argList0 = new System.Collections.Generic.List<UnityEngine.Vector2>();
            int lenObj_395 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_395; i++){ UnityEngine.Vector2 ele_395; ele_395 = new UnityEngine.Vector2(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector2 ret_395; ret_395 = (UnityEngine.Vector2)LuaStatic.ReadVector2FromLua(L, -1); ele_395 = ret_395;  LuaDLL.lua_pop(L,1); argList0.Add(ele_395);}; arg0 = argList0.ToArray();
            self.uv4 = arg0;
            return 0;
        }

        /// <summary>
        /// Colors, unlike vectors, are passed boxed to AddGameObject2Lua one by one, so Lua holds
        /// color objects that set_colors can turn back with Funcs.GetObj.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_colors(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in self.colors) {LuaStatic.AddGameObject2Lua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// A nil entry becomes default(Color), with r, g, b and a all 0, which is transparent
        /// black. A non-nil entry must unbox to UnityEngine.Color.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_colors(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Color[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.Color> argList0 = new System.Collections.Generic.List<UnityEngine.Color>();
            int lenObj_422 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_422; i++){ UnityEngine.Color ele_422; ele_422 =  new UnityEngine.Color(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_422 = (UnityEngine.Color)Funcs.GetObj(L, -1); } else {ele_422 =  new UnityEngine.Color(); } LuaDLL.lua_pop(L,1); argList0.Add(ele_422);}; arg0 = argList0.ToArray();
            self.colors = arg0;
            return 0;
        }

        /// <summary>
        /// Same as get_colors, but with Color32 byte colors boxed per element.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_colors32(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in self.colors32) {LuaStatic.AddGameObject2Lua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// A nil entry becomes a Color32 with all four bytes 0. A boxed Color from get_colors does
        /// not unbox here, because Color32 is a different struct.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_colors32(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Color32[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.Color32> argList0 = new System.Collections.Generic.List<UnityEngine.Color32>();
            int lenObj_449 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_449; i++){ UnityEngine.Color32 ele_449; ele_449 =  new UnityEngine.Color32(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_449 = (UnityEngine.Color32)Funcs.GetObj(L, -1); } else {ele_449 =  new UnityEngine.Color32(); } LuaDLL.lua_pop(L,1); argList0.Add(ele_449);}; arg0 = argList0.ToArray();
            self.colors32 = arg0;
            return 0;
        }

        /// <summary>
        /// Index values are pushed as integers exactly as Unity returns them, so they stay 0-based
        /// vertex indices while the table keys are 1-based. One triangle over vertices 0, 1, 2
        /// gives {[1]=0, [2]=1, [3]=2}.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_triangles(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in self.triangles) {LuaDLL.lua_pushinteger(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// Each entry is read with lua_tointeger, so a nil or non-numeric entry becomes index 0.
        /// Values are not shifted, so Lua must supply Unity's 0-based vertex indices, in groups of
        /// three.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_triangles(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32[] arg0 = null;
            System.Collections.Generic.List<System.Int32> argList0 = new System.Collections.Generic.List<System.Int32>();
            int lenObj_476= LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_476; i++){ System.Int32 ele_476 = 0; LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); ele_476 = (System.Int32)LuaDLL.lua_tointeger(L, -1);  LuaDLL.lua_pop(L,1); argList0.Add(ele_476);}; arg0 = argList0.ToArray();
            self.triangles = arg0;
            return 0;
        }

        /// <summary>
        /// Overloads get separate Lua names: Clear passes slot 2 as the boolean argument, and
        /// Clear_2 calls the parameterless overload. lua_toboolean treats nil and false as false
        /// and every other value, including 0, as true, so an omitted slot 2 passes false.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Clear(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Boolean arg0 = (System.Boolean)LuaDLL.lua_toboolean(L, 2);
            self.Clear(arg0);
            return 0;
        }

        /// <summary>
        /// Calls Mesh.Clear with no arguments. Any values Lua passes after the Mesh are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Clear_2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            self.Clear();
            return 0;
        }

        /// <summary>
        /// Slot 2 is the index table, converted as in set_triangles, and slot 3 is the submesh
        /// number. Variant _2 adds a boolean in slot 4, and _3 and _4 build a List&lt;int&gt; for
        /// the list-taking overloads instead of an array.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetTriangles(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32[] arg0 = null;
            System.Collections.Generic.List<System.Int32> argList0 = new System.Collections.Generic.List<System.Int32>();
            int lenObj_627= LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_627; i++){ System.Int32 ele_627 = 0; LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); ele_627 = (System.Int32)LuaDLL.lua_tointeger(L, -1);  LuaDLL.lua_pop(L,1); argList0.Add(ele_627);}; arg0 = argList0.ToArray();
            System.Int32 arg1 = (System.Int32)LuaDLL.lua_tointeger(L, 3);
            self.SetTriangles(arg0,arg1);
            return 0;
        }

        /// <summary>
        /// Same as SetTriangles plus a boolean in slot 4. An omitted slot 4 becomes false through
        /// lua_toboolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetTriangles_2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32[] arg0 = null;
            System.Collections.Generic.List<System.Int32> argList0 = new System.Collections.Generic.List<System.Int32>();
            int lenObj_665= LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_665; i++){ System.Int32 ele_665 = 0; LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); ele_665 = (System.Int32)LuaDLL.lua_tointeger(L, -1);  LuaDLL.lua_pop(L,1); argList0.Add(ele_665);}; arg0 = argList0.ToArray();
            System.Int32 arg1 = (System.Int32)LuaDLL.lua_tointeger(L, 3);
            System.Boolean arg2 = (System.Boolean)LuaDLL.lua_toboolean(L, 4);
            self.SetTriangles(arg0,arg1,arg2);
            return 0;
        }

        /// <summary>
        /// List&lt;int&gt; form of SetTriangles: same slots 2 and 3, but the list goes to Unity
        /// directly with no ToArray copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetTriangles_3(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<System.Int32> arg0 = null;
            {
                // The block fills the list in place with the same per-entry push, convert and pop
                // sequence. A hole becomes 0.
                arg0 = new System.Collections.Generic.List<System.Int32>(); int lenObj_703 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_703; i++){ System.Int32 ele_703 = 0; LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); ele_703 = (System.Int32)LuaDLL.lua_tointeger(L, -1);  LuaDLL.lua_pop(L,1); arg0.Add(ele_703);} 
            }
            System.Int32 arg1 = (System.Int32)LuaDLL.lua_tointeger(L, 3);
            self.SetTriangles(arg0,arg1);
            return 0;
        }

        /// <summary>
        /// List&lt;int&gt; form of SetTriangles_2, with the boolean in slot 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetTriangles_4(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<System.Int32> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<System.Int32>(); int lenObj_740 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_740; i++){ System.Int32 ele_740 = 0; LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); ele_740 = (System.Int32)LuaDLL.lua_tointeger(L, -1);  LuaDLL.lua_pop(L,1); arg0.Add(ele_740);} 
            }
            System.Int32 arg1 = (System.Int32)LuaDLL.lua_tointeger(L, 3);
            System.Boolean arg2 = (System.Boolean)LuaDLL.lua_toboolean(L, 4);
            self.SetTriangles(arg0,arg1,arg2);
            return 0;
        }

        /// <summary>
        /// Slot 3 is read as an integer and cast to MeshTopology, so Lua passes the enum's numeric
        /// value, for example one returned by GetTopology. The cast does not check the range. Slot
        /// 4 is the submesh number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetIndices(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32[] arg0 = null;
            System.Collections.Generic.List<System.Int32> argList0 = new System.Collections.Generic.List<System.Int32>();
            int lenObj_777= LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_777; i++){ System.Int32 ele_777 = 0; LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); ele_777 = (System.Int32)LuaDLL.lua_tointeger(L, -1);  LuaDLL.lua_pop(L,1); argList0.Add(ele_777);}; arg0 = argList0.ToArray();
            UnityEngine.MeshTopology arg1 = (UnityEngine.MeshTopology)LuaDLL.lua_tointeger(L, 3);
            System.Int32 arg2 = (System.Int32)LuaDLL.lua_tointeger(L, 4);
            self.SetIndices(arg0,arg1,arg2);
            return 0;
        }

        /// <summary>
        /// Same as SetIndices plus a boolean in slot 5, converted by lua_toboolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetIndices_2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32[] arg0 = null;
            System.Collections.Generic.List<System.Int32> argList0 = new System.Collections.Generic.List<System.Int32>();
            int lenObj_815= LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_815; i++){ System.Int32 ele_815 = 0; LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); ele_815 = (System.Int32)LuaDLL.lua_tointeger(L, -1);  LuaDLL.lua_pop(L,1); argList0.Add(ele_815);}; arg0 = argList0.ToArray();
            UnityEngine.MeshTopology arg1 = (UnityEngine.MeshTopology)LuaDLL.lua_tointeger(L, 3);
            System.Int32 arg2 = (System.Int32)LuaDLL.lua_tointeger(L, 4);
            System.Boolean arg3 = (System.Boolean)LuaDLL.lua_toboolean(L, 5);
            self.SetIndices(arg0,arg1,arg2,arg3);
            return 0;
        }

        /// <summary>
        /// Removes all blend shapes. blendShapeCount read afterwards through get_blendShapeCount
        /// reflects whatever Unity reports.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ClearBlendShapes(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            self.ClearBlendShapes();
            return 0;
        }

        /// <summary>
        /// The index in slot 2 is passed through unchanged, with no shift from Lua's 1-based habit,
        /// and the returned name is pushed as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBlendShapeName(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.String ret = self.GetBlendShapeName(arg0);
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }

        /// <summary>
        /// Slot 2 is a 0-based blend shape index, and the frame count is pushed as an integer.
        /// Frame indices for the next two wrappers run from 0 to that count minus one.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBlendShapeFrameCount(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Int32 ret = self.GetBlendShapeFrameCount(arg0);
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }

        /// <summary>
        /// Slot 2 is the shape index and slot 3 the frame index. The float weight is pushed as a
        /// Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBlendShapeFrameWeight(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Int32 arg1 = (System.Int32)LuaDLL.lua_tointeger(L, 3);
            System.Single ret = self.GetBlendShapeFrameWeight(arg0,arg1);
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }

        /// <summary>
        /// Output-parameter wrapper: slots 4, 5 and 6 are Lua tables that receive delta vertices,
        /// delta normals and delta tangents. The results are written back into those same tables
        /// instead of being returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBlendShapeFrameVertices(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Int32 arg1 = (System.Int32)LuaDLL.lua_tointeger(L, 3);
            UnityEngine.Vector3[] arg2 = null;
            System.Collections.Generic.List<UnityEngine.Vector3> argList2 = new System.Collections.Generic.List<UnityEngine.Vector3>();
            // Each array's length is the current length of its table, so the caller sizes the
            // output by pre-filling the table, and an empty table gives a zero-length array. The
            // existing entries are converted first and then overwritten.
            int lenObj_946 = LuaDLL.lua_objlen(L, 4); for(int i = 0; i < lenObj_946; i++){ UnityEngine.Vector3 ele_946; ele_946 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 4); UnityEngine.Vector3 ret_946; ret_946 = LuaStatic.ReadVector3FromLua(L, -1); ele_946 = ret_946;  LuaDLL.lua_pop(L,1); argList2.Add(ele_946);}; arg2 = argList2.ToArray();
            UnityEngine.Vector3[] arg3 = null;
            System.Collections.Generic.List<UnityEngine.Vector3> argList3 = new System.Collections.Generic.List<UnityEngine.Vector3>();
            int lenObj_958 = LuaDLL.lua_objlen(L, 5); for(int i = 0; i < lenObj_958; i++){ UnityEngine.Vector3 ele_958; ele_958 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 5); UnityEngine.Vector3 ret_958; ret_958 = LuaStatic.ReadVector3FromLua(L, -1); ele_958 = ret_958;  LuaDLL.lua_pop(L,1); argList3.Add(ele_958);}; arg3 = argList3.ToArray();
            UnityEngine.Vector3[] arg4 = null;
            System.Collections.Generic.List<UnityEngine.Vector3> argList4 = new System.Collections.Generic.List<UnityEngine.Vector3>();
            int lenObj_970 = LuaDLL.lua_objlen(L, 6); for(int i = 0; i < lenObj_970; i++){ UnityEngine.Vector3 ele_970; ele_970 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 6); UnityEngine.Vector3 ret_970; ret_970 = LuaStatic.ReadVector3FromLua(L, -1); ele_970 = ret_970;  LuaDLL.lua_pop(L,1); argList4.Add(ele_970);}; arg4 = argList4.ToArray();
            // Unity fills the three arrays in place. The loops below copy them back element by
            // element.
            self.GetBlendShapeFrameVertices(arg0,arg1,arg2,arg3,arg4);
            // Copy-back into the table in slot 4: key i+1 and the vector are pushed, and
            // lua_settable with absolute index 4 stores and pops them. Index 4 addresses the
            // argument table no matter what is on top of the stack. Slots 5 and 6 are handled the
            // same way below.
            for(int i = 0; i < arg2.Length; i++){ LuaDLL.lua_pushinteger(L, (i + 1)); LuaStatic.WriteVector3ToLua(L, arg2[i]); LuaDLL.lua_settable(L, 4);}
            for(int i = 0; i < arg3.Length; i++){ LuaDLL.lua_pushinteger(L, (i + 1)); LuaStatic.WriteVector3ToLua(L, arg3[i]); LuaDLL.lua_settable(L, 5);}
            for(int i = 0; i < arg4.Length; i++){ LuaDLL.lua_pushinteger(L, (i + 1)); LuaStatic.WriteVector3ToLua(L, arg4[i]); LuaDLL.lua_settable(L, 6);}
            // Results arrive only through the mutated tables, so Lua receives no return values.
            return 0;
        }

        /// <summary>
        /// Slot 2 is the shape name, slot 3 the frame weight, and slots 4 to 6 are tables of delta
        /// vertices, normals and tangents, each read through ReadVector3FromLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int AddBlendShapeFrame(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring(L, 2);
            System.Single arg1 = 0;
            // lua_tonumber returns a double, which is narrowed to float here. A non-numeric slot 3
            // yields 0.
            arg1 = (float)LuaDLL.lua_tonumber(L, 3);
            UnityEngine.Vector3[] arg2 = null;
            System.Collections.Generic.List<UnityEngine.Vector3> argList2 = new System.Collections.Generic.List<UnityEngine.Vector3>();
            int lenObj_995 = LuaDLL.lua_objlen(L, 4); for(int i = 0; i < lenObj_995; i++){ UnityEngine.Vector3 ele_995; ele_995 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 4); UnityEngine.Vector3 ret_995; ret_995 = LuaStatic.ReadVector3FromLua(L, -1); ele_995 = ret_995;  LuaDLL.lua_pop(L,1); argList2.Add(ele_995);}; arg2 = argList2.ToArray();
            UnityEngine.Vector3[] arg3 = null;
            System.Collections.Generic.List<UnityEngine.Vector3> argList3 = new System.Collections.Generic.List<UnityEngine.Vector3>();
            int lenObj_1007 = LuaDLL.lua_objlen(L, 5); for(int i = 0; i < lenObj_1007; i++){ UnityEngine.Vector3 ele_1007; ele_1007 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 5); UnityEngine.Vector3 ret_1007; ret_1007 = LuaStatic.ReadVector3FromLua(L, -1); ele_1007 = ret_1007;  LuaDLL.lua_pop(L,1); argList3.Add(ele_1007);}; arg3 = argList3.ToArray();
            UnityEngine.Vector3[] arg4 = null;
            System.Collections.Generic.List<UnityEngine.Vector3> argList4 = new System.Collections.Generic.List<UnityEngine.Vector3>();
            int lenObj_1019 = LuaDLL.lua_objlen(L, 6); for(int i = 0; i < lenObj_1019; i++){ UnityEngine.Vector3 ele_1019; ele_1019 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 6); UnityEngine.Vector3 ret_1019; ret_1019 = LuaStatic.ReadVector3FromLua(L, -1); ele_1019 = ret_1019;  LuaDLL.lua_pop(L,1); argList4.Add(ele_1019);}; arg4 = argList4.ToArray();
            self.AddBlendShapeFrame(arg0,arg1,arg2,arg3,arg4);
            return 0;
        }

        /// <summary>
        /// Slot 2 selects the vertex buffer. The IntPtr result is passed boxed to AddGameObject2Lua
        /// rather than pushed as a number, so Lua receives it as an opaque value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetNativeVertexBufferPtr(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.IntPtr ret = self.GetNativeVertexBufferPtr(arg0);
            LuaStatic.AddGameObject2Lua(L, ret);
            return 1;
        }

        /// <summary>
        /// Same as GetNativeVertexBufferPtr, but takes no index argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetNativeIndexBufferPtr(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.IntPtr ret = self.GetNativeIndexBufferPtr();
            LuaStatic.AddGameObject2Lua(L, ret);
            return 1;
        }

        /// <summary>
        /// Recomputes bounds from the current vertices. get_bounds called afterwards returns the
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RecalculateBounds(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            self.RecalculateBounds();
            return 0;
        }

        /// <summary>
        /// Recomputes normals in Unity. Nothing is pushed, so get_normals must be called to see
        /// them.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RecalculateNormals(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            self.RecalculateNormals();
            return 0;
        }

        /// <summary>
        /// Recomputes tangents. As with the other Recalculate wrappers, the Mesh in slot 1 is the
        /// only input.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int RecalculateTangents(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            self.RecalculateTangents();
            return 0;
        }

        /// <summary>
        /// Slot 2 is the submesh. The enum result is pushed as its integer value, which is the
        /// encoding SetIndices expects in slot 3, so the value can be passed straight back.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetTopology(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            UnityEngine.MeshTopology ret = self.GetTopology(arg0);
            LuaDLL.lua_pushinteger(L, (int)ret);
            return 1;
        }

        /// <summary>
        /// The UInt32 result is pushed through lua_pushnumber and widened to a double. Every uint
        /// value fits exactly, so no precision is lost.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetIndexStart(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.UInt32 ret = self.GetIndexStart(arg0);
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }

        /// <summary>
        /// Pushes the submesh's index count the same way GetIndexStart pushes its start, as an
        /// exactly representable number.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetIndexCount(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.UInt32 ret = self.GetIndexCount(arg0);
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }

        /// <summary>
        /// CombineInstance entries are read the way set_boneWeights reads weights, with nil entries
        /// becoming a default CombineInstance. Slots 3, 4 and 5 are booleans for the four-argument
        /// overload. _2 drops slot 5, _3 keeps only slot 3, and _4 passes just the array.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CombineMeshes(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.CombineInstance[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.CombineInstance> argList0 = new System.Collections.Generic.List<UnityEngine.CombineInstance>();
            int lenObj_1334 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1334; i++){ UnityEngine.CombineInstance ele_1334; ele_1334 =  new UnityEngine.CombineInstance(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_1334 = (UnityEngine.CombineInstance)Funcs.GetObj(L, -1); } else {ele_1334 =  new UnityEngine.CombineInstance(); } LuaDLL.lua_pop(L,1); argList0.Add(ele_1334);}; arg0 = argList0.ToArray();
            System.Boolean arg1 = (System.Boolean)LuaDLL.lua_toboolean(L, 3);
            System.Boolean arg2 = (System.Boolean)LuaDLL.lua_toboolean(L, 4);
            System.Boolean arg3 = (System.Boolean)LuaDLL.lua_toboolean(L, 5);
            self.CombineMeshes(arg0,arg1,arg2,arg3);
            return 0;
        }

        /// <summary>
        /// Three-argument CombineMeshes: the instance table plus the booleans in slots 3 and 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CombineMeshes_2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.CombineInstance[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.CombineInstance> argList0 = new System.Collections.Generic.List<UnityEngine.CombineInstance>();
            int lenObj_1362 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1362; i++){ UnityEngine.CombineInstance ele_1362; ele_1362 =  new UnityEngine.CombineInstance(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_1362 = (UnityEngine.CombineInstance)Funcs.GetObj(L, -1); } else {ele_1362 =  new UnityEngine.CombineInstance(); } LuaDLL.lua_pop(L,1); argList0.Add(ele_1362);}; arg0 = argList0.ToArray();
            System.Boolean arg1 = (System.Boolean)LuaDLL.lua_toboolean(L, 3);
            System.Boolean arg2 = (System.Boolean)LuaDLL.lua_toboolean(L, 4);
            self.CombineMeshes(arg0,arg1,arg2);
            return 0;
        }

        /// <summary>
        /// Two-argument CombineMeshes: the instance table plus the boolean in slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CombineMeshes_3(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.CombineInstance[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.CombineInstance> argList0 = new System.Collections.Generic.List<UnityEngine.CombineInstance>();
            int lenObj_1387 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1387; i++){ UnityEngine.CombineInstance ele_1387; ele_1387 =  new UnityEngine.CombineInstance(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_1387 = (UnityEngine.CombineInstance)Funcs.GetObj(L, -1); } else {ele_1387 =  new UnityEngine.CombineInstance(); } LuaDLL.lua_pop(L,1); argList0.Add(ele_1387);}; arg0 = argList0.ToArray();
            System.Boolean arg1 = (System.Boolean)LuaDLL.lua_toboolean(L, 3);
            self.CombineMeshes(arg0,arg1);
            return 0;
        }

        /// <summary>
        /// One-argument CombineMeshes: only the instance table in slot 2 is read.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int CombineMeshes_4(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.CombineInstance[] arg0 = null;
            System.Collections.Generic.List<UnityEngine.CombineInstance> argList0 = new System.Collections.Generic.List<UnityEngine.CombineInstance>();
            int lenObj_1410 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1410; i++){ UnityEngine.CombineInstance ele_1410; ele_1410 =  new UnityEngine.CombineInstance(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_1410 = (UnityEngine.CombineInstance)Funcs.GetObj(L, -1); } else {ele_1410 =  new UnityEngine.CombineInstance(); } LuaDLL.lua_pop(L,1); argList0.Add(ele_1410);}; arg0 = argList0.ToArray();
            self.CombineMeshes(arg0);
            return 0;
        }

        /// <summary>
        /// Calls MarkDynamic on the Mesh. It takes no Lua arguments beyond slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int MarkDynamic(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            self.MarkDynamic();
            return 0;
        }

        /// <summary>
        /// Slot 2 is passed as the boolean argument. An omitted value is false under lua_toboolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int UploadMeshData(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Boolean arg0 = (System.Boolean)LuaDLL.lua_toboolean(L, 2);
            self.UploadMeshData(arg0);
            return 0;
        }

        /// <summary>
        /// The name in slot 2 is looked up, and Unity's integer result is pushed as it is, so
        /// whatever value Unity uses for an unknown name reaches Lua unchanged.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBlendShapeIndex(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.String arg0 = null;
            arg0 = LuaDLL.lua_tostring(L, 2);
            System.Int32 ret = self.GetBlendShapeIndex(arg0);
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }

        /// <summary>
        /// List-output pattern: a List is built from the table in slot 2, Mesh.GetVertices fills
        /// it, and what the list holds afterwards is returned as a new 1-based table. The table in
        /// slot 2 is never written to, so callers must use the return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetVertices(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Vector3> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Vector3>(); int lenObj_1514 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1514; i++){ UnityEngine.Vector3 ele_1514; ele_1514 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector3 ret_1514; ret_1514 = LuaStatic.ReadVector3FromLua(L, -1); ele_1514 = ret_1514;  LuaDLL.lua_pop(L,1); arg0.Add(ele_1514);} 
            }
            // The same list object is passed in and then read back by the foreach below, so
            // Unity's changes to it are what the loop sees.
            self.GetVertices(arg0);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg0) {LuaStatic.WriteVector3ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// List-taking overload of set_vertices: the converted list goes to Mesh.SetVertices
        /// without an array copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetVertices(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Vector3> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Vector3>(); int lenObj_1548 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1548; i++){ UnityEngine.Vector3 ele_1548; ele_1548 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector3 ret_1548; ret_1548 = LuaStatic.ReadVector3FromLua(L, -1); ele_1548 = ret_1548;  LuaDLL.lua_pop(L,1); arg0.Add(ele_1548);} 
            }
            self.SetVertices(arg0);
            return 0;
        }

        /// <summary>
        /// Same list-output pattern as GetVertices, for normals. The result is a new table and slot
        /// 2 is left as it was.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetNormals(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Vector3> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Vector3>(); int lenObj_1636 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1636; i++){ UnityEngine.Vector3 ele_1636; ele_1636 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector3 ret_1636; ret_1636 = LuaStatic.ReadVector3FromLua(L, -1); ele_1636 = ret_1636;  LuaDLL.lua_pop(L,1); arg0.Add(ele_1636);} 
            }
            self.GetNormals(arg0);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg0) {LuaStatic.WriteVector3ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// Sets normals from the list built out of slot 2, with each entry converted by
        /// ReadVector3FromLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetNormals(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Vector3> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Vector3>(); int lenObj_1698 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1698; i++){ UnityEngine.Vector3 ele_1698; ele_1698 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector3 ret_1698; ret_1698 = LuaStatic.ReadVector3FromLua(L, -1); ele_1698 = ret_1698;  LuaDLL.lua_pop(L,1); arg0.Add(ele_1698);} 
            }
            self.SetNormals(arg0);
            return 0;
        }

        /// <summary>
        /// Same list-output pattern with Vector4 tangents, written out by WriteVector4ToLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetTangents(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Vector4> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Vector4>(); int lenObj_1730 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1730; i++){ UnityEngine.Vector4 ele_1730; ele_1730 = new UnityEngine.Vector4(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector4 ret_1730; ret_1730 = LuaStatic.ReadVector4FromLua(L, -1); ele_1730 = ret_1730;  LuaDLL.lua_pop(L,1); arg0.Add(ele_1730);} 
            }
            self.GetTangents(arg0);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg0) {LuaStatic.WriteVector4ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// Sets tangents from a List&lt;Vector4&gt; built from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetTangents(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Vector4> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Vector4>(); int lenObj_1762 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1762; i++){ UnityEngine.Vector4 ele_1762; ele_1762 = new UnityEngine.Vector4(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); UnityEngine.Vector4 ret_1762; ret_1762 = LuaStatic.ReadVector4FromLua(L, -1); ele_1762 = ret_1762;  LuaDLL.lua_pop(L,1); arg0.Add(ele_1762);} 
            }
            self.SetTangents(arg0);
            return 0;
        }

        /// <summary>
        /// Color list version of the list-output pattern. Nil entries in slot 2 become default
        /// colors before the call, and the result is returned as boxed Color values.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetColors(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Color> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Color>(); int lenObj_1794 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1794; i++){ UnityEngine.Color ele_1794; ele_1794 =  new UnityEngine.Color(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_1794 = (UnityEngine.Color)Funcs.GetObj(L, -1); } else {ele_1794 =  new UnityEngine.Color(); } LuaDLL.lua_pop(L,1); arg0.Add(ele_1794);} 
            }
            self.GetColors(arg0);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg0) {LuaStatic.AddGameObject2Lua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// Passes a List&lt;Color&gt; built from slot 2 to Mesh.SetColors. A nil entry becomes
        /// transparent black.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetColors(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Color> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Color>(); int lenObj_1826 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1826; i++){ UnityEngine.Color ele_1826; ele_1826 =  new UnityEngine.Color(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_1826 = (UnityEngine.Color)Funcs.GetObj(L, -1); } else {ele_1826 =  new UnityEngine.Color(); } LuaDLL.lua_pop(L,1); arg0.Add(ele_1826);} 
            }
            self.SetColors(arg0);
            return 0;
        }

        /// <summary>
        /// The Color32 list picks the Color32 overload of Mesh.GetColors. The element type of the
        /// list, not the values in Lua, decides which overload runs, so this needs its own Lua
        /// name.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetColors_2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Color32> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Color32>(); int lenObj_1858 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1858; i++){ UnityEngine.Color32 ele_1858; ele_1858 =  new UnityEngine.Color32(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_1858 = (UnityEngine.Color32)Funcs.GetObj(L, -1); } else {ele_1858 =  new UnityEngine.Color32(); } LuaDLL.lua_pop(L,1); arg0.Add(ele_1858);} 
            }
            self.GetColors(arg0);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg0) {LuaStatic.AddGameObject2Lua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// Color32 overload of SetColors. Entries must unbox to Color32, and nil becomes all-zero
        /// bytes.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetColors_2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Color32> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Color32>(); int lenObj_1890 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_1890; i++){ UnityEngine.Color32 ele_1890; ele_1890 =  new UnityEngine.Color32(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_1890 = (UnityEngine.Color32)Funcs.GetObj(L, -1); } else {ele_1890 =  new UnityEngine.Color32(); } LuaDLL.lua_pop(L,1); arg0.Add(ele_1890);} 
            }
            self.SetColors(arg0);
            return 0;
        }

        /// <summary>
        /// Slot 2 is the UV channel, passed unchanged, and slot 3 a table of Vector2 values.
        /// SetUVs_2 and SetUVs_3 take Vector3 and Vector4 tables instead, so Lua chooses the
        /// component width by choosing the name.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetUVs(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Collections.Generic.List<UnityEngine.Vector2> arg1 = null;
            {
                arg1 = new System.Collections.Generic.List<UnityEngine.Vector2>(); int lenObj_1922 = LuaDLL.lua_objlen(L, 3); for(int i = 0; i < lenObj_1922; i++){ UnityEngine.Vector2 ele_1922; ele_1922 = new UnityEngine.Vector2(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 3); UnityEngine.Vector2 ret_1922; ret_1922 = (UnityEngine.Vector2)LuaStatic.ReadVector2FromLua(L, -1); ele_1922 = ret_1922;  LuaDLL.lua_pop(L,1); arg1.Add(ele_1922);} 
            }
            self.SetUVs(arg0,arg1);
            return 0;
        }

        /// <summary>
        /// Three-component UVs for the channel in slot 2, read with ReadVector3FromLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetUVs_2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Collections.Generic.List<UnityEngine.Vector3> arg1 = null;
            {
                arg1 = new System.Collections.Generic.List<UnityEngine.Vector3>(); int lenObj_1954 = LuaDLL.lua_objlen(L, 3); for(int i = 0; i < lenObj_1954; i++){ UnityEngine.Vector3 ele_1954; ele_1954 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 3); UnityEngine.Vector3 ret_1954; ret_1954 = LuaStatic.ReadVector3FromLua(L, -1); ele_1954 = ret_1954;  LuaDLL.lua_pop(L,1); arg1.Add(ele_1954);} 
            }
            self.SetUVs(arg0,arg1);
            return 0;
        }

        /// <summary>
        /// Four-component UVs for the channel in slot 2, read with ReadVector4FromLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetUVs_3(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Collections.Generic.List<UnityEngine.Vector4> arg1 = null;
            {
                arg1 = new System.Collections.Generic.List<UnityEngine.Vector4>(); int lenObj_1986 = LuaDLL.lua_objlen(L, 3); for(int i = 0; i < lenObj_1986; i++){ UnityEngine.Vector4 ele_1986; ele_1986 = new UnityEngine.Vector4(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 3); UnityEngine.Vector4 ret_1986; ret_1986 = LuaStatic.ReadVector4FromLua(L, -1); ele_1986 = ret_1986;  LuaDLL.lua_pop(L,1); arg1.Add(ele_1986);} 
            }
            self.SetUVs(arg0,arg1);
            return 0;
        }

        /// <summary>
        /// Slot 2 is the channel and slot 3 a table seeding the Vector2 list that Unity fills. The
        /// result is a new table, and slot 3 itself is not updated. _2 and _3 return Vector3 and
        /// Vector4 values.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetUVs(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Collections.Generic.List<UnityEngine.Vector2> arg1 = null;
            {
                arg1 = new System.Collections.Generic.List<UnityEngine.Vector2>(); int lenObj_2018 = LuaDLL.lua_objlen(L, 3); for(int i = 0; i < lenObj_2018; i++){ UnityEngine.Vector2 ele_2018; ele_2018 = new UnityEngine.Vector2(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 3); UnityEngine.Vector2 ret_2018; ret_2018 = (UnityEngine.Vector2)LuaStatic.ReadVector2FromLua(L, -1); ele_2018 = ret_2018;  LuaDLL.lua_pop(L,1); arg1.Add(ele_2018);} 
            }
            self.GetUVs(arg0,arg1);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg1) {LuaStatic.WriteVector2ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// Vector3 version of GetUVs. Each element comes back through WriteVector3ToLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetUVs_2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Collections.Generic.List<UnityEngine.Vector3> arg1 = null;
            {
                arg1 = new System.Collections.Generic.List<UnityEngine.Vector3>(); int lenObj_2050 = LuaDLL.lua_objlen(L, 3); for(int i = 0; i < lenObj_2050; i++){ UnityEngine.Vector3 ele_2050; ele_2050 = new UnityEngine.Vector3(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 3); UnityEngine.Vector3 ret_2050; ret_2050 = LuaStatic.ReadVector3FromLua(L, -1); ele_2050 = ret_2050;  LuaDLL.lua_pop(L,1); arg1.Add(ele_2050);} 
            }
            self.GetUVs(arg0,arg1);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg1) {LuaStatic.WriteVector3ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// Vector4 version of GetUVs. Each element comes back through WriteVector4ToLua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetUVs_3(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Collections.Generic.List<UnityEngine.Vector4> arg1 = null;
            {
                arg1 = new System.Collections.Generic.List<UnityEngine.Vector4>(); int lenObj_2082 = LuaDLL.lua_objlen(L, 3); for(int i = 0; i < lenObj_2082; i++){ UnityEngine.Vector4 ele_2082; ele_2082 = new UnityEngine.Vector4(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 3); UnityEngine.Vector4 ret_2082; ret_2082 = LuaStatic.ReadVector4FromLua(L, -1); ele_2082 = ret_2082;  LuaDLL.lua_pop(L,1); arg1.Add(ele_2082);} 
            }
            self.GetUVs(arg0,arg1);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg1) {LuaStatic.WriteVector4ToLua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// Slot 2 is the submesh. The returned index array becomes a new table whose values stay
        /// 0-based while its keys start at 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetTriangles(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Int32[] ret = self.GetTriangles(arg0);
            int lua_idx_2145 = 0; LuaDLL.lua_newtable(L);
            // Same push, insert, settable sequence as the property getters. Only the counter name
            // differs.
            foreach(var ele in ret) {LuaDLL.lua_pushinteger(L, ele); lua_idx_2145++; LuaDLL.lua_pushnumber(L, lua_idx_2145); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// List version: slot 2 seeds the List&lt;int&gt;, slot 3 is the submesh, and the list's
        /// contents after the call are returned as a new table.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetTriangles_2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<System.Int32> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<System.Int32>(); int lenObj_2165 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_2165; i++){ System.Int32 ele_2165 = 0; LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); ele_2165 = (System.Int32)LuaDLL.lua_tointeger(L, -1);  LuaDLL.lua_pop(L,1); arg0.Add(ele_2165);} 
            }
            System.Int32 arg1 = (System.Int32)LuaDLL.lua_tointeger(L, 3);
            self.GetTriangles(arg0,arg1);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg0) {LuaDLL.lua_pushinteger(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// Slot 2 is the submesh. The index array is returned as a new table with 0-based values
        /// under 1-based keys.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetIndices(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Int32 arg0 = (System.Int32)LuaDLL.lua_tointeger(L, 2);
            System.Int32[] ret = self.GetIndices(arg0);
            int lua_idx_2197 = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in ret) {LuaDLL.lua_pushinteger(L, ele); lua_idx_2197++; LuaDLL.lua_pushnumber(L, lua_idx_2197); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
			return 1;
        }

        /// <summary>
        /// List version of GetIndices: slot 2 seeds the list, slot 3 is the submesh, and a new
        /// table is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetIndices_2(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<System.Int32> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<System.Int32>(); int lenObj_2217 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_2217; i++){ System.Int32 ele_2217 = 0; LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); ele_2217 = (System.Int32)LuaDLL.lua_tointeger(L, -1);  LuaDLL.lua_pop(L,1); arg0.Add(ele_2217);} 
            }
            System.Int32 arg1 = (System.Int32)LuaDLL.lua_tointeger(L, 3);
            self.GetIndices(arg0,arg1);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg0) {LuaDLL.lua_pushinteger(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// List-output pattern for bind poses. Nil entries in slot 2 become all-zero matrices
        /// before the call, and each result matrix is passed boxed to AddGameObject2Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBindposes(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.Matrix4x4> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.Matrix4x4>(); int lenObj_2268 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_2268; i++){ UnityEngine.Matrix4x4 ele_2268; ele_2268 =  new UnityEngine.Matrix4x4(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_2268 = (UnityEngine.Matrix4x4)Funcs.GetObj(L, -1); } else {ele_2268 =  new UnityEngine.Matrix4x4(); } LuaDLL.lua_pop(L,1); arg0.Add(ele_2268);} 
            }
            self.GetBindposes(arg0);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg0) {LuaStatic.AddGameObject2Lua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }

        /// <summary>
        /// List-output pattern for bone weights. The result is a new table of boxed BoneWeight
        /// values in the same shape get_boneWeights produces.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBoneWeights(IntPtr L)
        {
            UnityEngine.Mesh self = Funcs.GetObj(L,1) as UnityEngine.Mesh;
            if (self == null) 
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L); return 1;
            }
            System.Collections.Generic.List<UnityEngine.BoneWeight> arg0 = null;
            {
                arg0 = new System.Collections.Generic.List<UnityEngine.BoneWeight>(); int lenObj_2300 = LuaDLL.lua_objlen(L, 2); for(int i = 0; i < lenObj_2300; i++){ UnityEngine.BoneWeight ele_2300; ele_2300 =  new UnityEngine.BoneWeight(); LuaDLL.lua_pushinteger(L, (i + 1)); LuaDLL.lua_gettable(L, 2); if(!LuaDLL.lua_isnil(L, -1)) {ele_2300 = (UnityEngine.BoneWeight)Funcs.GetObj(L, -1); } else {ele_2300 =  new UnityEngine.BoneWeight(); } LuaDLL.lua_pop(L,1); arg0.Add(ele_2300);} 
            }
            self.GetBoneWeights(arg0);
            int idx = 0; LuaDLL.lua_newtable(L);
            foreach(var ele in arg0) {LuaStatic.AddGameObject2Lua(L, ele); idx++; LuaDLL.lua_pushnumber(L, idx); LuaDLL.lua_insert(L, -2); LuaDLL.lua_settable(L, -3);}
            return 1;
        }


        /// <summary>
        /// Constructor exposed as "Mesh": it reads no arguments, creates an empty Mesh and pushes
        /// it through AddGameObject2Lua. There is no slot-1 check because there is no existing
        /// object yet.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Mesh(IntPtr L)
        {
			UnityEngine.Mesh obj = new UnityEngine.Mesh();
			LuaStatic.AddGameObject2Lua(L, obj);
			return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
			// The userdata's address, widened with ToInt64, is the long key that objs is indexed
			// by.
			IntPtr p = LuaDLL.lua_touserdata(L, 1);
			UnityEngine.Mesh o = null;
			object _obj = null;
			// The cast assumes that any entry stored under this address is a Mesh. o == null uses
			// UnityEngine.Object equality, which is also true for a destroyed object, so a
			// destroyed Mesh reports as nil.
			if(objs.TryGetValue(p.ToInt64(), out _obj))
			{
				o = (UnityEngine.Mesh)_obj;
				LuaDLL.lua_pushboolean(L, o == null);
			}
			else
			{
				// An address with no entry in objs is reported as nil.
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
        }

        /// <summary>
        /// The same dictionary instance as LuaStatic.objs, not a copy, so entries added or removed
        /// there are visible to get_isnil at once.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
        /// <summary>
        /// Performs one setup step per call according to the phase passed in. Phases not listed
        /// here fall to the default case and do nothing.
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
                    // Makes typeof(UnityEngine.Mesh) known to LuaStringToTypeMapper, which
                    // SetMtLink later asks whether the short name "Mesh" may become a global.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Mesh));
                break;

                default:
                break;
            }
        }
        
        public static void Register(IntPtr L)
        {
			// After each lua_pushcfunction the new table sits at -2, and lua_setfield(L, -2, name)
			// pops the function into it, so the table is back on top before the next entry. Each
			// Lua name equals the C# method name, including overload suffixes such as
			// SetTriangles_3.
			LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isReadable)); LuaDLL.lua_setfield(L, -2, "get_isReadable");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_blendShapeCount)); LuaDLL.lua_setfield(L, -2, "get_blendShapeCount");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_vertexBufferCount)); LuaDLL.lua_setfield(L, -2, "get_vertexBufferCount");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_bounds)); LuaDLL.lua_setfield(L, -2, "get_bounds");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_bounds)); LuaDLL.lua_setfield(L, -2, "set_bounds");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_vertexCount)); LuaDLL.lua_setfield(L, -2, "get_vertexCount");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_subMeshCount)); LuaDLL.lua_setfield(L, -2, "get_subMeshCount");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_subMeshCount)); LuaDLL.lua_setfield(L, -2, "set_subMeshCount");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_boneWeights)); LuaDLL.lua_setfield(L, -2, "get_boneWeights");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_boneWeights)); LuaDLL.lua_setfield(L, -2, "set_boneWeights");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_bindposes)); LuaDLL.lua_setfield(L, -2, "get_bindposes");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_bindposes)); LuaDLL.lua_setfield(L, -2, "set_bindposes");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_vertices)); LuaDLL.lua_setfield(L, -2, "get_vertices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_vertices)); LuaDLL.lua_setfield(L, -2, "set_vertices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_normals)); LuaDLL.lua_setfield(L, -2, "get_normals");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_normals)); LuaDLL.lua_setfield(L, -2, "set_normals");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_tangents)); LuaDLL.lua_setfield(L, -2, "get_tangents");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_tangents)); LuaDLL.lua_setfield(L, -2, "set_tangents");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_uv)); LuaDLL.lua_setfield(L, -2, "get_uv");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_uv)); LuaDLL.lua_setfield(L, -2, "set_uv");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_uv2)); LuaDLL.lua_setfield(L, -2, "get_uv2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_uv2)); LuaDLL.lua_setfield(L, -2, "set_uv2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_uv3)); LuaDLL.lua_setfield(L, -2, "get_uv3");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_uv3)); LuaDLL.lua_setfield(L, -2, "set_uv3");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_uv4)); LuaDLL.lua_setfield(L, -2, "get_uv4");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_uv4)); LuaDLL.lua_setfield(L, -2, "set_uv4");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_colors)); LuaDLL.lua_setfield(L, -2, "get_colors");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_colors)); LuaDLL.lua_setfield(L, -2, "set_colors");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_colors32)); LuaDLL.lua_setfield(L, -2, "get_colors32");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_colors32)); LuaDLL.lua_setfield(L, -2, "set_colors32");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_triangles)); LuaDLL.lua_setfield(L, -2, "get_triangles");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_triangles)); LuaDLL.lua_setfield(L, -2, "set_triangles");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(Clear)); LuaDLL.lua_setfield(L, -2, "Clear");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(Clear_2)); LuaDLL.lua_setfield(L, -2, "Clear_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetTriangles)); LuaDLL.lua_setfield(L, -2, "SetTriangles");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetTriangles_2)); LuaDLL.lua_setfield(L, -2, "SetTriangles_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetTriangles_3)); LuaDLL.lua_setfield(L, -2, "SetTriangles_3");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetTriangles_4)); LuaDLL.lua_setfield(L, -2, "SetTriangles_4");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetIndices)); LuaDLL.lua_setfield(L, -2, "SetIndices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetIndices_2)); LuaDLL.lua_setfield(L, -2, "SetIndices_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(ClearBlendShapes)); LuaDLL.lua_setfield(L, -2, "ClearBlendShapes");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetBlendShapeName)); LuaDLL.lua_setfield(L, -2, "GetBlendShapeName");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetBlendShapeFrameCount)); LuaDLL.lua_setfield(L, -2, "GetBlendShapeFrameCount");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetBlendShapeFrameWeight)); LuaDLL.lua_setfield(L, -2, "GetBlendShapeFrameWeight");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetBlendShapeFrameVertices)); LuaDLL.lua_setfield(L, -2, "GetBlendShapeFrameVertices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(AddBlendShapeFrame)); LuaDLL.lua_setfield(L, -2, "AddBlendShapeFrame");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetNativeVertexBufferPtr)); LuaDLL.lua_setfield(L, -2, "GetNativeVertexBufferPtr");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetNativeIndexBufferPtr)); LuaDLL.lua_setfield(L, -2, "GetNativeIndexBufferPtr");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(RecalculateBounds)); LuaDLL.lua_setfield(L, -2, "RecalculateBounds");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(RecalculateNormals)); LuaDLL.lua_setfield(L, -2, "RecalculateNormals");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(RecalculateTangents)); LuaDLL.lua_setfield(L, -2, "RecalculateTangents");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTopology)); LuaDLL.lua_setfield(L, -2, "GetTopology");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetIndexStart)); LuaDLL.lua_setfield(L, -2, "GetIndexStart");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetIndexCount)); LuaDLL.lua_setfield(L, -2, "GetIndexCount");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(CombineMeshes)); LuaDLL.lua_setfield(L, -2, "CombineMeshes");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(CombineMeshes_2)); LuaDLL.lua_setfield(L, -2, "CombineMeshes_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(CombineMeshes_3)); LuaDLL.lua_setfield(L, -2, "CombineMeshes_3");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(CombineMeshes_4)); LuaDLL.lua_setfield(L, -2, "CombineMeshes_4");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(MarkDynamic)); LuaDLL.lua_setfield(L, -2, "MarkDynamic");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(UploadMeshData)); LuaDLL.lua_setfield(L, -2, "UploadMeshData");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetBlendShapeIndex)); LuaDLL.lua_setfield(L, -2, "GetBlendShapeIndex");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetVertices)); LuaDLL.lua_setfield(L, -2, "GetVertices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetVertices)); LuaDLL.lua_setfield(L, -2, "SetVertices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetNormals)); LuaDLL.lua_setfield(L, -2, "GetNormals");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetNormals)); LuaDLL.lua_setfield(L, -2, "SetNormals");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTangents)); LuaDLL.lua_setfield(L, -2, "GetTangents");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetTangents)); LuaDLL.lua_setfield(L, -2, "SetTangents");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetColors)); LuaDLL.lua_setfield(L, -2, "GetColors");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetColors)); LuaDLL.lua_setfield(L, -2, "SetColors");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetColors_2)); LuaDLL.lua_setfield(L, -2, "GetColors_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetColors_2)); LuaDLL.lua_setfield(L, -2, "SetColors_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetUVs)); LuaDLL.lua_setfield(L, -2, "SetUVs");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetUVs_2)); LuaDLL.lua_setfield(L, -2, "SetUVs_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetUVs_3)); LuaDLL.lua_setfield(L, -2, "SetUVs_3");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetUVs)); LuaDLL.lua_setfield(L, -2, "GetUVs");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetUVs_2)); LuaDLL.lua_setfield(L, -2, "GetUVs_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetUVs_3)); LuaDLL.lua_setfield(L, -2, "GetUVs_3");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTriangles)); LuaDLL.lua_setfield(L, -2, "GetTriangles");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetTriangles_2)); LuaDLL.lua_setfield(L, -2, "GetTriangles_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetIndices)); LuaDLL.lua_setfield(L, -2, "GetIndices");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetIndices_2)); LuaDLL.lua_setfield(L, -2, "GetIndices_2");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetBindposes)); LuaDLL.lua_setfield(L, -2, "GetBindposes");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetBoneWeights)); LuaDLL.lua_setfield(L, -2, "GetBoneWeights");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(Mesh)); LuaDLL.lua_setfield(L, -2, "Mesh");
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isnil)); LuaDLL.lua_setfield(L, -2, "get_isnil");
            // The name "unbind" maps to LuaStatic.dummyFunction and not to a wrapper in this
            // class.
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.dummyFunction)); LuaDLL.lua_setfield(L, -2, "unbind");
            // The finished table is handed to RegisterClassTable keyed by
            // typeof(UnityEngine.Mesh). SetMtLink fetches a class table by the same type, so this
            // register phase is expected to run before the link phase.
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Mesh));
			// Removes the top slot once the table has been passed on.
			LuaDLL.lua_pop(L, 1);

        }

        /// <summary>
        /// Wires the tables for Mesh on the Lua stack. The steps rely on exact stack positions, so
        /// adding or removing a push shifts every relative index after it.
        /// </summary>
        public static void SetMtLink(IntPtr L)
        {
            // GetClassTable is expected to push the class table, which is the bottom value for the
            // rest of this method.
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Mesh));
            // When a metatable exists for the type, lua_setmetatable attaches it to the class
            // table and pops it, so the stack again holds only the class table.
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Mesh)))
			{
                LuaDLL.lua_setmetatable(L, -2);
            }
            // Creates a second table holding name = "Mesh" and __gc = LuaStatic.GameObjectGC.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Mesh");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            // Stack after this push: class table, named table, new empty table. createcstable is
            // then fetched by its global name.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue(-4) copies a different table because every push moves the stack up by
            // one. The first copies the class table, the second the named table, and the third the
            // empty table, so createcstable is called with (class, named, empty).
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // Three arguments and zero results. On success the stack is back to class table, named
            // table and empty table.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // The table created at this step, after createcstable has run on it, becomes the
            // metatable of the named table and is popped.
            LuaDLL.lua_setmetatable(L, -2);

            // package.loaded["UnityEngine.Mesh"] is set to the named table, so require with that
            // name finds it in package.loaded without loading a file.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // The stack holds class, named, package and loaded, so -3 is the named table. setfield
            // then stores that copy and pops it.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Mesh");

            // The global "Mesh" is set only when LuaStringToTypeMapper accepts the short name. The
            // named table is the value either way, and the stack is unchanged afterwards.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Mesh"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Mesh");
            }

            // A further copy of the named table is pushed for RegisterUserdataMetatable. The pop
            // of 5 then removes the class table, named table, package, package.loaded and this
            // copy, which balances the stack if the helper leaves its argument in place.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Mesh));
            LuaDLL.lua_pop(L, 5);

        }
    }
}
