/*
 * Exposes UIDragDropItem to Lua as C functions that read their arguments from the Lua stack and
 * push their results back onto it. The instance accessors and the two drag methods take the object
 * from slot 1 and raise a Lua error when it is missing. The draggedItems pair works on the static
 * list and takes no object. Initialize dispatches by setup phase: Register builds and registers
 * the function table, SetMtLink links the metatables and the module name, and the type-name phase
 * adds the class to LuaStringToTypeMapper.
 */
namespace LuaGenerated
{
	using LuaInterface;
    using System;
    using System.Collections.Generic;
	public class LuaUIDragDropItem
	{
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_restriction(IntPtr L)
		{
			// Slot 1 is the Lua-side self; the as-cast turns a missing or wrongly typed value into
			// null, which the check below reports.
			UIDragDropItem o = LuaInterface.Funcs.GetObj(L, 1) as UIDragDropItem;

			if (o == null)
			{
				// traceback attaches a stack trace to the message, and lua_error then raises it as
				// a Lua error.
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Restriction is an enum, so it crosses to Lua as its integer value, and
			// set_restriction casts the integer back.
			LuaDLL.lua_pushinteger(L, (int)o.restriction);
			// The return value is the number of results this function leaves on the Lua stack.
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_restriction(IntPtr L)
		{
			UIDragDropItem o = LuaInterface.Funcs.GetObj(L, 1) as UIDragDropItem;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Slot 2 holds the new value; the cast does no range check, so an integer that names
			// no Restriction member is stored as is.
			o.restriction = (UIDragDropItem.Restriction)LuaDLL.lua_tointeger(L, 2);
			// Setters return 0 because they leave no result for Lua.
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_cloneOnDrag(IntPtr L)
		{
			UIDragDropItem o = LuaInterface.Funcs.GetObj(L, 1) as UIDragDropItem;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean(L, o.cloneOnDrag);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_cloneOnDrag(IntPtr L)
		{
			UIDragDropItem o = LuaInterface.Funcs.GetObj(L, 1) as UIDragDropItem;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Lua truthiness applies: every value except nil and false becomes true.
			o.cloneOnDrag = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_pressAndHoldDelay(IntPtr L)
		{
			UIDragDropItem o = LuaInterface.Funcs.GetObj(L, 1) as UIDragDropItem;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushnumber(L, o.pressAndHoldDelay);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_pressAndHoldDelay(IntPtr L)
		{
			UIDragDropItem o = LuaInterface.Funcs.GetObj(L, 1) as UIDragDropItem;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Lua numbers arrive as double and are narrowed to float, so any precision beyond
			// float is lost.
			o.pressAndHoldDelay = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_interactable(IntPtr L)
		{
			UIDragDropItem o = LuaInterface.Funcs.GetObj(L, 1) as UIDragDropItem;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean(L, o.interactable);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_interactable(IntPtr L)
		{
			UIDragDropItem o = LuaInterface.Funcs.GetObj(L, 1) as UIDragDropItem;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			o.interactable = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		/// <summary>
		/// Shared map from a userdata pointer, read as a long, to its C# object; get_isnil looks
		/// objects up here.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_draggedItems(IntPtr L)
		{
			int count = 0;
			// Static property, so no self is read; the result is a fresh 1-based Lua array built
			// from the current list.
			LuaDLL.lua_newtable(L);

				List<UIDragDropItem> ret = UIDragDropItem.draggedItems;
				for (int i = 0; i < ret.Count; i++)
                {
				    if (ret[i] == null)
				    {
				        LuaStatic.AddGameObject2Lua(L, null);
				    }
				    else
				    {
				        LuaStatic.AddGameObject2Lua(L, ret[i]);
				    }
					// The item is already on top; the key is pushed and moved below it, giving
					// table, key, item, so settable on -3 stores table[count] = item and pops
					// both. For the second item, key 2 is stored as t[2].
					count++;
					LuaDLL.lua_pushnumber(L, count);
					LuaDLL.lua_insert(L, -2);
					LuaDLL.lua_settable(L, -3);
				}

				return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_draggedItems(IntPtr L)
		{
			
			// The old list is replaced rather than cleared, so code still holding it keeps its
			// contents. Slot 1 is the Lua table because a static setter has no self.
			UIDragDropItem.draggedItems = new List<UIDragDropItem>();
			int length = LuaDLL.lua_objlen(L, 1);
			for (int i=0; i<length; i++)
            {
                UIDragDropItem v = null;
                LuaDLL.lua_pushinteger(L, i+1);
                LuaDLL.lua_gettable(L, 1);
                // Nil entries become null so list positions match the Lua indices; a non-nil value
                // that is not a UIDragDropItem makes the direct cast throw.
                if(!LuaDLL.lua_isnil(L, -1))
                {
			        v = (UIDragDropItem)LuaInterface.Funcs.GetObj(L, -1);
                }
                else
                {
				    v = null;
			    }

				// Pops the fetched entry so the source table stays at slot 1 and the stack does
				// not grow with each loop.
				LuaDLL.lua_pop(L, 1);
				UIDragDropItem.draggedItems.Add(v);
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int StartDragging(IntPtr L)
		{
            UIDragDropItem o = LuaInterface.Funcs.GetObj(L, 1) as UIDragDropItem;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			o.StartDragging();
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int StopDragging(IntPtr L)
		{
            UIDragDropItem o = LuaInterface.Funcs.GetObj(L, 1) as UIDragDropItem;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

            // Slot 2 is optional: nil passes null to StopDragging, and any other value has to be a
            // GameObject or the cast throws.
            UnityEngine.GameObject go = null;
            if(!LuaDLL.lua_isnil(L, 2))
            {
			    go = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                go = null;
            }

            o.StopDragging(go);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// Reads the raw userdata pointer instead of going through GetObj. Pointers absent from
			// objs count as nil, and a registered entry counts as nil when its reference compares
			// equal to null.
			IntPtr ud = LuaDLL.lua_touserdata(L, 1);
			UIDragDropItem t = null;
			object o = null;

			if (objs.TryGetValue(ud.ToInt64(), out o))
			{
				t = (UIDragDropItem)o;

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
			// Any other phase value does nothing.
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER: Register(L);break;
				case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L);break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(UIDragDropItem));break;
			}
		}

		public static void Register(IntPtr L)
		{
			// Maps each Lua name to its function above, with unbind bound to
			// LuaStatic.dummyFunction.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_restriction);
			LuaDLL.lua_setfield(L, -2, "get_restriction");

			LuaDLL.lua_pushcfunction(L, set_restriction);
			LuaDLL.lua_setfield(L, -2, "set_restriction");

			LuaDLL.lua_pushcfunction(L, get_cloneOnDrag);
			LuaDLL.lua_setfield(L, -2, "get_cloneOnDrag");

			LuaDLL.lua_pushcfunction(L, set_cloneOnDrag);
			LuaDLL.lua_setfield(L, -2, "set_cloneOnDrag");

			LuaDLL.lua_pushcfunction(L, get_pressAndHoldDelay);
			LuaDLL.lua_setfield(L, -2, "get_pressAndHoldDelay");

			LuaDLL.lua_pushcfunction(L, set_pressAndHoldDelay);
			LuaDLL.lua_setfield(L, -2, "set_pressAndHoldDelay");

			LuaDLL.lua_pushcfunction(L, get_interactable);
			LuaDLL.lua_setfield(L, -2, "get_interactable");

			LuaDLL.lua_pushcfunction(L, set_interactable);
			LuaDLL.lua_setfield(L, -2, "set_interactable");

			LuaDLL.lua_pushcfunction(L, get_draggedItems);
			LuaDLL.lua_setfield(L, -2, "get_draggedItems");

			LuaDLL.lua_pushcfunction(L, set_draggedItems);
			LuaDLL.lua_setfield(L, -2, "set_draggedItems");

			LuaDLL.lua_pushcfunction(L, StartDragging);
			LuaDLL.lua_setfield(L, -2, "StartDragging");
			
			LuaDLL.lua_pushcfunction(L, StopDragging);
            LuaDLL.lua_setfield(L, -2, "StopDragging");

			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");

			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");

			LuaStatic.RegisterClassTable(L, typeof(UIDragDropItem));
			// Removes the function table pushed at the start of Register.
			LuaDLL.lua_pop(L, 1);			
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(UIDragDropItem));
			// When this returns true, the value on top becomes the metatable of the value just
			// below it, the class table.
			if (LuaStatic.GetClassMetatable(L, typeof(UIDragDropItem)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}

			// A table carrying the type name and GameObjectGC as __gc, followed by an empty table;
			// both go to createcstable together with the class table.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIDragDropItem");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);

			// The stack is class table, named table, empty table, function; each pushvalue -4
			// copies the next of the three. createcstable(classTable, namedTable, emptyTable)
			// therefore runs in protected mode with no results.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// Pops the empty table and makes it the metatable of the named table.
			LuaDLL.lua_setmetatable(L, -2);;
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			// Sets package.loaded.UIDragDropItem to the named table, so require returns it.
			LuaDLL.lua_setfield(L, -2, "UIDragDropItem");

			// The global of the same name is set only when the mapper accepts the short name.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIDragDropItem"))
			{
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setglobal(L, "UIDragDropItem");
			}
			// The stack is class table, named table, package, loaded. A copy of the named table is
			// pushed for RegisterUserdataMetatable, and the pop of 5 counts that copy along with
			// the four below it.
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIDragDropItem));
			LuaDLL.lua_pop(L, 5);			
		}
	}

}
