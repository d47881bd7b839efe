/*
 * Exposes UIScrollListItem to Lua: its mItemIndex can be read and written, and get_isnil tests
 * whether a userdata still maps to an object. Register collects these callbacks under their Lua
 * names. SetMtLink creates a metatable named UIScrollListItem with a __gc hook, links it through
 * createcstable, and publishes it in package.loaded and, when the short name is valid, as a
 * global.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaUIScrollListItem
	{
		/// <summary>
		/// Argument 1 must resolve to a UIScrollListItem; otherwise a traceback is recorded and a
		/// Lua error raised.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_mItemIndex(IntPtr L)
		{
			UIScrollListItem listItem = Funcs.GetObj(L, 1) as UIScrollListItem;
			if (listItem == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushinteger(L, listItem.mItemIndex);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_mItemIndex(IntPtr L)
		{
			UIScrollListItem listItem = Funcs.GetObj(L, 1) as UIScrollListItem;
			if (listItem == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// A non-numeric argument 2 stores 0, because lua_tointeger returns 0 for it.
			listItem.mItemIndex = LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr userData = LuaDLL.lua_touserdata(L, 1);
			UIScrollListItem listItem = null;
			object found = null;
			// The lookup uses the userdata address, so a stale or unknown handle yields true
			// rather than an error.
			if (objs.TryGetValue(userData.ToInt64(), out found))
			{
				listItem = (UIScrollListItem)found;
				LuaDLL.lua_pushboolean(L, listItem == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		/// <summary>
		/// LUA_REGISTER must run before LUA_SET_MTLINK, because SetMtLink reads the class table
		/// that Register stores.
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
				LuaStringToTypeMapper.Instance.AddClassType(typeof(UIScrollListItem));
				break;
			}
		}

		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_mItemIndex);
			LuaDLL.lua_setfield(L, -2, "get_mItemIndex");
			LuaDLL.lua_pushcfunction(L, set_mItemIndex);
			LuaDLL.lua_setfield(L, -2, "set_mItemIndex");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(UIScrollListItem));
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UIScrollListItem));
			if (LuaStatic.GetClassMetatable(L, typeof(UIScrollListItem)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIScrollListItem");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			// createcstable receives copies of the class table, the new metatable and a fresh
			// table, which then becomes that metatable's metatable.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIScrollListItem");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIScrollListItem"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIScrollListItem");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIScrollListItem));
			// Clears the class table, metatable, package, loaded and the metatable copy.
			LuaDLL.lua_pop(L, 5);
		}

		/// <summary>
		/// Shares LuaStatic.objs, keyed by userdata address.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;
	}
}
