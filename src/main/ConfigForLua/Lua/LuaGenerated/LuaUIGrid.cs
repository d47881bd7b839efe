/*
 * Exposes UIGrid to Lua through static callbacks that read their arguments from the Lua stack,
 * call the matching UIGrid member, and push any result back. Instance callbacks take the grid at
 * stack index 1 and raise a Lua error when it is not a UIGrid; the static comparers take two
 * Transforms instead. Initialize is driven once per phase: LUA_REGISTER builds the table of
 * callbacks, LUA_SET_MTLINK fetches that class table and links its metatables and module entries,
 * and LUA_ADD_TYPE_NAME records the type name. get_isnil reads the objs dictionary shared through
 * LuaStatic.
 */
using System;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaUIGrid
	{
		/// <summary>
		/// Each callback returns how many values it left on the Lua stack for the caller: 0 for
		/// setters and void calls, 1 for getters and queries.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_repositionNow(IntPtr L)
		{
			// The "as" cast turns an object of any other type into null, so a wrong receiver takes
			// the same error path as a missing one.
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				// Records a traceback and raises a Lua error rather than dereferencing a null
				// receiver; every instance callback repeats this guard.
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Lua truthiness applies: only nil and false give false, so passing 0 from Lua still
			// sets the flag to true.
			bool repositionNow = LuaDLL.lua_toboolean(L, 2);

			o.repositionNow=repositionNow;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_arrangement(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Enum values cross to Lua as their underlying integers, so scripts must compare
			// against numbers, not names.
			LuaDLL.lua_pushinteger (L, (int)(o.arrangement));
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_arrangement(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// The integer is cast straight to the enum with no range check, so an out-of-range
			// number such as 99 is stored as an undefined Arrangement value.
			UIGrid.Arrangement arrangement= (UIGrid.Arrangement)LuaDLL.lua_tointeger(L,2);

			o.arrangement=arrangement;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_sorting(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushinteger (L, (int)(o.sorting));
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_sorting(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Same unchecked integer-to-enum cast as set_arrangement, here for UIGrid.Sorting.
			UIGrid.Sorting sorting= (UIGrid.Sorting)LuaDLL.lua_tointeger(L,2);

			o.sorting=sorting;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_pivot(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushinteger (L, (int)(o.pivot));
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_pivot(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// The pivot uses UIWidget.Pivot, not an enum nested in UIGrid, and is converted the
			// same unchecked way.
			UIWidget.Pivot pivot= (UIWidget.Pivot)LuaDLL.lua_tointeger(L,2);

			o.pivot=pivot;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_maxPerLine(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushinteger (L, o.maxPerLine);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_maxPerLine(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// The (int) cast narrows whatever lua_tointeger returns; a fractional Lua number is
			// converted as lua_tointeger does before it reaches maxPerLine.
			int maxPerLine = (int)LuaDLL.lua_tointeger(L, 2);

			o.maxPerLine=maxPerLine;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_cellWidth(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// The float is widened to a Lua number, so a script reads exactly the value stored in
			// the grid.
			LuaDLL.lua_pushnumber (L, o.cellWidth);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_cellWidth(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Lua numbers are narrowed to float here, so a value such as 0.1 comes back from
			// get_cellWidth as the nearest float, not the exact double.
			float cellWidth = (float)LuaDLL.lua_tonumber(L, 2);

			o.cellWidth=cellWidth;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_cellHeight(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushnumber (L, o.cellHeight);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_cellHeight(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			float cellHeight = (float)LuaDLL.lua_tonumber(L, 2);

			o.cellHeight=cellHeight;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_animateSmoothly(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean (L, o.animateSmoothly);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_animateSmoothly(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			bool animateSmoothly = LuaDLL.lua_toboolean(L, 2);

			o.animateSmoothly=animateSmoothly;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_hideInactive(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean (L, o.hideInactive);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_hideInactive(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			bool hideInactive = LuaDLL.lua_toboolean(L, 2);

			o.hideInactive=hideInactive;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_keepWithinPanel(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			LuaDLL.lua_pushboolean (L, o.keepWithinPanel);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_keepWithinPanel(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			bool keepWithinPanel = LuaDLL.lua_toboolean(L, 2);

			o.keepWithinPanel=keepWithinPanel;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetChildList(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Builds a 1-based Lua array from the list; an empty list yields an empty table, still
			// one return value.
			System.Collections.Generic.List<UnityEngine.Transform> ret= o.GetChildList();
			int count=0;
			// The new table sits on top of the stack and stays at index -3 once a value and its
			// key are pushed above it.
			LuaDLL.lua_newtable (L);
			for (int i = 0; i < ret.Count; i++) 
			{
				if (ret [i] == null) 
				{
					LuaStatic.AddGameObject2Lua (L, null);
				} 
				else
				{
					LuaStatic.AddGameObject2Lua(L, ret[i]);
				}
				// count runs in step with i, so the list entry at position i lands at Lua index i
				// + 1: the first child goes to key 1, the second to key 2.
				count++;
				// Stack is [table, value]; pushing the key gives [table, value, key] and
				// lua_insert moves the key below the value to give [table, key, value].
				LuaDLL.lua_pushnumber (L, count);
				LuaDLL.lua_insert (L, -2);
				// lua_settable stores table[key] = value and pops both, leaving the table on top
				// again for the next pass.
				LuaDLL.lua_settable (L, -3);
			}
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetChildListCount(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Returns the count reported by UIGrid, not the length of any table built by
			// GetChildList.
			int ret= o.GetChildListCount();
			LuaDLL.lua_pushinteger(L,ret);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetChild(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			int index=0;
			// The index is passed to UIGrid.GetChild unchanged; no shift from Lua's 1-based
			// convention is applied here.
			index=(int)LuaDLL.lua_tointeger(L, 2);
			UnityEngine.Transform ret= o.GetChild(index);
			if (ret == null) 
			{
				LuaStatic.AddGameObject2Lua (L, null);
			} 
			else
			{
				LuaStatic.AddGameObject2Lua(L, ret);
			}
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetIndex(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			UnityEngine.Transform go=null;
			// A nil argument becomes a null Transform; any other value is hard-cast, so a
			// non-Transform object throws InvalidCastException instead of becoming null.
			if(LuaDLL.lua_isnil(L,2))
			{
				go=null;
			}
			else
			{
				go=(UnityEngine.Transform)Funcs.GetObj(L,2);
			}
			// The int from UIGrid.GetIndex is pushed unchanged, again with no shift to 1-based
			// numbering.
			int ret= o.GetIndex(go);
			LuaDLL.lua_pushinteger(L,ret);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int AddChild(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			UnityEngine.Transform t=null;
			if(LuaDLL.lua_isnil(L,2))
			{
				t=null;
			}
			else
			{
				t=(UnityEngine.Transform)Funcs.GetObj(L,2);
			}
			// Calls the one-argument AddChild overload; the sorting overload is exposed separately
			// as AddChild_2.
			o.AddChild(t);
			return 0;
		}
		/// <summary>
		/// Lua table fields cannot overload by argument count, so the two-argument AddChild gets
		/// its own name, with the sort flag at index 3.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int AddChild_2(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			UnityEngine.Transform t=null;
			if(LuaDLL.lua_isnil(L,2))
			{
				t=null;
			}
			else
			{
				t=(UnityEngine.Transform)Funcs.GetObj(L,2);
			}
			bool sort=false;
			// Uses the same truthiness rule: omitting the third argument reads as nil and
			// therefore false.
			sort=LuaDLL.lua_toboolean(L, 3);
			o.AddChild(t,sort);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int RemoveChild(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			UnityEngine.Transform t=null;
			if(LuaDLL.lua_isnil(L,2))
			{
				t=null;
			}
			else
			{
				t=(UnityEngine.Transform)Funcs.GetObj(L,2);
			}
			// The bool result of UIGrid.RemoveChild goes back to Lua unchanged.
			bool ret= o.RemoveChild(t);
			LuaDLL.lua_pushboolean(L,ret);
			return 1;
		}
		/// <summary>
		/// Static comparer with no receiver: both Transforms come from indices 1 and 2 and nil is
		/// allowed for either; the int from UIGrid.SortByName is pushed unchanged.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SortByName(IntPtr L)
		{
			UnityEngine.Transform a=null;
			if(LuaDLL.lua_isnil(L,1))
			{
				a=null;
			}
			else
			{
				a=(UnityEngine.Transform)Funcs.GetObj(L,1);
			}
			UnityEngine.Transform b=null;
			if(LuaDLL.lua_isnil(L,2))
			{
				b=null;
			}
			else
			{
				b=(UnityEngine.Transform)Funcs.GetObj(L,2);
			}
			int ret= UIGrid.SortByName(a, b);
			LuaDLL.lua_pushinteger(L,ret);
			return 1;
		}
		/// <summary>
		/// Same two-Transform unpacking as SortByName, delegating to UIGrid.SortHorizontal.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SortHorizontal(IntPtr L)
		{
			UnityEngine.Transform a=null;
			if(LuaDLL.lua_isnil(L,1))
			{
				a=null;
			}
			else
			{
				a=(UnityEngine.Transform)Funcs.GetObj(L,1);
			}
			UnityEngine.Transform b=null;
			if(LuaDLL.lua_isnil(L,2))
			{
				b=null;
			}
			else
			{
				b=(UnityEngine.Transform)Funcs.GetObj(L,2);
			}
			int ret= UIGrid.SortHorizontal(a, b);
			LuaDLL.lua_pushinteger(L,ret);
			return 1;
		}
		/// <summary>
		/// Same two-Transform unpacking as SortByName, delegating to UIGrid.SortVertical.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SortVertical(IntPtr L)
		{
			UnityEngine.Transform a=null;
			if(LuaDLL.lua_isnil(L,1))
			{
				a=null;
			}
			else
			{
				a=(UnityEngine.Transform)Funcs.GetObj(L,1);
			}
			UnityEngine.Transform b=null;
			if(LuaDLL.lua_isnil(L,2))
			{
				b=null;
			}
			else
			{
				b=(UnityEngine.Transform)Funcs.GetObj(L,2);
			}
			int ret= UIGrid.SortVertical(a, b);
			LuaDLL.lua_pushinteger(L,ret);
			return 1;
		}
		/// <summary>
		/// Takes only the receiver and returns no values to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Reposition(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			o.Reposition();
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int ConstrainWithinPanel(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			o.ConstrainWithinPanel();
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int DragToMakeVisible(IntPtr L)
		{
			UIGrid o = Funcs.GetObj(L, 1) as UIGrid;

			if (o == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Reads the child index from argument 2 and the padding from argument 3; neither is
			// range-checked here.
			int childIndex=0;
			childIndex=(int)LuaDLL.lua_tointeger(L, 2);
			float pad=0f;
			pad=(float)LuaDLL.lua_tonumber(L, 3);
			o.DragToMakeVisible(childIndex, pad);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// The userdata's address, widened to long, is the key into the shared objs dictionary.
			IntPtr udata = LuaDLL.lua_touserdata (L, 1);
			UIGrid returnVal = null;
			object armyObj;
			// A userdata with no entry in objs reports true, the same as a stored object that
			// compares equal to null.
			if (objs.TryGetValue (udata.ToInt64(), out armyObj)) 
			{
				// The stored object is hard-cast, so an entry of another type throws instead of
				// reporting nil.
				returnVal = (UIGrid)armyObj;
				LuaDLL.lua_pushboolean (L, returnVal == null);
			} 
			else
			{
				LuaDLL.lua_pushboolean (L, true);
			}
			return 1;
		}
		/// <summary>
		/// Each phase value triggers one step; any other value does nothing.
		/// </summary>
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			switch(initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register (L); 
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink (L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType( typeof(UIGrid));
					break;
			}
		}
		public static void Register(IntPtr L)
		{
			// Each pushcfunction puts a callback at -1 with the new table at -2, and lua_setfield
			// stores it under its name and pops it, so the table stays on top throughout.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, set_repositionNow);
			LuaDLL.lua_setfield(L, -2, "set_repositionNow");
			LuaDLL.lua_pushcfunction(L, get_arrangement);
			LuaDLL.lua_setfield(L, -2, "get_arrangement");
			LuaDLL.lua_pushcfunction(L, set_arrangement);
			LuaDLL.lua_setfield(L, -2, "set_arrangement");
			LuaDLL.lua_pushcfunction(L, get_sorting);
			LuaDLL.lua_setfield(L, -2, "get_sorting");
			LuaDLL.lua_pushcfunction(L, set_sorting);
			LuaDLL.lua_setfield(L, -2, "set_sorting");
			LuaDLL.lua_pushcfunction(L, get_pivot);
			LuaDLL.lua_setfield(L, -2, "get_pivot");
			LuaDLL.lua_pushcfunction(L, set_pivot);
			LuaDLL.lua_setfield(L, -2, "set_pivot");
			LuaDLL.lua_pushcfunction(L, get_maxPerLine);
			LuaDLL.lua_setfield(L, -2, "get_maxPerLine");
			LuaDLL.lua_pushcfunction(L, set_maxPerLine);
			LuaDLL.lua_setfield(L, -2, "set_maxPerLine");
			LuaDLL.lua_pushcfunction(L, get_cellWidth);
			LuaDLL.lua_setfield(L, -2, "get_cellWidth");
			LuaDLL.lua_pushcfunction(L, set_cellWidth);
			LuaDLL.lua_setfield(L, -2, "set_cellWidth");
			LuaDLL.lua_pushcfunction(L, get_cellHeight);
			LuaDLL.lua_setfield(L, -2, "get_cellHeight");
			LuaDLL.lua_pushcfunction(L, set_cellHeight);
			LuaDLL.lua_setfield(L, -2, "set_cellHeight");
			LuaDLL.lua_pushcfunction(L, get_animateSmoothly);
			LuaDLL.lua_setfield(L, -2, "get_animateSmoothly");
			LuaDLL.lua_pushcfunction(L, set_animateSmoothly);
			LuaDLL.lua_setfield(L, -2, "set_animateSmoothly");
			LuaDLL.lua_pushcfunction(L, get_hideInactive);
			LuaDLL.lua_setfield(L, -2, "get_hideInactive");
			LuaDLL.lua_pushcfunction(L, set_hideInactive);
			LuaDLL.lua_setfield(L, -2, "set_hideInactive");
			LuaDLL.lua_pushcfunction(L, get_keepWithinPanel);
			LuaDLL.lua_setfield(L, -2, "get_keepWithinPanel");
			LuaDLL.lua_pushcfunction(L, set_keepWithinPanel);
			LuaDLL.lua_setfield(L, -2, "set_keepWithinPanel");
			LuaDLL.lua_pushcfunction(L, GetChildList);
			LuaDLL.lua_setfield(L, -2, "GetChildList");
			LuaDLL.lua_pushcfunction(L, GetChildListCount);
			LuaDLL.lua_setfield(L, -2, "GetChildListCount");
			LuaDLL.lua_pushcfunction(L, GetChild);
			LuaDLL.lua_setfield(L, -2, "GetChild");
			LuaDLL.lua_pushcfunction(L, GetIndex);
			LuaDLL.lua_setfield(L, -2, "GetIndex");
			LuaDLL.lua_pushcfunction(L, AddChild);
			LuaDLL.lua_setfield(L, -2, "AddChild");
			LuaDLL.lua_pushcfunction(L, AddChild_2);
			LuaDLL.lua_setfield(L, -2, "AddChild_2");
			LuaDLL.lua_pushcfunction(L, RemoveChild);
			LuaDLL.lua_setfield(L, -2, "RemoveChild");
			LuaDLL.lua_pushcfunction(L, SortByName);
			LuaDLL.lua_setfield(L, -2, "SortByName");
			LuaDLL.lua_pushcfunction(L, SortHorizontal);
			LuaDLL.lua_setfield(L, -2, "SortHorizontal");
			LuaDLL.lua_pushcfunction(L, SortVertical);
			LuaDLL.lua_setfield(L, -2, "SortVertical");
			LuaDLL.lua_pushcfunction(L, Reposition);
			LuaDLL.lua_setfield(L, -2, "Reposition");
			LuaDLL.lua_pushcfunction(L, ConstrainWithinPanel);
			LuaDLL.lua_setfield(L, -2, "ConstrainWithinPanel");
			LuaDLL.lua_pushcfunction(L, DragToMakeVisible);
			LuaDLL.lua_setfield(L, -2, "DragToMakeVisible");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// "unbind" is mapped to LuaStatic.dummyFunction, so scripts can call it on a UIGrid
			// without effect.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(UIGrid));
			// Pops one slot to balance the lua_newtable at the start of Register.
			LuaDLL.lua_pop(L, 1);
        }
		
		public static void SetMtLink(IntPtr L)
		{
			// Pushes the class table built by Register; it stays at the bottom of this method's
			// working stack.
			LuaStatic.GetClassTable(L, typeof(UIGrid));
			if (LuaStatic.GetClassMetatable (L, typeof (UIGrid))) 
			{
				// Runs only when GetClassMetatable reports success; lua_setmetatable attaches the
				// value above to the class table and pops it.
				LuaDLL.lua_setmetatable (L, -2);
			}
			// Starts the metatable pushed as the second working slot; it gets a "name" field and a
			// "__gc" handler from LuaStatic.GameObjectGC.
			LuaDLL.lua_newtable (L);
			LuaDLL.lua_pushstring(L, "UIGrid");
			LuaDLL.lua_setfield (L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable (L);
			LuaDLL.lua_getglobal (L, "createcstable");
			// With the stack as [class, meta, newtable, createcstable], each pushvalue(-4) copies
			// the next slot up, so the three arguments are the class table, the metatable and the
			// new table, in that order.
			LuaDLL.lua_pushvalue (L, -4);
			LuaDLL.lua_pushvalue (L, -4);
			LuaDLL.lua_pushvalue (L, -4);
			// Calls createcstable with those three arguments and asks for no results, leaving
			// [class, meta, newtable].
			LuaDLL.lua_pcall (L, 3, 0, 0);
			// Makes the newest table the metatable of the name/__gc table and pops it, leaving
			// [class, meta].
			LuaDLL.lua_setmetatable (L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield (L, -1, "loaded");
			// With [class, meta, package, loaded], index -3 is the name/__gc table, which is
			// stored as package.loaded.UIGrid.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield (L, -2, "UIGrid");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName ("UIGrid")) 
			{
				// The same table becomes the global UIGrid only when the mapper accepts "UIGrid"
				// as a short type name.
				LuaDLL.lua_pushvalue (L, -3);
				LuaDLL.lua_setglobal (L, "UIGrid");
			}
			LuaDLL.lua_pushvalue (L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIGrid));
			// Pops the five working slots: class table, metatable, package, loaded and the copy
			// passed to RegisterUserdataMetatable.
			LuaDLL.lua_pop (L, 5);
		}
		/// <summary>
		/// Aliases LuaStatic.objs, so get_isnil reads the same dictionary instance that LuaStatic
		/// maintains.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;
	}
}
