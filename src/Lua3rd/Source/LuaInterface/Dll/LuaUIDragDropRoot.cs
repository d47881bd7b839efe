/*
 * Exposes UIDragDropRoot's static root Transform to Lua through a getter and setter, along with a
 * nil check on userdata pointers. Register and SetMtLink build the function table, metatables and
 * module name in the same way as for UIDragDropItem.
 */
namespace LuaGenerated
{
	using LuaInterface;
    using System;
    using System.Collections.Generic;
	public class LuaUIDragDropRoot
	{
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_root(IntPtr L)
		{
			// Static property, so no self is read; a null root is pushed as null.
			if (UIDragDropRoot.root == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, UIDragDropRoot.root);
			}
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_root(IntPtr L)
		{
            // Slot 1 is the new value because a static setter has no self. Nil clears root, and
            // any other value has to be a Transform or the direct cast throws.
            if(!LuaDLL.lua_isnil(L, 1))
            {
			    UIDragDropRoot.root = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                UIDragDropRoot.root = null;
            }
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// Pointers absent from the shared objs map count as nil. A registered entry counts as
			// nil when its reference compares equal to null.
			IntPtr ud = LuaDLL.lua_touserdata(L, 1);
			UIDragDropRoot t = null;
			object o = null;

			if (objs.TryGetValue(ud.ToInt64(), out o))
			{
				t = (UIDragDropRoot)o;

				LuaDLL.lua_pushboolean(L, t == null);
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
				case LuaInitializeType.LUA_REGISTER: Register(L);break;
				case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L);break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(UIDragDropRoot));break;
			}
		}

		public static void Register(IntPtr L)
		{
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_root);
			LuaDLL.lua_setfield(L, -2, "get_root");

			LuaDLL.lua_pushcfunction(L, set_root);
			LuaDLL.lua_setfield(L, -2, "set_root");

			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");

			// unbind maps to LuaStatic.dummyFunction, and the pop below removes this table after
			// RegisterClassTable.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");

			LuaStatic.RegisterClassTable(L, typeof(UIDragDropRoot));
			LuaDLL.lua_pop(L, 1);			
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UIDragDropRoot));
			if (LuaStatic.GetClassMetatable(L, typeof(UIDragDropRoot)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}

			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIDragDropRoot");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);

			// Each pushvalue -4 copies the class table, then the named table, then the empty
			// table, so createcstable receives them in that order.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// Makes the empty table the metatable of the named table.
			LuaDLL.lua_setmetatable(L, -2);;
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			// require of UIDragDropRoot then returns the named table.
			LuaDLL.lua_setfield(L, -2, "UIDragDropRoot");

			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIDragDropRoot"))
			{
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setglobal(L, "UIDragDropRoot");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIDragDropRoot));
			// The pop of 5 clears the class table, named table, package, loaded and the copy
			// pushed for RegisterUserdataMetatable.
			LuaDLL.lua_pop(L, 5);			
		}
	}

}
