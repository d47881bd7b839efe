/*
 * Exposes the fields and methods of a UITable to Lua scripts as static C functions. Each function
 * reads its target object from stack slot 1 and its arguments from slot 2 onward. Initialize runs
 * in phases. Register collects every function into one table and hands it to RegisterClassTable
 * under the UITable type. SetMtLink then fetches that class table back, builds the table Lua code
 * sees as UITable, and publishes it through package.loaded and, when the mapper allows, a global.
 * get_isnil reads the objs dictionary, which is the same instance as LuaStatic.objs.
 */
using System;
using LuaInterface;
using LuaInterface.LuaWrap;
using System.Collections.Generic;
using UnityEngine;

namespace LuaGenerated
{
	public class LuaUITable
	{
		/// <summary>
		/// Only the reference is copied, so this is the same dictionary as LuaStatic.objs;
		/// get_isnil keys it by a userdata pointer converted to a 64-bit integer.
		/// </summary>
		public static readonly Dictionary<long,object> objs = LuaInterface.LuaStatic.objs;

		static LuaInterface.lua_CFunction ded;

		static LuaInterface.lua_CFunction dee;

		static LuaInterface.lua_CFunction deg;

		static LuaInterface.lua_CFunction deh;

		static LuaInterface.lua_CFunction dei;

		static LuaInterface.lua_CFunction dej;

		static LuaInterface.lua_CFunction dek;

		static LuaInterface.lua_CFunction dem;

		static LuaInterface.lua_CFunction den;

		static LuaInterface.lua_CFunction deo;

		static LuaInterface.lua_CFunction dep;

		static LuaInterface.lua_CFunction deq;

		static LuaInterface.lua_CFunction der;

		static LuaInterface.lua_CFunction des;

		static LuaInterface.lua_CFunction det;

		static LuaInterface.lua_CFunction deu;

		static LuaInterface.lua_CFunction dev;

		static LuaInterface.lua_CFunction dew;

		static LuaInterface.lua_CFunction dex;

		static LuaInterface.lua_CFunction dey;

		static LuaInterface.lua_CFunction dez;

		static LuaInterface.lua_CFunction dfa;

		static LuaInterface.lua_CFunction dfb;

		static LuaInterface.lua_CFunction dfc;

		static LuaInterface.lua_CFunction dfd;

		static LuaInterface.lua_CFunction dfe;

		static LuaInterface.lua_CFunction dff;

		public LuaUITable()
		{
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_sortNamePrefix(System.IntPtr L)
		{
			// The as-cast yields null both when GetObj returns null and when the object is not a
			// UITable, so both cases take the error path below.
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				// The traceback message is recorded before lua_error raises the Lua error; the
				// following return 1 matters only if lua_error returns to this method.
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// Exactly one value is pushed, so the method returns 1 to tell Lua how many results to
			// take.
			LuaInterface.LuaDLL.lua_pushstring(L, obj.sortNamePrefix);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_sortNamePrefix(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// Setters read the new value from slot 2 and return 0 because nothing is pushed back.
			obj.sortNamePrefix = LuaInterface.LuaDLL.lua_tostring(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_repositionNow(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// lua_toboolean follows Lua truthiness: only nil and false give false, so passing the
			// number 0 sets repositionNow to true. Only a setter is registered for this field, so
			// Lua can write it but has no get_repositionNow.
			obj.repositionNow = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_columns(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// columns crosses into Lua as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, obj.columns);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_columns(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// The integer from slot 2 is narrowed with an explicit int cast before it is stored.
			obj.columns = (int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_direction(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// Enums cross into Lua as their underlying integer, and the matching setter casts the
			// integer back.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.direction);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_direction(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// The cast accepts any integer, so a number with no named Direction member is stored
			// as that raw value without a check.
			obj.direction = (UITable.Direction)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_sorting(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// Sorting is exposed the same way as direction: its integer value goes out here and
			// comes back through set_sorting.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.sorting);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_sorting(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// Same integer-to-enum conversion as set_direction, here into UITable.Sorting.
			obj.sorting = (UITable.Sorting)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_pivot(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.pivot);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_pivot(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// pivot and cellAlignment both use UIWidget.Pivot, so a given integer selects the same
			// pivot in either setter.
			obj.pivot = (UIWidget.Pivot)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_cellAlignment(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// cellAlignment is pushed as the integer value of its UIWidget.Pivot.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.cellAlignment);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_cellAlignment(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			obj.cellAlignment = (UIWidget.Pivot)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_hideInactive(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// hideInactive crosses as a Lua boolean in both directions.
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.hideInactive);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_hideInactive(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			obj.hideInactive = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_keepWithinPanel(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			LuaInterface.LuaDLL.lua_pushboolean(L, obj.keepWithinPanel);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_keepWithinPanel(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// keepWithinPanel follows the same truthiness rule as set_repositionNow: any value
			// other than nil or false sets it to true.
			obj.keepWithinPanel = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_padding(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// The Vector2 is pushed through a LuaStatic helper rather than as two numbers, so its
			// Lua-side form is whatever WriteVector2ToLua and ReadVector2FromLua agree on.
			LuaInterface.LuaStatic.WriteVector2ToLua(L, obj.padding);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_padding(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			UnityEngine.Vector2 argument1;
			// The default assignment is overwritten at once by the value read from slot 2, which
			// is then cast to Vector2.
			argument1= default(UnityEngine.Vector2);argument1= (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
			obj.padding = argument1;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_center(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			LuaInterface.LuaDLL.lua_pushboolean(L, obj.center);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_center(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// center uses the same boolean conversion as the other flag setters.
			obj.center = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetChildList(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// The returned list becomes a Lua array. Keys start at 1 because index is incremented
			// before it is pushed: three children give keys 1, 2 and 3, and an empty list gives an
			// empty table.
			System.Collections.Generic.List<UnityEngine.Transform> result = obj.GetChildList();
			int index = 0;
			// This result table stays beneath each pushed element for the whole loop and is the
			// single value returned.
			LuaInterface.LuaDLL.lua_newtable(L);
System.Collections.Generic.List<UnityEngine.Transform>.Enumerator __0__iter = result.GetEnumerator();
			while (__0__iter.MoveNext())
			{
UnityEngine.Transform __0__var = __0__iter.Current;
				// Null entries are still handed to AddGameObject2Lua and index still advances, so
				// later children keep their list positions as keys.
				if (__0__var == null)
				{
					LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
				}
				else
				{

					LuaInterface.LuaStatic.AddGameObject2Lua(L, __0__var);
				}

				index++;
				// The stack is table, value; pushing the key gives table, value, key.
				// lua_insert(-2) reorders it to table, key, value, so lua_settable(-3) stores
				// table[key] = value and pops both, leaving only the table.
				LuaInterface.LuaDLL.lua_pushnumber(L, index);
				LuaInterface.LuaDLL.lua_insert(L, -2);
				LuaInterface.LuaDLL.lua_settable(L, -3);
			};
return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SortByNumberSuffix(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// A nil argument becomes a null Transform. Any other value is cast directly, so a
			// non-Transform object throws InvalidCastException instead of taking the nullobj path.
			UnityEngine.Transform arg0=null;
			if(!LuaInterface.LuaDLL.lua_isnil(L,2))
			{
				arg0 = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				arg0 = null;
			}


			UnityEngine.Transform arg1=null;
			if(!LuaInterface.LuaDLL.lua_isnil(L,3))
			{
				// Slot 3 is converted by the same rule as slot 2.
				arg1 = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 3);
			}
			else
			{
				arg1 = null;
			}


			// The integer the comparison returns is pushed back as one Lua integer.
			int result = obj.SortByNumberSuffix(arg0,arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, result);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Reposition(System.IntPtr L)
		{
			UITable obj = LuaInterface.Funcs.GetObj(L, 1) as UITable;
			if (obj == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}

			// Reposition gives Lua no result, so the method returns 0.
			obj.Reposition();
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L)
		{
			// Unlike the other functions, this one skips Funcs.GetObj and looks the userdata
			// pointer up in objs directly.
			System.IntPtr ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UITable obj = null;
            object o = null;
            // Pushes true when the pointer has no entry or the stored object compares equal to
            // null, and false otherwise; the cast to UITable throws if the entry holds another
            // type.
            if (objs.TryGetValue(ptr.ToInt64(), out o))
            {
                obj = (UITable)o;
                LuaInterface.LuaDLL.lua_pushboolean(L, obj == null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }

			return 1;
		}

		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
		{
			// Each call performs one phase. Register must run before SetMtLink, because SetMtLink
			// reads back the class table Register stored for typeof(UITable). Other initializeType
			// values do nothing.
			switch(initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					// SetMtLink queries this same mapper instance through IsValidTypeShortName
					// before it sets the global.
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UITable));
					break;
			}
		}

		public static void Register(System.IntPtr L)
		{
			// Each pushcfunction/setfield pair puts a delegate on top, so the new table is at -2
			// when setfield moves the function into it under its Lua name.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_sortNamePrefix);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_sortNamePrefix");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_sortNamePrefix);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_sortNamePrefix");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_repositionNow);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_repositionNow");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_columns);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_columns");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_columns);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_columns");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_direction);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_direction");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_direction);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_direction");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_sorting);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_sorting");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_sorting);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_sorting");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_pivot);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_pivot");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_pivot);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_pivot");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_cellAlignment);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cellAlignment");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_cellAlignment);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_cellAlignment");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_hideInactive);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_hideInactive");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_hideInactive);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_hideInactive");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_keepWithinPanel);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_keepWithinPanel");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_keepWithinPanel);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_keepWithinPanel");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_padding);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_padding");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_padding);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_padding");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_center);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_center");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_center);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_center");
			LuaInterface.LuaDLL.lua_pushcfunction(L, GetChildList);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetChildList");
			LuaInterface.LuaDLL.lua_pushcfunction(L, SortByNumberSuffix);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "SortByNumberSuffix");
			LuaInterface.LuaDLL.lua_pushcfunction(L, Reposition);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "Reposition");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			// The name unbind maps to LuaStatic.dummyFunction rather than to a UITable member.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

            // The filled table is still on top when RegisterClassTable receives it; the pop
            // afterward removes one slot to balance the lua_newtable above.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UITable));
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(System.IntPtr L)
		{
			// The class table is brought onto the stack. When GetClassMetatable returns true,
			// lua_setmetatable pops the table it supplied and makes it the class table's
			// metatable.
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UITable));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UITable)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}

			// This table, holding name and a __gc entry pointing at LuaStatic.GameObjectGC, is the
			// one later published as UITable; call it t1.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "UITable");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");

			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);

			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			// The stack is class, t1, t2, then createcstable. Each pushvalue(-4) copies the next
			// of class, t1 and t2 in turn, so the call is createcstable(class, t1, t2) with no
			// results kept.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// After pcall pops the function and its three arguments, t2 is on top and becomes the
			// metatable of t1, leaving class, t1.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);

			// With package and package.loaded pushed, index -3 is t1, so loaded["UITable"] is t1
			// and require("UITable") returns it without loading anything.
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UITable");

			// The global UITable is set to the same t1 only when the mapper accepts the short
			// name.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UITable"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "UITable");
			}

		    // A fifth slot, another copy of t1, goes to RegisterUserdataMetatable. lua_pop(5) then
		    // clears class, t1, package, loaded and that copy, restoring the entry stack if the
		    // helpers leave it unchanged.
		    LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UITable));

			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
