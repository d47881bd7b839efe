/*
 * Exposes UnityEngine.Collider to Lua scripts through static C callbacks that each read a Collider
 * from stack slot 1 and then read, write or compute one of its members. Initialize runs in phases
 * chosen by the caller: Register puts every callback into one table and files it as the Collider
 * class table, and SetMtLink later fetches that table again and builds the public Lua-side class
 * object. The class object is stored in package.loaded and optionally as a global. The shared objs
 * dictionary maps userdata addresses to the C# objects they stand for, and get_isnil checks it
 * directly.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using Object = UnityEngine.Object;
using System;


namespace LuaGenerated.LuaUnityEngine
{
    public class LuaCollider
    {
        /// <summary>
        /// Same dictionary instance as LuaStatic.objs, keyed by a userdata address turned into a
        /// long, so entries added elsewhere are visible here.
        /// </summary>
        public static readonly Dictionary<long,object> objs = LuaInterface.LuaStatic.objs;

        /// <summary>
        /// Getter protocol used throughout: slot 1 is the Lua-side object, one value is pushed and
        /// the return of 1 tells Lua how many results there are.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_enabled( IntPtr L )
        {
            // The as-cast yields null both when slot 1 is not a Collider and, through Unity's
            // overloaded ==, when the Collider has been destroyed, so both cases go to the error
            // path.
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                // lua_error raises the traceback message as a Lua error; the return after it only
                // gives the method a value on every path.
                LuaDLL.lua_error( L );
                return 1;
            }

            LuaDLL.lua_pushboolean( L, obj.enabled );
            return 1;
        }

        /// <summary>
        /// Setter protocol: slot 1 is the object, slot 2 the new value, and 0 results are returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_enabled( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            // lua_toboolean follows Lua truthiness, so nil and false give false and any other
            // value, including 0, gives true.
            obj.enabled = LuaDLL.lua_toboolean( L, 2 );
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_attachedRigidbody( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            // Unity's == makes a destroyed Rigidbody compare equal to null, so that case pushes a
            // real null rather than the dead C# wrapper.
            if (obj.attachedRigidbody == null) {
                LuaStatic.AddGameObject2Lua( L, null);
            } else {
                LuaStatic.AddGameObject2Lua( L, obj.attachedRigidbody);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isTrigger( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            LuaDLL.lua_pushboolean( L, obj.isTrigger );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_isTrigger( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            obj.isTrigger = LuaDLL.lua_toboolean( L, 2 );
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_contactOffset( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            LuaDLL.lua_pushnumber( L, obj.contactOffset );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_contactOffset( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            // lua_tonumber returns a double that is narrowed to float; a slot 2 value that is not
            // a number becomes 0.
            obj.contactOffset = (float)LuaDLL.lua_tonumber( L, 2 );
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_material( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            if (obj.material == null) {
                LuaStatic.AddGameObject2Lua( L, null);
            } else {
                LuaStatic.AddGameObject2Lua( L, obj.material);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_material( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            // A nil argument clears the material; any other value must map to a PhysicMaterial, or
            // the direct cast throws InvalidCastException.
            if (!LuaDLL.lua_isnil( L, 2 ))
            {
                obj.material = (UnityEngine.PhysicMaterial)Funcs.GetObj( L, 2 );
            }
            else
            {
                obj.material = (UnityEngine.PhysicMaterial)null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_sharedMaterial( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            if (obj.sharedMaterial == null) {
                LuaStatic.AddGameObject2Lua( L, null);
            } else {
                LuaStatic.AddGameObject2Lua( L, obj.sharedMaterial);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_sharedMaterial( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            // Same nil-to-null handling as set_material, applied to sharedMaterial.
            if (!LuaDLL.lua_isnil( L, 2 ))
            {
                obj.sharedMaterial = (UnityEngine.PhysicMaterial)Funcs.GetObj( L, 2 );
            }
            else
            {
                obj.sharedMaterial = (UnityEngine.PhysicMaterial)null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_bounds( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            // Bounds is a struct, so it is boxed when handed to AddGameObject2Lua.
            LuaStatic.AddGameObject2Lua( L, obj.bounds );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ClosestPointOnBounds( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            global::UnityEngine.Vector3 point;
            
            global::UnityEngine.Vector3 luaPoint;
            // The point comes from slot 2 in whatever form ReadVector3FromLua accepts; luaPoint
            // and point are plain copies of it.
            luaPoint = LuaStatic.ReadVector3FromLua(L, 2);
            point = luaPoint;

            global::UnityEngine.Vector3 _result = obj.ClosestPointOnBounds( point );
            // Returning 1 counts on WriteVector3ToLua leaving exactly one value on the stack.
            LuaStatic.WriteVector3ToLua( L, _result );
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ClosestPoint( IntPtr L )
        {
            Collider obj = Funcs.GetObj( L, 1 ) as  Collider;

            if (obj == null) {
                LuaStatic.traceback( L, "nullobj call" );
                LuaDLL.lua_error( L );
                return 1;
            }

            global::UnityEngine.Vector3 point;
            
            global::UnityEngine.Vector3 luaPoint;
            luaPoint = LuaStatic.ReadVector3FromLua(L, 2);
            point = luaPoint;

            global::UnityEngine.Vector3 _result = obj.ClosestPoint( point );
            LuaStatic.WriteVector3ToLua( L, _result );
            return 1;
        }

        /// <summary>
        /// Lets Lua detect dead handles: true if the userdata address is unknown to objs or the
        /// stored Collider has been destroyed.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil( IntPtr L )
        {
            // If slot 1 is not userdata, lua_touserdata gives a zero pointer, which is then used
            // as the lookup key.
            IntPtr ud = LuaDLL.lua_touserdata( L, 1 );
            UnityEngine.Collider self = null;
            object obj = null;
            if( objs.TryGetValue( ud.ToInt64(), out obj ) ) {
                // The direct cast throws if the entry stored under this address is not a Collider.
                self = (UnityEngine.Collider)(obj);
                LuaDLL.lua_pushboolean( L, self == null );
            }
            else {
                LuaDLL.lua_pushboolean( L, true );
            }

            return 1;
        }


        /// <summary>
        /// Does one step per call, chosen by initializeType; any other enum value does nothing.
        /// SetMtLink reads the class table that Register stores, so LUA_REGISTER has to run before
        /// LUA_SET_MTLINK.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Collider));
                    break;
            }
        }

        /// <summary>
        /// The new table stays at index -2 after each pushcfunction, so each setfield stores the
        /// just-pushed function under its Lua name and pops it.
        /// </summary>
        public static void Register( IntPtr L )
        {
            LuaDLL.lua_newtable( L );
            LuaDLL.lua_pushcfunction( L, get_enabled );
            LuaDLL.lua_setfield( L, -2, "get_enabled" );
            LuaDLL.lua_pushcfunction( L, set_enabled );
            LuaDLL.lua_setfield( L, -2, "set_enabled" );
            LuaDLL.lua_pushcfunction( L, get_attachedRigidbody );
            LuaDLL.lua_setfield( L, -2, "get_attachedRigidbody" );
            LuaDLL.lua_pushcfunction( L, get_isTrigger );
            LuaDLL.lua_setfield( L, -2, "get_isTrigger" );
            LuaDLL.lua_pushcfunction( L, set_isTrigger );
            LuaDLL.lua_setfield( L, -2, "set_isTrigger" );
            LuaDLL.lua_pushcfunction( L, get_contactOffset );
            LuaDLL.lua_setfield( L, -2, "get_contactOffset" );
            LuaDLL.lua_pushcfunction( L, set_contactOffset );
            LuaDLL.lua_setfield( L, -2, "set_contactOffset" );
            LuaDLL.lua_pushcfunction( L, get_material );
            LuaDLL.lua_setfield( L, -2, "get_material" );
            LuaDLL.lua_pushcfunction( L, set_material );
            LuaDLL.lua_setfield( L, -2, "set_material" );
            LuaDLL.lua_pushcfunction( L, get_sharedMaterial );
            LuaDLL.lua_setfield( L, -2, "get_sharedMaterial" );
            LuaDLL.lua_pushcfunction( L, set_sharedMaterial );
            LuaDLL.lua_setfield( L, -2, "set_sharedMaterial" );
            LuaDLL.lua_pushcfunction( L, get_bounds );
            LuaDLL.lua_setfield( L, -2, "get_bounds" );
            LuaDLL.lua_pushcfunction( L, ClosestPointOnBounds );
            LuaDLL.lua_setfield( L, -2, "ClosestPointOnBounds" );
            LuaDLL.lua_pushcfunction( L, ClosestPoint );
            LuaDLL.lua_setfield( L, -2, "ClosestPoint" );
            LuaDLL.lua_pushcfunction( L, get_isnil );
            LuaDLL.lua_setfield( L, -2, "get_isnil" );
            // unbind is wired to LuaStatic.dummyFunction rather than to a Collider-specific
            // callback.
            LuaDLL.lua_pushcfunction( L, LuaStatic.dummyFunction );
            LuaDLL.lua_setfield( L, -2, "unbind" );

            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Collider) );
            // Pops the method table, so Register leaves the stack as it found it if
            // RegisterClassTable leaves the table in place.
            LuaDLL.lua_pop( L, 1 );
        }

        public static void SetMtLink( IntPtr L )
        {
            LuaStatic.GetClassTable( L, typeof(UnityEngine.Collider));
            // When a class metatable is pushed, setmetatable attaches it to the class table below
            // it and pops it; otherwise the class table stays as it is.
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Collider))) {
                LuaDLL.lua_setmetatable( L, -2 );
            }

            // Builds the Lua-visible class object: a table carrying a name and a __gc handler,
            // given a third, fresh table as its metatable.
            LuaDLL.lua_newtable( L );
            LuaDLL.lua_pushstring( L, "Collider" );
            LuaDLL.lua_setfield( L, -2, "name" );
            LuaDLL.lua_pushcfunction( L, LuaStatic.GameObjectGC );
            LuaDLL.lua_setfield( L, -2, "__gc" );
            LuaDLL.lua_newtable( L );
            LuaDLL.lua_getglobal( L, "createcstable");
            // Each pushvalue(-4) reaches three slots down, so the three pushes copy the class
            // table, the class object and the fresh table, in that order, as arguments for
            // createcstable.
            LuaDLL.lua_pushvalue( L, -4 );
            LuaDLL.lua_pushvalue( L, -4 );
            LuaDLL.lua_pushvalue( L, -4 );
            // pcall with 0 results leaves the stack at class table, class object, fresh table; an
            // error from createcstable is caught, and the error value it leaves is not checked.
            LuaDLL.lua_pcall( L, 3, 0, 0 );
            // Makes the fresh table the class object's metatable and pops it, leaving the class
            // object on top.
            LuaDLL.lua_setmetatable( L, -2 );

            LuaDLL.lua_getglobal( L, "package" );
            LuaDLL.lua_getfield( L, -1, "loaded" );

            // With package and package.loaded pushed, index -3 is the class object, which is
            // stored as loaded["UnityEngine.Collider"] so require can return it.
            LuaDLL.lua_pushvalue( L, -3 );
            LuaDLL.lua_setfield( L, -2, "UnityEngine.Collider" );

            // The short global name is set only when the type mapper accepts "Collider"; otherwise
            // scripts reach the class only through package.loaded.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Collider") ){
                LuaDLL.lua_pushvalue( L, -3 );
                LuaDLL.lua_setglobal( L, "Collider" );
            }
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Collider));
            // Five slots: class table, class object, package, package.loaded and the copy pushed
            // for RegisterUserdataMetatable. The stack balances only if GetClassTable pushed one
            // value and RegisterUserdataMetatable leaves its argument.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
