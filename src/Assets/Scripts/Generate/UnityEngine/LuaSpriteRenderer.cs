/*
 * Exposes a UnityEngine.SpriteRenderer's sprite, drawMode, size, adaptiveModeThreshold, tileMode,
 * color, flipX and flipY properties to Lua as static get_/set_ callbacks, plus an isnil check.
 * Each callback takes the renderer from Lua stack slot 1 and, for setters, the new value from slot
 * 2. Each returns how many results it left on the Lua stack. Initialize runs one setup phase per
 * call. Register builds a table of the callbacks and hands it to RegisterClassTable, while
 * SetMtLink builds a named table with __gc, publishes it in package.loaded and possibly as a
 * global. The third phase records the type with LuaStringToTypeMapper.
 */
using System;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
	public class LuaSpriteRenderer
	{
		public LuaSpriteRenderer()
		{
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_sprite(IntPtr L)
		{
		    // GetObj returns the C# object bound to slot 1, and the as-cast yields null when that
		    // object is some other type, so a wrong receiver takes the same error path as a
		    // missing one.
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    // Casting both sides to UnityEngine.Object selects Unity's overloaded ==, which also
		    // reports a destroyed renderer as null, not only a null reference.
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        // traceback attaches the "nullobj call" message before lua_error raises it, so Lua
		        // code gets an error rather than a nil result.
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    // The Unity null check also catches a destroyed sprite, which is then handed to
		    // AddGameObject2Lua as plain null, the same as an unassigned one.
		    if ((UnityEngine.Object)obj.sprite == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
		    }
		    else
		    {
		        LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Object)obj.sprite);
		    }
		    // Getters return 1 for the single value they pushed, and setters return 0.
		    return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_sprite(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    // A nil argument clears the sprite; any other value is fetched from slot 2 and cast to
		    // Sprite, which throws InvalidCastException if the bound object is not a Sprite.
		    if (!LuaDLL.lua_isnil(L, 2))
		    {
		        obj.sprite = (UnityEngine.Sprite)LuaInterface.Funcs.GetObj(L, 2);
		    }
		    else
		    {
		        obj.sprite = (UnityEngine.Sprite)null;
		    }
		    return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_drawMode(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    // The enum crosses to Lua as its underlying integer, and set_drawMode casts the
		    // integer back, so a Lua value of 0 becomes the SpriteDrawMode member whose value is
		    // 0.
		    LuaDLL.lua_pushinteger(L, (int)obj.drawMode);
		    return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_drawMode(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    obj.drawMode = (UnityEngine.SpriteDrawMode)LuaDLL.lua_tointeger(L, 2);
		    return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_size(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    LuaInterface.LuaStatic.WriteVector2ToLua(L, (UnityEngine.Vector2)obj.size);
		    return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_size(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    UnityEngine.Vector2 val;
		    val = default(UnityEngine.Vector2);
		    // ReadVector2FromLua decodes slot 2 into a Vector2, replacing the default value
		    // assigned just above.
		    val = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
		    {
		        obj.size = val;
		    }
		    return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_adaptiveModeThreshold(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    LuaDLL.lua_pushnumber(L, obj.adaptiveModeThreshold);
		    return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_adaptiveModeThreshold(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    // lua_tonumber gives a double that is narrowed to float; in standard Lua a non-numeric
		    // argument reads as 0, so the threshold becomes 0.
		    obj.adaptiveModeThreshold = (float)LuaDLL.lua_tonumber(L, 2);
		    return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_tileMode(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    LuaDLL.lua_pushinteger(L, (int)obj.tileMode);
		    return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_tileMode(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    // Same integer-to-enum rule as set_drawMode: the Lua integer is cast directly to
		    // SpriteTileMode.
		    obj.tileMode = (UnityEngine.SpriteTileMode)LuaDLL.lua_tointeger(L, 2);
		    return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_color(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    // Color is a struct returned by value and boxed here, so the object Lua receives is a
		    // copy, not a live view of the renderer's color.
		    LuaInterface.LuaStatic.AddGameObject2Lua(L, (object)obj.color);
		    return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_color(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    if (!LuaDLL.lua_isnil(L, 2))
		    {
		        obj.color = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L, 2);
		    }
		    else
		    {
		        // nil resets the color to default(Color), all four channels 0, which is fully
		        // transparent black.
		        obj.color = default(UnityEngine.Color);
		    }
		    return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_flipX(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    LuaDLL.lua_pushboolean(L, (bool)obj.flipX);
		    return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_flipX(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    // lua_toboolean follows Lua truthiness: only nil and false give false, so 0 or an
		    // empty string turns flipX on.
		    obj.flipX = LuaDLL.lua_toboolean(L, 2);
		    return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_flipY(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    LuaDLL.lua_pushboolean(L, (bool)obj.flipY);
		    return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int set_flipY(IntPtr L)
		{
		    UnityEngine.SpriteRenderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.SpriteRenderer;
		    if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
		    {
		        LuaInterface.LuaStatic.traceback(L, "nullobj call");
		        LuaDLL.lua_error(L);
		        return 1;
		    }
		    obj.flipY = LuaDLL.lua_toboolean(L, 2);
		    return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		static public int get_isnil(IntPtr L)
		{
			// Looks the userdata address up in the shared objs map instead of calling GetObj, so
			// an unknown userdata reports true rather than raising an error.
			IntPtr udata = LuaDLL.lua_touserdata(L, 1);
			UnityEngine.SpriteRenderer obj = null;
			object res = null;
			if (LuaInterface.LuaStatic.objs.TryGetValue(udata.ToInt64(),
				out res))
			{
				obj = (UnityEngine.SpriteRenderer)res;
				// For a known entry Unity's null check decides, so a renderer destroyed on the C#
				// side reads as nil in Lua.
				LuaDLL.lua_pushboolean(L, (UnityEngine.Object)obj == (UnityEngine.Object)null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}
		/// <summary>
		/// Refers to the same dictionary instance as LuaStatic.objs, keyed by userdata address as a
		/// long, so entries added anywhere are visible here.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
		    // Each call performs one setup phase for this type; initializeType values other than
		    // the three handled here do nothing.
		    switch (initializeType)

			{
				case LuaInitializeType.LUA_REGISTER:
					{
						Register(L);
                        break;
					}
				case LuaInitializeType.LUA_SET_MTLINK:
					{
						SetMtLink(L);
                        break;
					}
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					{
			            LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.SpriteRenderer));
                        break;
					}
			}
		}

		public static void Register(IntPtr L)
		{
			// Each lua_setfield with index -2 pops the function just pushed and stores it in this
			// table under the given name.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_sprite);
			LuaDLL.lua_setfield(L, -2, "get_sprite");
			LuaDLL.lua_pushcfunction(L, set_sprite);
			LuaDLL.lua_setfield(L, -2, "set_sprite");
			LuaDLL.lua_pushcfunction(L, get_drawMode);
			LuaDLL.lua_setfield(L, -2, "get_drawMode");
			LuaDLL.lua_pushcfunction(L, set_drawMode);
			LuaDLL.lua_setfield(L, -2, "set_drawMode");
			LuaDLL.lua_pushcfunction(L, get_size);
			LuaDLL.lua_setfield(L, -2, "get_size");
			LuaDLL.lua_pushcfunction(L, set_size);
			LuaDLL.lua_setfield(L, -2, "set_size");
			LuaDLL.lua_pushcfunction(L, get_adaptiveModeThreshold);
			LuaDLL.lua_setfield(L, -2, "get_adaptiveModeThreshold");
			LuaDLL.lua_pushcfunction(L, set_adaptiveModeThreshold);
			LuaDLL.lua_setfield(L, -2, "set_adaptiveModeThreshold");
			LuaDLL.lua_pushcfunction(L, get_tileMode);
			LuaDLL.lua_setfield(L, -2, "get_tileMode");
			LuaDLL.lua_pushcfunction(L, set_tileMode);
			LuaDLL.lua_setfield(L, -2, "set_tileMode");
			LuaDLL.lua_pushcfunction(L, get_color);
			LuaDLL.lua_setfield(L, -2, "get_color");
			LuaDLL.lua_pushcfunction(L, set_color);
			LuaDLL.lua_setfield(L, -2, "set_color");
			LuaDLL.lua_pushcfunction(L, get_flipX);
			LuaDLL.lua_setfield(L, -2, "get_flipX");
			LuaDLL.lua_pushcfunction(L, set_flipX);
			LuaDLL.lua_setfield(L, -2, "set_flipX");
			LuaDLL.lua_pushcfunction(L, get_flipY);
			LuaDLL.lua_setfield(L, -2, "get_flipY");
			LuaDLL.lua_pushcfunction(L, set_flipY);
			LuaDLL.lua_setfield(L, -2, "set_flipY");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			// RegisterClassTable receives the filled table on top of the stack, and the pop(1)
			// that follows removes it.
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.SpriteRenderer));
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			// When GetClassMetatable reports a metatable, lua_setmetatable attaches it to the
			// class table fetched here.
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.SpriteRenderer));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.SpriteRenderer)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}
			// Builds the type's Lua-facing table, here called M, with a name field and a __gc
			// field using the shared GameObjectGC handler.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "SpriteRenderer");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			// Stack is now class table, M, new table T; after createcstable is pushed, each
			// pushvalue(-4) copies the next of those three, so lua_pcall calls createcstable(class
			// table, M, T) and keeps no results.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// With the function and its arguments consumed, T is on top and becomes M's metatable,
			// leaving class table and M on the stack.
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// Index -3 is M, below package and package.loaded, so
			// package.loaded["UnityEngine.SpriteRenderer"] becomes M and require of that name
			// returns it.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UnityEngine.SpriteRenderer");
			// The bare global SpriteRenderer is set only when the mapper accepts the short name;
			// otherwise M is reached through package.loaded alone.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("SpriteRenderer"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "SpriteRenderer");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.SpriteRenderer));
			// The five slots popped are class table, M, package, package.loaded and the copy of M
			// passed above, so adding or removing a push changes this count.
			LuaDLL.lua_pop(L, 5);
		}
	}
}
