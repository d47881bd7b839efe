/*
 * Exposes a TweenScale component to Lua as a table of C callbacks: accessors for its vectors,
 * cached transform and update flag, a static Begin factory, two snapshot methods and an isnil
 * probe. Initialize runs one setup phase per call. LUA_REGISTER builds the function table,
 * LUA_SET_MTLINK wires the metatables and publishes the class under package.loaded (and as a
 * global when allowed), and LUA_ADD_TYPE_NAME records the type. Each instance callback takes the
 * TweenScale userdata as Lua argument 1 and any new value as argument 2. Its return value is the
 * number of results it left on the Lua stack.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace LuaGenerated
{
    public class LuaTweenScale
    {
        /// <summary>
        /// Alias of the wrapper layer's shared table that maps userdata addresses to the C# objects
        /// behind them; get_isnil looks instances up here by the pointer in argument 1.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        public LuaTweenScale()
        {
        }
        /// <summary>
        /// Getter convention: one result is pushed and 1 is returned. An unset or destroyed
        /// cachedTransform is handed to AddGameObject2Lua as null rather than as the stale
        /// reference.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_cachedTransform(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            // Casting to UnityEngine.Object makes the comparison use Unity's equality. A destroyed
            // component therefore counts as null, as does a missing argument or one that the
            // as-cast rejects because it is not a TweenScale, and each of these raises a Lua error
            // with a traceback.
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if ((UnityEngine.Object)obj.cachedTransform == (UnityEngine.Object)null)
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            else
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.cachedTransform);
            return 1;
        }
        /// <summary>
        /// Setter convention: argument 2 carries the new value, and the return of 0 tells Lua that
        /// nothing was pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_cachedTransform(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // A Lua nil clears the field. Any other value must resolve to a Transform, because the
            // direct cast throws InvalidCastException for other object types.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
                obj.cachedTransform = (Transform)LuaInterface.Funcs.GetObj(L, 2);
            else
                obj.cachedTransform = null;
            return 0;
        }
        /// <summary>
        /// Writes the value vector with WriteVector3ToLua and returns 1 for that single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_value(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.WriteVector3ToLua(L, obj.value);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_value(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 vector3;
            vector3 = default(Vector3);
            // Argument 2 is decoded into a Vector3 and stored into value by copy, since Vector3 is
            // a struct.
            Vector3 vector31 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            vector3 = vector31;
            obj.value = vector3;
            return 0;
        }
        /// <summary>
        /// Same shape as get_value, but it reads the scale vector.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_scale(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.WriteVector3ToLua(L, obj.scale);
            return 1;
        }
        /// <summary>
        /// Same shape as set_value, but it writes argument 2 into scale.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_scale(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 vector3;
            vector3 = default(Vector3);
            Vector3 vector31 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            vector3 = vector31;
            obj.scale = vector3;
            return 0;
        }
        /// <summary>
        /// Pushes the start vector of the tween as one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_from(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.WriteVector3ToLua(L, obj.from);
            return 1;
        }
        /// <summary>
        /// Replaces the start vector with the Vector3 read from argument 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_from(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 vector3;
            vector3 = default(Vector3);
            Vector3 vector31 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            vector3 = vector31;
            obj.from = vector3;
            return 0;
        }
        /// <summary>
        /// Pushes the end vector of the tween as one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_to(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.WriteVector3ToLua(L, obj.to);
            return 1;
        }
        /// <summary>
        /// Replaces the end vector with the Vector3 read from argument 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_to(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            Vector3 vector3;
            vector3 = default(Vector3);
            Vector3 vector31 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            vector3 = vector31;
            obj.to = vector3;
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_updateTable(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Pushes the flag as a Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.updateTable);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_updateTable(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness: only nil and false give false. Passing the
            // number 0 therefore sets updateTable to true.
            obj.updateTable = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }
        /// <summary>
        /// Static factory with no instance argument. Argument 1 is the target GameObject or nil,
        /// argument 2 the duration and argument 3 the target scale, and all three are forwarded to
        /// TweenScale.Begin. The returned component, or null, goes back through AddGameObject2Lua
        /// as the one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Begin(IntPtr L)
        {
            GameObject go = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
                go = (GameObject)LuaInterface.Funcs.GetObj(L, 1);
            else
                go = null;
            float duration = 0.0F;
            // lua_tonumber yields 0 for a value that is neither a number nor a numeric string, so
            // an omitted duration becomes 0. The double is then narrowed to float, so 0.1 becomes
            // the nearest float value.
            duration = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            Vector3 vector3;
            vector3 = default(Vector3);
            Vector3 scale = LuaInterface.LuaStatic.ReadVector3FromLua(L, 3);
            vector3 = scale;
            TweenScale obj = TweenScale.Begin(go, duration, vector3);
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            else
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj);
            return 1;
        }
        /// <summary>
        /// Forwards to the component method of the same name after the null check and pushes
        /// nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetStartToCurrentValue(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.SetStartToCurrentValue();
            return 0;
        }
        /// <summary>
        /// Mirrors SetStartToCurrentValue for the end point and returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetEndToCurrentValue(IntPtr L)
        {
            TweenScale obj = LuaInterface.Funcs.GetObj(L, 1) as TweenScale;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.SetEndToCurrentValue();
            return 0;
        }
        /// <summary>
        /// Returns true when the address of argument 1 is absent from objs or maps to a destroyed
        /// object, and false only for a live TweenScale. Unlike the other callbacks it raises no
        /// nullobj error.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            TweenScale obj = null;
            object ret;
            if (objs.TryGetValue(ptr.ToInt64(), out ret))
            {
                obj = (TweenScale)ret;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)obj == (UnityEngine.Object)null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
        /// <summary>
        /// Each phase value triggers one step, and values other than the three handled are ignored.
        /// SetMtLink fetches by type the class table that Register hands to RegisterClassTable, so
        /// the register phase is expected to run before the link phase.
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(TweenScale));
                    break;
            }
        }
        public static void Register(IntPtr L)
        {
            // A fresh table receives every callback under its Lua-visible name. Each lua_setfield
            // at -2 stores the function just pushed into the table beneath it and pops that
            // function, so the table stays on top throughout.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_cachedTransform);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cachedTransform");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)set_cachedTransform);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_cachedTransform");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_value);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_value");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)set_value);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_value");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_scale);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_scale");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)set_scale);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_scale");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_from);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_from");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)set_from);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_from");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_to);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_to");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)set_to);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_to");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_updateTable);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_updateTable");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)set_updateTable);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_updateTable");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)Begin);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Begin");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)SetStartToCurrentValue);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetStartToCurrentValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)SetEndToCurrentValue);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetEndToCurrentValue");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // The unbind entry points at the shared LuaStatic.dummyFunction rather than at a
            // TweenScale-specific callback.
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(TweenScale));
            // This single pop matches the lua_newtable at the start of the method.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }
        public static void SetMtLink(IntPtr L)
        {
            // GetClassTable leaves the class table C on top. If a class metatable exists it is
            // pushed above C, then lua_setmetatable at -2 attaches it to C and pops it.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(TweenScale));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(TweenScale)))
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            // The new table M gets a name field and a __gc entry bound to GameObjectGC; the stack
            // is now C, M.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "TweenScale");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, (lua_CFunction)LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // An empty table T and the createcstable function are pushed. Each pushvalue -4 then
            // copies the slot four down, which is C, then M, then T in turn, so createcstable(C,
            // M, T) runs under pcall with no results expected.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // T becomes the metatable of M and is popped, leaving C, M.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is M here, because package and package.loaded sit above it, so
            // package.loaded.TweenScale is M. The optional global below reuses the same slot.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "TweenScale");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenScale"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "TweenScale");
            }
            // Another copy of M goes on top for RegisterUserdataMetatable. The stack then holds
            // five slots (C, M, package, loaded and that copy), which is the count the final pop
            // removes.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(TweenScale));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
