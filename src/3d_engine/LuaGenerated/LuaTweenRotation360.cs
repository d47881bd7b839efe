/*
 * Exposes TweenRotation360 to Lua with no property or method wrappers of its own. Its function
 * table holds only get_isnil and an unbind stub, and setup follows the same Initialize phases,
 * class table registration and metatable chain as LuaTweenRotation.
 */
namespace LuaGenerated
{
	public class LuaTweenRotation360
	{
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L)
		{
			System.IntPtr ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			var objPtr = ptr.ToInt64();
			TweenRotation360 self = null;
			System.Object o = null;
			// Looks up the userdata address in the shared objs map; an absent key reports true,
			// and a present one reports whether the stored reference equals null.
			if (objs.TryGetValue(objPtr, out o))
			{
				self = (TweenRotation360)o;
				LuaInterface.LuaDLL.lua_pushboolean(L, self == null);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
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
					LuaStringToTypeMapper.Instance.AddClassType(typeof(TweenRotation360));
					break;
			}

		}

		public static void Register(System.IntPtr L)
		{
			LuaInterface.LuaDLL.lua_newtable(L);

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind maps to dummyFunction, so the name exists on this type as well.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(TweenRotation360));
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(System.IntPtr L)
		{
			LuaInterface.LuaStatic.GetClassTable(L, typeof(TweenRotation360));

			int metatable = LuaInterface.LuaDLL.lua_gettop(L);
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(TweenRotation360)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}

			LuaInterface.LuaDLL.lua_newtable(L);
			int metatable2 = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "TweenRotation360");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");

			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, metatable2, "__gc");

			LuaInterface.LuaDLL.lua_newtable(L);
			int top = LuaInterface.LuaDLL.lua_gettop(L);

			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, metatable);
			LuaInterface.LuaDLL.lua_pushvalue(L, metatable2);
			LuaInterface.LuaDLL.lua_pushvalue(L, top);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// After the pcall, this pops the empty table and makes it the metatable of metatable2.
			// The next steps publish metatable2 under package.loaded and, when the mapper accepts
			// the name, as a global.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "TweenRotation360");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenRotation360"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "TweenRotation360");
			}
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(TweenRotation360));
			// Pops the class table, metatable2, package, loaded and the copy pushed for
			// RegisterUserdataMetatable.
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}

		/// <summary>
		/// Alias of LuaStatic.objs, read by get_isnil.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
	}
}
