/*
 * Exposes the target and state members of UIButtonActivate to Lua as get_/set_ C functions, plus
 * get_isnil for checking a userdata handle. Initialize runs in phases: LUA_REGISTER builds the
 * function table and registers it as the class table, LUA_SET_MTLINK later fetches that table and
 * builds the userdata metatable, and LUA_ADD_TYPE_NAME records the type with the string-to-type
 * mapper. Each accessor expects the instance in stack slot 1 and raises a Lua error with a
 * traceback when that slot does not resolve to a UIButtonActivate.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaUIButtonActivate
    {
        /// <summary>
        /// Lookup from a userdata pointer value to its C# object, shared with LuaStatic; get_isnil
        /// reads it directly.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;


        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_target(IntPtr L)
        {
            UIButtonActivate self = Funcs.GetObj(L, 1) as UIButtonActivate;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // A null target is still pushed, so Lua always receives exactly one result.
            if (self.target == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
				LuaStatic.AddGameObject2Lua(L, self.target);
			}
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_target(IntPtr L)
        {
            UIButtonActivate self = Funcs.GetObj(L, 1) as UIButtonActivate;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Lua nil clears the target; any other value must resolve to a GameObject, or the cast
            // throws.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                self.target = (UnityEngine.GameObject)Funcs.GetObj(L, 2);
            }
            else
            {
				self.target = null;
			}
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int get_state(IntPtr L)
        {
            UIButtonActivate self = Funcs.GetObj(L, 1) as UIButtonActivate;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            LuaDLL.lua_pushboolean(L, self.state);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
        public static int set_state(IntPtr L)
        {
            UIButtonActivate self = Funcs.GetObj(L, 1) as UIButtonActivate;
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Uses Lua truthiness: nil and false become false, and any other value, including 0,
            // becomes true.
            self.state = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

		[MonoPInvokeCallbackAttribute(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr ptr = LuaDLL.lua_touserdata(L, 1);

			UIButtonActivate self = null;
			object val = null;
			// A pointer missing from objs means the C# side no longer tracks the object, so it
			// reports nil (true).
			if (objs.TryGetValue(ptr.ToInt64(), out val))
			{
				self = (UIButtonActivate)val;
				LuaDLL.lua_pushboolean(L, self == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}

			return 1;
		}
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIButtonActivate));
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Builds the method table, including a no-op unbind, then hands it to LuaStatic as the
        /// class table and pops it.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_target));
			LuaDLL.lua_setfield(L, -2, "get_target");
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_target));
			LuaDLL.lua_setfield(L, -2, "set_target");
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_state));
			LuaDLL.lua_setfield(L, -2, "get_state");
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_state));
			LuaDLL.lua_setfield(L, -2, "set_state");
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isnil));
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.dummyFunction));
			LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UIButtonActivate));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            // Stack starts as [classTable]; if a class metatable exists, it is attached and
            // popped.
            LuaStatic.GetClassTable(L, typeof(UIButtonActivate));
            if (LuaStatic.GetClassMetatable(L, typeof(UIButtonActivate)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);

            LuaDLL.lua_pushstring(L, "UIButtonActivate");
            LuaDLL.lua_setfield(L, -2, "name");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.GameObjectGC));
            LuaDLL.lua_setfield(L, -2, "__gc");

			// Stack: [classTable, mt, t3]; the three pushes of index -4 copy classTable, mt and t3
			// in turn as createcstable's arguments, then t3 becomes mt's metatable.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);

			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// Index -3 is mt here, not classTable, so package.loaded.UIButtonActivate and the
			// optional global both hold the new metatable.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIButtonActivate");

			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIButtonActivate"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIButtonActivate");
			}

			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIButtonActivate));

			// Pops the pushed tables along with package and loaded.
			LuaDLL.lua_pop(L, 5);
        }
    }
}
