/*
 * Exposes the mesh and sharedMesh properties of UnityEngine.MeshFilter to Lua as static C
 * callbacks, each reading its target MeshFilter from stack slot 1. Initialize dispatches by phase.
 * Register puts the callbacks into a table and hands it to LuaStatic.RegisterClassTable. SetMtLink
 * reads that class table back by type and builds a type table with a name and __gc handler. It
 * passes the tables to the Lua function createcstable, then publishes the type table in
 * package.loaded, optionally as a global, and as the userdata metatable. get_isnil looks objects
 * up in the objs map it shares with LuaStatic.
 */
using System;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
    public class LuaMeshFilter
    {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mesh(IntPtr L)
        {
            UnityEngine.MeshFilter lhs = Funcs.GetObj(L, 1) as UnityEngine.MeshFilter;
            // A first argument that is not a MeshFilter, or is missing, raises a Lua error
            // carrying a traceback instead of touching the property.
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Unity's overloaded == also treats a destroyed Mesh as null, so destroyed meshes
            // reach Lua as nil rather than as dead objects.
            if (lhs.mesh == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, lhs.mesh);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mesh(IntPtr L)
        {
            UnityEngine.MeshFilter lhs = Funcs.GetObj(L, 1) as UnityEngine.MeshFilter;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Lua nil in slot 2 clears the mesh; any other value goes through a hard cast, so a
            // non-Mesh object throws InvalidCastException. No values are returned to Lua.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                lhs.mesh = (UnityEngine.Mesh)Funcs.GetObj(L, 2);
            }
            else
            {
                lhs.mesh = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_sharedMesh(IntPtr L)
        {
            UnityEngine.MeshFilter lhs = Funcs.GetObj(L, 1) as UnityEngine.MeshFilter;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Unlike mesh, reading sharedMesh returns the shared asset itself rather than an
            // instanced copy.
            if (lhs.sharedMesh == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, lhs.sharedMesh);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_sharedMesh(IntPtr L)
        {
            UnityEngine.MeshFilter lhs = Funcs.GetObj(L, 1) as UnityEngine.MeshFilter;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (!LuaDLL.lua_isnil(L, 2))
            {
                lhs.sharedMesh = (UnityEngine.Mesh)Funcs.GetObj(L, 2);
            }
            else
            {
                lhs.sharedMesh = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr userdata = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.MeshFilter target = null;
            object value = null;
            // The userdata pointer from slot 1 is the key into objs. An unknown pointer reports
            // true, and so does a mapped MeshFilter that Unity compares equal to null.
            if (objs.TryGetValue(userdata.ToInt64(), out value))
            {
                target = (UnityEngine.MeshFilter)value;
                LuaDLL.lua_pushboolean(L, target == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, so entries added or removed
        /// there are visible to get_isnil.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;

        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // Any other initializeType value does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.MeshFilter));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // Each lua_setfield(L, -2, ...) pops the function just pushed into the new table.
            // "unbind" maps to LuaStatic.dummyFunction.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_mesh);
            LuaDLL.lua_setfield(L, -2, "get_mesh");

            LuaDLL.lua_pushcfunction(L, set_mesh);
            LuaDLL.lua_setfield(L, -2, "set_mesh");

            LuaDLL.lua_pushcfunction(L, get_sharedMesh);
            LuaDLL.lua_setfield(L, -2, "get_sharedMesh");

            LuaDLL.lua_pushcfunction(L, set_sharedMesh);
            LuaDLL.lua_setfield(L, -2, "set_sharedMesh");

            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.MeshFilter));
            // Discards the function table still left on top of the stack.
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.MeshFilter));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.MeshFilter)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // Stack is now [class table, type table]. The type table carries "name" and "__gc",
            // and a third empty table follows.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "MeshFilter");
            LuaDLL.lua_setfield(L, -2, "name");

            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            LuaDLL.lua_newtable(L);


            // create the cs table
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue(-4) copies the slot three below the top. The three calls therefore
            // push the class table, the type table and the empty table, in that order, as
            // createcstable's arguments.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);


            // The empty table becomes the type table's metatable, leaving [class table, type
            // table].
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // package.loaded["UnityEngine.MeshFilter"] receives the type table (slot -3), not the
            // class table.
            LuaDLL.lua_setfield(L, -2, "UnityEngine.MeshFilter");


            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("MeshFilter"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                // The bare global "MeshFilter" is set only when the type mapper accepts the short
                // name.
                LuaDLL.lua_setglobal(L, "MeshFilter");
            }

            // Make this table the global metatable for this type
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.MeshFilter));

            // Pops the five slots built above: class table, type table, package, loaded and the
            // copy pushed for registration.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
