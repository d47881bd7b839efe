/*
 * Exposes UIAnchor's fields to Lua as static C callbacks. Each accessor reads the UIAnchor from
 * stack slot 1 and raises a Lua error if it is missing or destroyed. Otherwise a getter pushes one
 * value and a setter stores slot 2 into the field. Initialize runs three phases. Register builds a
 * table of these callbacks and registers it as the class table for UIAnchor. SetMtLink later
 * fetches that class table by the same type and builds and publishes a new table whose metatable
 * the Lua global createcstable fills.
 */
using System;
using LuaInterface;
using System.Collections.Generic;
namespace LuaGenerated {
    public class LuaUIAnchor {

        public LuaUIAnchor ()
        {
        }

        /// <summary>
        /// MonoPInvokeCallback marks the method as one native Lua code may call through a function
        /// pointer, which ahead-of-time compiled Mono builds need for reverse P/Invoke. The int
        /// returned is the number of results left on the Lua stack.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_uiCamera (System.IntPtr L)
        {
            // The as cast gives null when slot 1 is not a UIAnchor. Comparing through
            // UnityEngine.Object uses Unity's overloaded equality, so a destroyed component is
            // treated as null too.
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                // In the Lua C API, lua_error does not return to its caller, so the return that
                // follows only satisfies the C# signature.
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                // Testing through UnityEngine.Object makes a destroyed camera reach Lua as the
                // null case rather than as a wrapper around a dead object.
                if ((UnityEngine.Object)o.uiCamera == (UnityEngine.Object)null) {
                    LuaInterface.LuaStatic.AddGameObject2Lua (L, null);
                } else {
                    LuaInterface.LuaStatic.AddGameObject2Lua (L, o.uiCamera);
                }
                return 1;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_uiCamera (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                // A nil in slot 2 clears the field. Any other value is cast to Camera, which
                // throws if the object behind slot 2 is of another type.
                if (!LuaInterface.LuaDLL.lua_isnil (L, 2)) {
                    o.uiCamera = (UnityEngine.Camera)LuaInterface.Funcs.GetObj (L, 2);
                } else {
                    o.uiCamera = null;
                }
                // Setters push nothing, so they report zero results.
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_container (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                // Same destroyed-object check as in get_uiCamera, applied to the container
                // GameObject.
                if ((UnityEngine.Object)o.container == (UnityEngine.Object)null) {
                    LuaInterface.LuaStatic.AddGameObject2Lua (L, null);
                } else {
                    LuaInterface.LuaStatic.AddGameObject2Lua (L, o.container);
                }
                return 1;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_container (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                if (!LuaInterface.LuaDLL.lua_isnil (L, 2)) {
                    // The explicit GameObject cast throws for any non-nil argument that is not a
                    // GameObject.
                    o.container = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj (L, 2);
                } else {
                    o.container = null;
                }
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_side (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                // The enum travels to Lua as its underlying integer, so scripts compare side
                // against numbers.
                LuaInterface.LuaDLL.lua_pushinteger (L, (int)o.side);
                return 1;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_side (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                // lua_tointeger yields 0 for a value that is not a number, so such an argument
                // sets side to the member whose value is 0. The cast does no range check, so an
                // integer such as 99 is stored even if no named member has that value.
                o.side = (UIAnchor.Side)LuaInterface.LuaDLL.lua_tointeger (L, 2);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_runOnlyOnce (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                // Pushed as a real Lua boolean, not as 0 or 1.
                LuaInterface.LuaDLL.lua_pushboolean (L, o.runOnlyOnce);
                return 1;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_runOnlyOnce (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                // lua_toboolean treats only nil and false as false. A Lua 0 or an empty string
                // therefore sets runOnlyOnce to true, and a missing argument sets it to false.
                o.runOnlyOnce = LuaInterface.LuaDLL.lua_toboolean (L, 2);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_relativeOffset (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                // The Vector2 is converted by the shared LuaStatic helper, so its Lua shape is
                // whatever WriteVector2ToLua produces, matching what ReadVector2FromLua expects in
                // the setter.
                LuaInterface.LuaStatic.WriteVector2ToLua (L, o.relativeOffset);
                return 1;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_relativeOffset (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                UnityEngine.Vector2 _v2;
                // This default value is always overwritten by the read on the next line.
                _v2 = default (UnityEngine.Vector2);
                _v2 = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua (L, 2);
                o.relativeOffset = _v2;
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_pixelOffset (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                // Same Vector2 conversion as relativeOffset, applied to the pixel offset.
                LuaInterface.LuaStatic.WriteVector2ToLua (L, o.pixelOffset);
                return 1;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_pixelOffset (System.IntPtr L)
        {
            UIAnchor o = LuaInterface.Funcs.GetObj (L, 1) as UIAnchor;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback (L, "nullobj call");
                LuaInterface.LuaDLL.lua_error (L);
                return 1;
            } else {
                UnityEngine.Vector2 _v2;
                _v2 = default (UnityEngine.Vector2);
                _v2 = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua (L, 2);
                o.pixelOffset = _v2;
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil (System.IntPtr L)
        {
            // Unlike the other callbacks, get_isnil never raises an error. It looks up the
            // userdata address in objs, so scripts can test a handle before calling the accessors.
            System.IntPtr ptr = LuaInterface.LuaDLL.lua_touserdata (L, 1);
            UIAnchor o = null;
            System.Object obj = null;
            // The key is the userdata pointer widened to a long, so the lookup works by address
            // and not by object identity.
            if (objs.TryGetValue (ptr.ToInt64 (), out obj)) {
                o = (UIAnchor)obj;
                // A known entry still reports true once Unity has destroyed the component. The
                // overloaded equality makes a dead UIAnchor compare equal to null.
                LuaInterface.LuaDLL.lua_pushboolean (L, (UnityEngine.Object)o == (UnityEngine.Object)null);
            } else {
                // An address with no entry in objs, whether never added or already removed, is
                // also reported as nil.
                LuaInterface.LuaDLL.lua_pushboolean (L, true);
            }
            return 1;
        }

        /// <summary>
        /// This is the same dictionary reference as LuaStatic.objs, so entries added or removed
        /// through LuaStatic are visible here immediately.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long,object> objs = LuaInterface.LuaStatic.objs;

        /// <summary>
        /// Dispatches on the initialization phase. Any other LuaInitializeType value falls through
        /// the switch and does nothing.
        /// </summary>
        public static void Initialize (System.IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType) {
            case LuaInitializeType.LUA_REGISTER:
                LuaUIAnchor.Register (L);
                break;
            case LuaInitializeType.LUA_SET_MTLINK:
                LuaUIAnchor.SetMtLink (L);
                break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType (typeof(UIAnchor));
                break;
            }
        }

        public static void Register (System.IntPtr L)
        {
            // The new table sits on top of the stack. In each following pair, the pushed function
            // is at -1 and the table at -2, and lua_setfield stores the function under the given
            // name and pops it.
            LuaInterface.LuaDLL.lua_newtable (L);
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.get_uiCamera);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "get_uiCamera");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.set_uiCamera);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "set_uiCamera");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.get_container);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "get_container");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.set_container);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "set_container");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.get_side);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "get_side");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.set_side);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "set_side");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.get_runOnlyOnce);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "get_runOnlyOnce");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.set_runOnlyOnce);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "set_runOnlyOnce");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.get_relativeOffset);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "get_relativeOffset");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.set_relativeOffset);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "set_relativeOffset");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.get_pixelOffset);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "get_pixelOffset");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.set_pixelOffset);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "set_pixelOffset");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaUIAnchor.get_isnil);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "get_isnil");
            // unbind is bound to LuaStatic.dummyFunction rather than to a UIAnchor-specific
            // callback.
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "unbind");
            // RegisterClassTable is called while the callback table is still on top. The pop
            // afterwards removes one slot, returning the stack to its height on entry.
            LuaInterface.LuaStatic.RegisterClassTable (L, typeof(UIAnchor));
            LuaInterface.LuaDLL.lua_pop (L, 1);
        }

        public static void SetMtLink (System.IntPtr L)
        {
            // GetClassTable looks up the class table by typeof(UIAnchor), the same key Register
            // passed to RegisterClassTable.
            LuaInterface.LuaStatic.GetClassTable (L, typeof(UIAnchor));
            // When GetClassMetatable reports true, lua_setmetatable at -2 attaches that metatable
            // to the class table and pops it. Either way, only the class table remains here.
            if (LuaInterface.LuaStatic.GetClassMetatable (L, typeof(UIAnchor))) {
                LuaInterface.LuaDLL.lua_setmetatable (L, -2);
            }
            // This new table gets a name field and a __gc handler, GameObjectGC. It is the table
            // later stored in package.loaded and possibly as a global.
            LuaInterface.LuaDLL.lua_newtable (L);
            LuaInterface.LuaDLL.lua_pushstring (L, "UIAnchor");
            LuaInterface.LuaDLL.lua_setfield (L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction (L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "__gc");
            // An empty table is pushed to become the metatable of the table built above.
            LuaInterface.LuaDLL.lua_newtable (L);
            LuaInterface.LuaDLL.lua_getglobal (L, "createcstable");
            // Each pushvalue at -4 copies the next earlier value, because the stack grows by one
            // with each push. The three calls pass the class table, the named table and the empty
            // table, in that order, to createcstable.
            LuaInterface.LuaDLL.lua_pushvalue (L, -4);
            LuaInterface.LuaDLL.lua_pushvalue (L, -4);
            LuaInterface.LuaDLL.lua_pushvalue (L, -4);
            // pcall takes three arguments and asks for no results, so on success the function and
            // its arguments are gone. The stack is left as class table, named table, empty table.
            LuaInterface.LuaDLL.lua_pcall (L, 3, 0, 0);
            // Sets the table that createcstable just filled as the metatable of the named table,
            // popping it.
            LuaInterface.LuaDLL.lua_setmetatable (L, -2);
            LuaInterface.LuaDLL.lua_getglobal (L, "package");
            LuaInterface.LuaDLL.lua_getfield (L, -1, "loaded");
            // At -3 sits the named table, below package and package.loaded. It is stored as
            // package.loaded["UIAnchor"], so a require of that name returns it.
            LuaInterface.LuaDLL.lua_pushvalue (L, -3);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "UIAnchor");
            // The global UIAnchor is set only when the type mapper accepts the short name.
            // Otherwise the table is reachable only through package.loaded.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName ("UIAnchor")) {
                LuaInterface.LuaDLL.lua_pushvalue (L, -3);
                LuaInterface.LuaDLL.lua_setglobal (L, "UIAnchor");
            }
            // Another copy of the named table is pushed for RegisterUserdataMetatable to link with
            // the UIAnchor type.
            LuaInterface.LuaDLL.lua_pushvalue (L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable (L, typeof(UIAnchor));
            // Pops five slots, matching the class table, the named table, package, package.loaded
            // and the copy pushed for registration.
            LuaInterface.LuaDLL.lua_pop (L, 5);
        }
    }
}
