/*
 * Exposes UIScrollList to Lua through static callbacks that read or write CellSize, segment and
 * trim, fetch an item Transform by index, and test whether a userdata still maps to an object.
 * Register puts these callbacks in a method table keyed by Lua name. SetMtLink then builds the
 * type's named metatable, passes it to the Lua function createcstable and publishes it. Initialize
 * runs whichever of these setup phases is requested.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaUIScrollList
	{
		/// <summary>
		/// The object is Lua argument 1; if it is absent or not a UIScrollList, a Lua error with a
		/// traceback is raised. The int returned is the Lua result count: 1 for getters, 0 for
		/// setters.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_CellSize(IntPtr L)
		{
			UIScrollList scrollList = Funcs.GetObj(L, 1) as UIScrollList;
			if (scrollList == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushinteger(L, scrollList.CellSize);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_CellSize(IntPtr L)
		{
			UIScrollList scrollList = Funcs.GetObj(L, 1) as UIScrollList;
			if (scrollList == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// lua_tointeger gives 0 for a non-numeric argument 2, so a bad value sets CellSize to
			// 0 instead of failing.
			scrollList.CellSize = LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_segment(IntPtr L)
		{
			UIScrollList scrollList = Funcs.GetObj(L, 1) as UIScrollList;
			if (scrollList == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushinteger(L, scrollList.segment);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_segment(IntPtr L)
		{
			UIScrollList scrollList = Funcs.GetObj(L, 1) as UIScrollList;
			if (scrollList == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			scrollList.segment = LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_trim(IntPtr L)
		{
			UIScrollList scrollList = Funcs.GetObj(L, 1) as UIScrollList;
			if (scrollList == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushboolean(L, scrollList.trim);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_trim(IntPtr L)
		{
			UIScrollList scrollList = Funcs.GetObj(L, 1) as UIScrollList;
			if (scrollList == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// lua_toboolean is false only for nil and false, so a missing argument turns trim off,
			// while 0 turns it on.
			scrollList.trim = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int getItem(IntPtr L)
		{
			UIScrollList scrollList = Funcs.GetObj(L, 1) as UIScrollList;
			if (scrollList == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			int index = 0;
			index = LuaDLL.lua_tointeger(L, 2);
			UnityEngine.Transform item = scrollList.getItem(index);
			// A null item is still pushed, so Lua receives exactly one result.
			if (item == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, item);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// This looks up the raw userdata address in objs instead of calling Funcs.GetObj, so
			// it raises no error: it returns true for an unknown address or a null entry.
			IntPtr userData = LuaDLL.lua_touserdata(L, 1);
			UIScrollList scrollList = null;
			object found = null;
			if (objs.TryGetValue(userData.ToInt64(), out found))
			{
				scrollList = (UIScrollList)found;
				LuaDLL.lua_pushboolean(L, scrollList == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		/// <summary>
		/// SetMtLink fetches the class table that Register records, so LUA_REGISTER must run before
		/// LUA_SET_MTLINK.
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
				LuaStringToTypeMapper.Instance.AddClassType(typeof(UIScrollList));
				break;
			}
		}

		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_CellSize);
			LuaDLL.lua_setfield(L, -2, "get_CellSize");
			LuaDLL.lua_pushcfunction(L, set_CellSize);
			LuaDLL.lua_setfield(L, -2, "set_CellSize");
			LuaDLL.lua_pushcfunction(L, get_segment);
			LuaDLL.lua_setfield(L, -2, "get_segment");
			LuaDLL.lua_pushcfunction(L, set_segment);
			LuaDLL.lua_setfield(L, -2, "set_segment");
			LuaDLL.lua_pushcfunction(L, get_trim);
			LuaDLL.lua_setfield(L, -2, "get_trim");
			LuaDLL.lua_pushcfunction(L, set_trim);
			LuaDLL.lua_setfield(L, -2, "set_trim");
			LuaDLL.lua_pushcfunction(L, getItem);
			LuaDLL.lua_setfield(L, -2, "getItem");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(UIScrollList));
			// Pops the method table pushed above.
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UIScrollList));
			if (LuaStatic.GetClassMetatable(L, typeof(UIScrollList)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIScrollList");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			// The stack is class, M, T; each pushvalue(-4) copies them in turn, so
			// createcstable(class, M, T) runs and T then becomes M's metatable.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);
			// package.loaded.UIScrollList lets require return M; the global is set only for a
			// valid short name.
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIScrollList");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIScrollList"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIScrollList");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIScrollList));
			// Pops the five values left here: class table, M, package, loaded and M's copy.
			LuaDLL.lua_pop(L, 5);
		}

		/// <summary>
		/// The same dictionary as LuaStatic.objs, keyed by userdata address.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
	}
}
