/*
 * Exposes an ECReturnComponent's fields and its InvokeClick method to Lua as static C callbacks
 * that each take a Lua state. Every callback reads the component from stack slot 1 and raises a
 * Lua error with a traceback when it is missing. Otherwise a getter pushes one value and a setter
 * assigns the value found in slot 2. Initialize dispatches by phase. Register builds a table of
 * the callbacks and hands it to RegisterClassTable. SetMtLink starts from GetClassTable for the
 * same type, builds the userdata metatable, publishes it in package.loaded and registers it.
 */
using System;
using System.Collections.Generic;


namespace LuaGenerated
{
	public class LuaECReturnComponent
	{
		/// <summary>
		/// Aliases the shared LuaStatic.objs dictionary, keyed by a userdata pointer converted to a
		/// long; get_isnil reads it directly.
		/// </summary>
		static public readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

		static LuaInterface.lua_CFunction tc;
		static LuaInterface.lua_CFunction td;
		static LuaInterface.lua_CFunction te;
		static LuaInterface.lua_CFunction tf;
		static LuaInterface.lua_CFunction tg;
		static LuaInterface.lua_CFunction th;
		static LuaInterface.lua_CFunction ti;
		static LuaInterface.lua_CFunction tj;
		static LuaInterface.lua_CFunction tk;
		static LuaInterface.lua_CFunction tl;
		static LuaInterface.lua_CFunction tm;
		static LuaInterface.lua_CFunction tn;
		static LuaInterface.lua_CFunction tq;
		static LuaInterface.lua_CFunction ts;

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_nType(IntPtr L)
		{
			// The as-cast yields null both when slot 1 holds nothing and when it holds an object
			// of another type, so either case takes the error path below.
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// The enum is cast to int, so Lua sees only its numeric value, never a member name.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.nType);

			// Getters return 1 because they leave exactly one result on the Lua stack; setters
			// return 0.
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_nType(IntPtr L)
		{
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// A C# enum cast does not check range, so an integer that names no TargetType member
			// is stored as it is.
			obj.nType = (ECReturnComponent.TargetType)LuaInterface.LuaDLL.lua_tointeger(L, 2);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_TargetObj(IntPtr L)
		{
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// If TargetObj is a Unity object, its overloaded == treats a destroyed object as null,
			// so a destroyed target reaches Lua as null rather than as the stale object.
			if(obj.TargetObj == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.TargetObj);
			}
			

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_TargetObj(IntPtr L)
		{
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// A nil in slot 2 clears the target. Any other value must be a GameObject, or the
			// explicit cast throws InvalidCastException.
			if(!LuaInterface.LuaDLL.lua_isnil(L,2))
			{
				obj.TargetObj = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.TargetObj = null;
			}
			
            return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_TargetPanelName(IntPtr L)
		{
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			LuaInterface.LuaDLL.lua_pushstring(L,obj.TargetPanelName);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_TargetPanelName(IntPtr L)
		{
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// The string from slot 2 is stored unchanged, with no trimming or validation.
			obj.TargetPanelName = LuaInterface.LuaDLL.lua_tostring(L, 2);

            return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_TargetObjName(IntPtr L)
		{
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			LuaInterface.LuaDLL.lua_pushstring(L,obj.TargetObjName);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_TargetObjName(IntPtr L)
		{
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			obj.TargetObjName = LuaInterface.LuaDLL.lua_tostring(L, 2);

            return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_nPriority(IntPtr L)
		{
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			LuaInterface.LuaDLL.lua_pushinteger(L, obj.nPriority);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int set_nPriority(IntPtr L)
		{
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// The priority is stored as lua_tointeger returns it, with no range check.
			obj.nPriority = LuaInterface.LuaDLL.lua_tointeger(L, 2);

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int InvokeClick(IntPtr L)
		{
			ECReturnComponent obj = LuaInterface.Funcs.GetObj(L, 1) as ECReturnComponent;

			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// The click result, if any, is not passed back, so Lua receives no return values.
			obj.InvokeClick();

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// Unlike the other callbacks, this one does not use GetObj. It looks up the raw
			// userdata pointer in objs, so it can answer for a value that never had an entry.
			IntPtr p = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			ECReturnComponent v = null;
			object o = null;

			// An unregistered pointer counts as nil. A registered entry counts as nil only when it
			// compares equal to null, for example a destroyed Unity object if ECReturnComponent is
			// one.
			if (objs.TryGetValue(p.ToInt64(), out o))
			{
				// This cast throws if the entry stored under this pointer is not an
				// ECReturnComponent.
				v = (ECReturnComponent)o;
				LuaInterface.LuaDLL.lua_pushboolean(L, v == null);
			}
			else
				LuaInterface.LuaDLL.lua_pushboolean(L, true);

			return 1;
		}

		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			// Any phase value not listed here falls through and does nothing for this type.
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(ECReturnComponent));
					break;
			}

		}

		public static void Register(IntPtr L)
		{
			// Each pushcfunction followed by setfield at index -2 stores the function under its
			// name and pops it, which leaves the new table on top for the next pair.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_nType);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_nType");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_nType);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_nType");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_TargetObj);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_TargetObj");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_TargetObj);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_TargetObj");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_TargetPanelName);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_TargetPanelName");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_TargetPanelName);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_TargetPanelName");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_TargetObjName);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_TargetObjName");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_TargetObjName);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_TargetObjName");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_nPriority);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_nPriority");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_nPriority);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_nPriority");
			LuaInterface.LuaDLL.lua_pushcfunction(L, InvokeClick);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "InvokeClick");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // The name unbind is bound to LuaStatic.dummyFunction rather than to any member of
            // this class.
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(ECReturnComponent));
			// Pops the method table once RegisterClassTable has it, so Register leaves the stack
			// at its starting height.
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaInterface.LuaStatic.GetClassTable(L, typeof(ECReturnComponent));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(ECReturnComponent)))
			{
				// Gives the class table its metatable and pops the metatable, which leaves only
				// the class table on the stack.
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}

			// This new table becomes the userdata metatable. Its name field identifies the type,
			// and its __gc field hands collection to GameObjectGC.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "ECReturnComponent");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");

			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");

			LuaInterface.LuaDLL.lua_newtable(L);
			// The stack is now class table, metatable, empty table, function. Each pushvalue at -4
			// copies one of the first three tables, so createcstable gets them in their original
			// order.
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// After the call consumes the function and its three arguments, the empty table sits
			// on top. This sets it as the metatable of the userdata metatable and pops it.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);


			// Find the  module and set it

			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			// The copy at -3 is the userdata metatable, so require of ECReturnComponent returns
			// that table.
			LuaInterface.LuaDLL.lua_setfield(L, -2, "ECReturnComponent");


			// Publishing a global is allowed only when the mapper accepts the short name. This
			// keeps a name that fails that check out of the global table.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ECReturnComponent"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "ECReturnComponent");
			}

			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(ECReturnComponent));

			// The five slots removed are the class table, the userdata metatable, package,
			// package.loaded and the copy pushed for RegisterUserdataMetatable.
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
