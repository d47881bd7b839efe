/*
 * Exposes BMFont to Lua: integer and string properties through get_ and set_ callbacks, the glyph
 * list as a Lua table, and the GetGlyph, Clear and Trim methods. Each callback resolves argument 1
 * to a BMFont with Funcs.GetObj and raises a Lua error with a traceback when that fails. It then
 * reads any further arguments from stack positions 2 upward and returns how many values it pushed:
 * 1 for getters and lookups, 0 for setters and void methods. Initialize routes the three setup
 * phases. SetMtLink fetches the class table that Register handed to RegisterClassTable, so it
 * relies on Register having run first.
 */
namespace LuaGenerated {
	using System;
	using System.Collections.Generic;
	using LuaInterface;

	public class LuaBMFont {
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isValid(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			// The as-cast turns nil, a missing argument or an object of another type into null,
			// and the error is raised before any BMFont member is touched.
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.isValid);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_charSize(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.charSize);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_charSize(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// The Lua integer is narrowed with an int cast, and no range check is made here.
			obj.charSize = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_baseOffset(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.baseOffset);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_baseOffset(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.baseOffset = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_texWidth(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.texWidth);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_texWidth(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.texWidth = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_texHeight(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.texHeight);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_texHeight(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.texHeight = (int)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_glyphCount(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.glyphCount);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_spriteName(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushstring(L, obj.spriteName);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_spriteName(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.spriteName = LuaDLL.lua_tostring(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_glyphs(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// index runs one ahead of i so the table is filled as a 1-based Lua sequence: three
			// glyphs end up at keys 1, 2 and 3, and an empty list gives an empty table.
			int index = 0;
			LuaDLL.lua_newtable(L);
			List<BMGlyph> ret = obj.glyphs;
			for (int i = 0; i < ret.Count; i++) {
				if (ret[i] == null) {
					LuaStatic.AddGameObject2Lua(L, null);
				}
				else {
					LuaStatic.AddGameObject2Lua(L, ret[i]);
				}
				index += 1;
				// With the glyph on top, the key is pushed and lua_insert moves it below the
				// value, giving table, key, value. lua_settable(-3) then stores table[key] = value
				// and pops both, leaving only the table for the next pass and for the return.
				LuaDLL.lua_pushnumber(L, index);
				LuaDLL.lua_insert(L, -2);
				LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetGlyph(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			int arg0 = 0;
			arg0 = (int)LuaDLL.lua_tointeger(L, 2);
			BMGlyph o = obj.GetGlyph(arg0);
			// A null glyph from BMFont.GetGlyph is still pushed, so the callback returns one value
			// in either case.
			if (o == null) {
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else {
				LuaStatic.AddGameObject2Lua(L, o);
			}
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetGlyphEx(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			int arg0 = 0;
			arg0 = (int)LuaDLL.lua_tointeger(L, 2);
			bool arg1 = false;
			arg1 = LuaDLL.lua_toboolean(L, 3);
			// Forwards to the two-argument GetGlyph overload, with the flag read from position 3
			// by lua_toboolean. Registering it under its own name lets Lua choose this overload
			// explicitly.
			BMGlyph o = obj.GetGlyph(arg0,arg1);
			if (o == null) {
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else {
				LuaStatic.AddGameObject2Lua(L, o);
			}
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Clear(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.Clear();
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Trim(IntPtr L) {
			BMFont obj = Funcs.GetObj(L, 1) as BMFont;
			if (obj == null) {
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			int arg0 = 0;
			// The four ints come from stack positions 2 to 5 and are passed to BMFont.Trim in that
			// order.
			arg0 = (int)LuaDLL.lua_tointeger(L, 2);
			int arg1 = 0;
			arg1 = (int)LuaDLL.lua_tointeger(L, 3);
			int arg2 = 0;
			arg2 = (int)LuaDLL.lua_tointeger(L, 4);
			int arg3 = 0;
			arg3 = (int)LuaDLL.lua_tointeger(L, 5);
			obj.Trim(arg0,arg1,arg2,arg3);
			return 0;
		}
		public readonly static Dictionary<long, object> objs = LuaStatic.objs;

		public static void Initialize(IntPtr L, LuaInitializeType initializeType) {

			// Only the three listed phases do anything; any other initializeType value is ignored.
			switch (initializeType) {
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(BMFont));
					break;
			}
		}

		public static void Register(IntPtr L) {
			// Keys follow the get_ and set_ naming Lua sees. isValid, glyphCount and glyphs have
			// only a get_ entry, so this table registers no setter for them.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_isValid);
			LuaDLL.lua_setfield(L, -2, "get_isValid");
			LuaDLL.lua_pushcfunction(L, get_charSize);
			LuaDLL.lua_setfield(L, -2, "get_charSize");
			LuaDLL.lua_pushcfunction(L, set_charSize);
			LuaDLL.lua_setfield(L, -2, "set_charSize");
			LuaDLL.lua_pushcfunction(L, get_baseOffset);
			LuaDLL.lua_setfield(L, -2, "get_baseOffset");
			LuaDLL.lua_pushcfunction(L, set_baseOffset);
			LuaDLL.lua_setfield(L, -2, "set_baseOffset");
			LuaDLL.lua_pushcfunction(L, get_texWidth);
			LuaDLL.lua_setfield(L, -2, "get_texWidth");
			LuaDLL.lua_pushcfunction(L, set_texWidth);
			LuaDLL.lua_setfield(L, -2, "set_texWidth");
			LuaDLL.lua_pushcfunction(L, get_texHeight);
			LuaDLL.lua_setfield(L, -2, "get_texHeight");
			LuaDLL.lua_pushcfunction(L, set_texHeight);
			LuaDLL.lua_setfield(L, -2, "set_texHeight");
			LuaDLL.lua_pushcfunction(L, get_glyphCount);
			LuaDLL.lua_setfield(L, -2, "get_glyphCount");
			LuaDLL.lua_pushcfunction(L, get_spriteName);
			LuaDLL.lua_setfield(L, -2, "get_spriteName");
			LuaDLL.lua_pushcfunction(L, set_spriteName);
			LuaDLL.lua_setfield(L, -2, "set_spriteName");
			LuaDLL.lua_pushcfunction(L, get_glyphs);
			LuaDLL.lua_setfield(L, -2, "get_glyphs");
			
			LuaDLL.lua_pushcfunction(L, GetGlyph);
			LuaDLL.lua_setfield(L, -2, "GetGlyph");
			LuaDLL.lua_pushcfunction(L, GetGlyphEx);
			LuaDLL.lua_setfield(L, -2, "GetGlyphEx");
			LuaDLL.lua_pushcfunction(L, Clear);
			LuaDLL.lua_setfield(L, -2, "Clear");
			LuaDLL.lua_pushcfunction(L, Trim);
			LuaDLL.lua_setfield(L, -2, "Trim");
			
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			
			LuaStatic.RegisterClassTable(L, typeof(BMFont));
			// This pop of 1 pairs with the lua_newtable at the start of Register.
			LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(IntPtr L) {
			LuaStatic.GetClassTable(L, typeof(BMFont));
			// The boolean from GetClassMetatable decides whether a metatable sits on top; if one
			// does, lua_setmetatable(-2) attaches it to the class table and pops it.
			if (LuaStatic.GetClassMetatable(L, typeof(BMFont)))
				LuaDLL.lua_setmetatable(L, -2);

			// This new table is the per-type metatable: name identifies the type, and __gc sends
			// collection of userdata that use it to LuaStatic.GameObjectGC.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "BMFont");
			LuaDLL.lua_setfield(L, -2, "name");

			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			// createcstable receives copies of the class table, the metatable and a fresh table.
			// Since no results are kept, the fresh table stays on top and becomes the metatable's
			// metatable.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L, -2);

			// The metatable is stored as package.loaded.BMFont, so require("BMFont") returns it.
			// The global BMFont is set only when the type mapper accepts the short name.
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "BMFont");

			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("BMFont")) {
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "BMFont");
			}

			// The stack now holds the class table, the metatable, package and package.loaded. A
			// copy of the metatable goes on top for RegisterUserdataMetatable, and the final pop
			// of 5 counts those five values.
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(BMFont));
			LuaDLL.lua_pop(L, 5);
		}
	}
}
