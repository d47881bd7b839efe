/*
 * Exposes BMGlyph objects to Lua through static callbacks. Each callback reads the glyph from Lua
 * stack slot 1 with Funcs.GetObj. A getter pushes a field value and returns 1, and a setter writes
 * argument 2 into the field and returns 0. Register gathers these callbacks by name into a class
 * table and passes it to LuaStatic.RegisterClassTable. SetMtLink builds a metatable with a name
 * and a __gc handler, lets the Lua global createcstable wire the tables, and publishes the result
 * in package.loaded. Initialize runs one of these phases per call, chosen by initializeType.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

using UnityEngine;
namespace LuaGenerated
{
    public class LuaBMGlyph
    {
		/// <summary>
		/// Dictionary is a reference type, so this field holds the same dictionary instance as
		/// LuaStatic.objs, not a copy.
		/// </summary>
		public readonly static Dictionary<long, object> objs = LuaStatic.objs;

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_index(IntPtr L)
		{
			// Guard repeated in every callback: if slot 1 does not resolve to a BMGlyph, the `as`
			// cast gives null, a traceback is produced and lua_error raises a Lua error instead of
			// touching a null object.
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			// Returning 1 tells Lua that exactly one value, the pushed integer, is the result.
			LuaDLL.lua_pushinteger(L, o.index);
			return 1;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_index(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			// Setters read the new value from slot 2; a non-numeric argument converts to 0 rather
			// than failing. Returning 0 means nothing is handed back to Lua.
			o.index = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_x(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			LuaDLL.lua_pushinteger(L, o.x);
			return 1;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_x(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			o.x = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_y(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			LuaDLL.lua_pushinteger(L, o.y);
			return 1;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_y(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			o.y = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_width(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			LuaDLL.lua_pushinteger(L, o.width);
			return 1;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_width(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			o.width = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_height(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			LuaDLL.lua_pushinteger(L, o.height);
			return 1;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_height(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			o.height = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_offsetX(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			LuaDLL.lua_pushinteger(L, o.offsetX);
			return 1;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_offsetX(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			o.offsetX = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_offsetY(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			LuaDLL.lua_pushinteger(L, o.offsetY);
			return 1;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_offsetY(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			o.offsetY = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_advance(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			LuaDLL.lua_pushinteger(L, o.advance);
			return 1;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_advance(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			o.advance = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_channel(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			LuaDLL.lua_pushinteger(L, o.channel);
			return 1;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_channel(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			o.channel = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_kerning(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			// ct is the 1-based Lua index of the next entry, because Lua sequences start at 1
			// while the list starts at 0.
			int ct = 0;	
			// A fresh table is built on every call, so editing it in Lua does not change the
			// glyph's list; assign it back through set_kerning to take effect.
			LuaDLL.lua_newtable(L);
			List<Int32> ret = o.kerning;			
			for (int jjj = 0; jjj < ret.Count; jjj++)
			{
				LuaDLL.lua_pushinteger(L, ret[jjj]);
				ct++;
				// Pushing the key after the value and then lua_insert(L, -2) reorders the top to
				// table, key, value, which is the layout lua_settable expects. Example: kerning
				// [65, -2] becomes {[1]=65, [2]=-2}.
				LuaDLL.lua_pushnumber(L, ct);
				LuaDLL.lua_insert(L, -2);
				// lua_settable pops key and value, so the new table stays on top to be returned.
				LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_kerning(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			// The old list is replaced outright, not merged, so a Lua table with no entries leaves
			// the glyph with an empty list.
			o.kerning = new List<Int32>();		
			// lua_objlen gives the length of the table in slot 2. Entries t[1]..t[len] are copied
			// in order; example {10, 20} gives len 2 and the list [10, 20].
			int len = LuaDLL.lua_objlen(L, 2);
			for (int jjj = 0; jjj < len; jjj++)
			{
				Int32 ret = 0;
				// The key is jjj + 1 to map the 0-based loop onto Lua's 1-based indices.
				LuaDLL.lua_pushinteger(L, jjj + 1);
				LuaDLL.lua_gettable(L, 2);
				ret = (Int32)LuaDLL.lua_tointeger(L, -1);
				// Popping the fetched value keeps the stack balanced, so the table stays at
				// absolute slot 2 on every iteration. Non-numeric entries are stored as 0.
				LuaDLL.lua_pop(L, 1);
				o.kerning.Add(ret);
			}
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetKerning(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			int previousChar; 
			// Slot 2 holds the previous character code; its kerning value is pushed as the single
			// result.
			previousChar = (int)LuaDLL.lua_tointeger(L, 2);
			int o1 = o.GetKerning(previousChar);
			LuaDLL.lua_pushinteger(L, o1);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SetKerning(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			int previousChar; 
			// Arguments follow the glyph in the order previousChar, then amount.
			previousChar = (int)LuaDLL.lua_tointeger(L, 2);
			int amount; 
			amount = (int)LuaDLL.lua_tointeger(L, 3);
			o.SetKerning(previousChar,amount);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Trim(IntPtr L)
		{
			BMGlyph o = Funcs.GetObj(L, 1) as BMGlyph; 			if (o == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }		
			int x; 
			// Slots 2 to 5 map to x, y, xMax and yMax in that order, so Lua must pass all four
			// positionally.
			x = (int)LuaDLL.lua_tointeger(L, 2);
			int y; 
			y = (int)LuaDLL.lua_tointeger(L, 3);
			int xMax; 
			xMax = (int)LuaDLL.lua_tointeger(L, 4);
			int yMax; 
			yMax = (int)LuaDLL.lua_tointeger(L, 5);
			o.Trim(x,y,xMax,yMax);
			return 0;
		}

		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			// Any other initializeType value falls through every branch and does nothing.
			if (initializeType == LuaInitializeType.LUA_REGISTER)
			{
				Register(L);
			}
			else if ( initializeType == LuaInitializeType.LUA_SET_MTLINK)
			{
				SetMtLink(L);
			}
			else if ( initializeType == LuaInitializeType.LUA_ADD_TYPE_NAME)
			{
				LuaStringToTypeMapper.Instance.AddClassType(typeof(BMGlyph));
			}
		}

		public static void Register(System.IntPtr L)
		{
			// The new table stays at the top of the stack while functions are added. Each
			// lua_pushcfunction and lua_setfield(-2, name) pair stores one function into it and
			// pops that function.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_index));
			LuaDLL.lua_setfield(L,-2,"get_index");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(set_index));
			LuaDLL.lua_setfield(L,-2,"set_index");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_x));
			LuaDLL.lua_setfield(L,-2,"get_x");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(set_x));
			LuaDLL.lua_setfield(L,-2,"set_x");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_y));
			LuaDLL.lua_setfield(L,-2,"get_y");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(set_y));
			LuaDLL.lua_setfield(L,-2,"set_y");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_width));
			LuaDLL.lua_setfield(L,-2,"get_width");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(set_width));
			LuaDLL.lua_setfield(L,-2,"set_width");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_height));
			LuaDLL.lua_setfield(L,-2,"get_height");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(set_height));
			LuaDLL.lua_setfield(L,-2,"set_height");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_offsetX));
			LuaDLL.lua_setfield(L,-2,"get_offsetX");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(set_offsetX));
			LuaDLL.lua_setfield(L,-2,"set_offsetX");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_offsetY));
			LuaDLL.lua_setfield(L,-2,"get_offsetY");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(set_offsetY));
			LuaDLL.lua_setfield(L,-2,"set_offsetY");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_advance));
			LuaDLL.lua_setfield(L,-2,"get_advance");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(set_advance));
			LuaDLL.lua_setfield(L,-2,"set_advance");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_channel));
			LuaDLL.lua_setfield(L,-2,"get_channel");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(set_channel));
			LuaDLL.lua_setfield(L,-2,"set_channel");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(get_kerning));
			LuaDLL.lua_setfield(L,-2,"get_kerning");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(set_kerning));
			LuaDLL.lua_setfield(L,-2,"set_kerning");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(GetKerning));
			LuaDLL.lua_setfield(L,-2,"GetKerning");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(SetKerning));
			LuaDLL.lua_setfield(L,-2,"SetKerning");
			LuaDLL.lua_pushcfunction(L,new lua_CFunction(Trim));
			LuaDLL.lua_setfield(L,-2,"Trim");
			// "unbind" is mapped to LuaStatic.dummyFunction, so calling it from Lua goes to that
			// shared function and not to a BMGlyph member.
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.dummyFunction));
            	LuaDLL.lua_setfield(L,-2,"unbind");
			// The table is still at the top of the stack here. The pop that follows removes it, so
			// the stack leaves this method at the same height it had on entry.
			LuaStatic.RegisterClassTable(L,typeof(BMGlyph));
			LuaDLL.lua_pop(L,1);				
		}

		
		public static void SetMtLink(System.IntPtr L)
		{
			// The class table is pushed first and stays at the bottom of everything this method
			// pushes.
			LuaStatic.GetClassTable(L,typeof(BMGlyph));
			if (LuaStatic.GetClassMetatable(L, typeof(BMGlyph)))
			{
				// lua_setmetatable pops the value on top and makes it the metatable of the class
				// table below it.
				LuaDLL.lua_setmetatable(L, -2);
			}
			// This new table (M) gets the "name" and "__gc" fields, so Lua-side code can read the
			// type name and the collector can call GameObjectGC.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "BMGlyph");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.GameObjectGC));
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			// Stack is now class table, M, empty table, createcstable. Each pushvalue(-4) below
			// copies the item four slots down, which is the class table, then M, then the empty
			// table.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			// createcstable is called with (class table, M, empty table) and no results. The
			// function and its arguments are removed, leaving class table, M, empty table.
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// The empty table, now filled by createcstable, becomes M's metatable and is popped,
			// leaving class table and M.
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L,"package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// With package and package.loaded pushed, index -3 is M. Storing it under "BMGlyph"
			// makes require "BMGlyph" return M.
			LuaDLL.lua_pushvalue(L,-3);
			LuaDLL.lua_setfield(L, -2, "BMGlyph");
			if ( LuaStringToTypeMapper.Instance.IsValidTypeShortName("BMGlyph") )
			{
				// M is also exposed as a global only when the mapper accepts "BMGlyph" as a valid
				// short name.
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "BMGlyph");
			}
			LuaDLL.lua_pushvalue(L, -3);
			// A copy of M is passed on the top of the stack to RegisterUserdataMetatable for
			// BMGlyph userdata.
			LuaStatic.RegisterUserdataMetatable(L, typeof(BMGlyph));
			// Pops the five values pushed here: class table, M, package, loaded and the copy of M.
			// This assumes RegisterUserdataMetatable leaves the stack height unchanged.
			LuaDLL.lua_pop(L,5);				
		}
    }
}
