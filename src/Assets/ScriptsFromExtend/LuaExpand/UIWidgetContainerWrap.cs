/*
 * Exposes the UIWidgetContainer type to Lua through the native Lua API. A loader calls Initialize
 * with one phase at a time. Register builds a class table holding get_isnil and a no-op unbind.
 * SetMtLink links metatables and publishes a second table under package.loaded and possibly as a
 * global. get_isnil resolves userdata through the shared objs map, keyed by userdata address.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaUIWidgetContainer
    {
        static LuaInterface.lua_CFunction cachedFunction1;
        static LuaInterface.lua_CFunction cachedFunction2;
        static LuaInterface.lua_CFunction cachedFunction3;

        public LuaUIWidgetContainer()
        {
        }

        /// <summary>
        /// Maps a userdata address, as a long, to the managed object it wraps; this is the same
        /// dictionary as LuaStatic.objs.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            System.IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            UIWidgetContainer o = null;
            object obj = null;

            // An address missing from the map reports true, so Lua treats unknown userdata as nil.
            if (objs.TryGetValue(udata.ToInt64(), out obj))
            {
                o = (UIWidgetContainer)obj;
                LuaDLL.lua_pushboolean(L, o == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }
            // The one boolean left on the Lua stack is the single return value.
            return 1;
        }

		
		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
			switch (initializeType) {
				case LuaInitializeType.LUA_REGISTER:
				Register(L);
				break;
				case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink(L);
				break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
				LuaStringToTypeMapper.Instance.AddClassType (typeof(UIWidgetContainer));
				break;
			}
		}
		
		public static void Register(System.IntPtr L) {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable (L, typeof(UIWidgetContainer));
			LuaDLL.lua_pop(L, 1);
		}
		
		public static void SetMtLink(System.IntPtr L) {
			LuaStatic.GetClassTable (L, typeof(UIWidgetContainer));
			if (LuaStatic.GetClassMetatable (L, typeof(UIWidgetContainer))) {
				LuaDLL.lua_setmetatable (L, -2);
			}
			LuaDLL.lua_newtable (L);
			LuaDLL.lua_pushstring (L, "UIWidgetContainer");
			LuaDLL.lua_setfield (L, -2, "name");

			LuaDLL.lua_pushcfunction (L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield (L, -2, "__gc");
			LuaDLL.lua_newtable (L);
			// The stack holds the class table, the named table and a new table; each push of index
			// -4 copies the next of these, so createcstable receives them in that order and
			// returns nothing.
			LuaDLL.lua_getglobal (L, "createcstable");
			LuaDLL.lua_pushvalue (L, -4);
			LuaDLL.lua_pushvalue (L, -4);
			LuaDLL.lua_pushvalue (L, -4);
			LuaDLL.lua_pcall (L, 3, 0, 0);
			// The new table becomes the metatable of the named table, which package.loaded and the
			// optional global then receive.
			LuaDLL.lua_setmetatable (L, -2);
			LuaDLL.lua_getglobal (L, "package");
			LuaDLL.lua_getfield (L, -1, "loaded");
			LuaDLL.lua_pushvalue (L, -3);
			LuaDLL.lua_setfield (L, -2, "UIWidgetContainer");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName ("UIWidgetContainer")) {
				LuaDLL.lua_pushvalue (L, -3);
				LuaDLL.lua_setglobal (L, "UIWidgetContainer");
			}
			LuaDLL.lua_pushvalue (L, -3);
			LuaStatic.RegisterUserdataMetatable (L, typeof(UIWidgetContainer));
			LuaDLL.lua_pop (L, 5);
		}
    }
}
