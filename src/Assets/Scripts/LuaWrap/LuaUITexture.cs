/*
 * Exposes UITexture's texture, material, shader, border, uvRect and related members, plus
 * MakePixelPerfect, to Lua as static C callbacks. Each callback takes its target from stack slot 1
 * through Funcs.GetObj and raises a Lua error with a traceback when that is not a UITexture.
 * Getters push one result and setters read slot 2. Initialize runs in phases: Register hands a
 * table of the callbacks to RegisterClassTable, SetMtLink later fetches it by the same type and
 * publishes a module table in package.loaded, and the type-name phase records UITexture with
 * LuaStringToTypeMapper.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaGenerated
{
	public class LuaUITexture
	{
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_mainTexture(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				// lua_error unwinds out of the callback, so the return below is not normally
				// reached; it only gives the method its required int.
				LuaDLL.lua_error(L);
				return 1;
			}

			// Both branches call AddGameObject2Lua, so Lua receives null either way when there is
			// no texture; Unity's overloaded equality also treats a destroyed texture as null
			// here.
			if (obj.mainTexture == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, obj.mainTexture);
			}

			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_mainTexture(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// A nil argument clears the texture; any other value is fetched as an object and cast,
			// so a value that is not a Texture throws InvalidCastException rather than being
			// ignored.
			if (!LuaDLL.lua_isnil(L, 2))
			{
				obj.mainTexture = (UnityEngine.Texture)Funcs.GetObj(L, 2);
			}
			else
			{
				obj.mainTexture = null;
			}

			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_material(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			if (obj.material == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, obj.material);
			}

			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_material(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			if (!LuaDLL.lua_isnil(L, 2))
			{
				// Same nil-clears rule as set_mainTexture; a non-Material value fails the cast.
				obj.material = (UnityEngine.Material)Funcs.GetObj(L, 2);
			}
			else
			{
				obj.material = null;
			}

			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_shader(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			if (obj.shader == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, obj.shader);
			}

			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_shader(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			if (!LuaDLL.lua_isnil(L, 2))
			{
				// Same nil-clears rule; a non-Shader value fails the cast.
				obj.shader = (UnityEngine.Shader)Funcs.GetObj(L, 2);
			}
			else
			{
				obj.shader = null;
			}

			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_premultipliedAlpha(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Read-only from Lua: Register adds no set_premultipliedAlpha.
			LuaDLL.lua_pushboolean(L, obj.premultipliedAlpha);

			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_border(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			Vector4 ret = obj.border;
			LuaStatic.WriteVector4ToLua(L, ret);

			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_border(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// This default is overwritten at once; slot 2 must hold whatever vector form
			// ReadVector4FromLua accepts.
			Vector4 arg0 = new Vector4();

			arg0 = LuaStatic.ReadVector4FromLua(L, 2);
			obj.border = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_uvRect(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			Rect ret = obj.uvRect;
			LuaStatic.WriteRectToLua(L, ret);

			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int set_uvRect(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			Rect arg0 = new Rect();

			// The default Rect is replaced by the value ReadRectFromLua builds from slot 2.
			arg0 = LuaStatic.ReadRectFromLua(L, 2);
			obj.uvRect = arg0;
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_drawingDimensions(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Read-only from Lua; Register adds no setter for drawingDimensions.
			Vector4 ret = obj.drawingDimensions;
			LuaStatic.WriteVector4ToLua(L, ret);

			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int MakePixelPerfect(IntPtr L)
		{
			UITexture obj = Funcs.GetObj(L, 1) as UITexture;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			// Nothing is pushed, so the count of results is 0.
			obj.MakePixelPerfect();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		static public int get_isnil(IntPtr L)
		{
			// The userdata address, not a fetched object, is the key into the shared objs
			// dictionary.
			IntPtr p = LuaDLL.lua_touserdata(L, 1);
			UITexture obj = null;
			object o = null;

			// A recorded entry yields true only if the stored UITexture is null or destroyed; with
			// no entry the wrapper counts as nil.
			if (objs.TryGetValue(p.ToInt64(), out o))
			{
				obj = (UITexture)o;
				LuaDLL.lua_pushboolean(L, obj == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}

			return 1;
		}

		static public void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			// Each phase is a separate call; SetMtLink expects Register to have run already, since
			// it looks up the class table that Register registered.
			switch (initializeType)
			{
			case LuaInitializeType.LUA_REGISTER:
					Register(L);
				break;
			case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
				break;
			case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UITexture));
				break;
			}
		}

		static public void Register(IntPtr L)
		{
			// Each lua_setfield(L, -2, name) pops the pushed function and stores it in the new
			// table, which stays at -2 for the next pair.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_mainTexture);
			LuaDLL.lua_setfield(L, -2, "get_mainTexture");
			LuaDLL.lua_pushcfunction(L, set_mainTexture);
			LuaDLL.lua_setfield(L, -2, "set_mainTexture");
			LuaDLL.lua_pushcfunction(L, get_material);
			LuaDLL.lua_setfield(L, -2, "get_material");
			LuaDLL.lua_pushcfunction(L, set_material);
			LuaDLL.lua_setfield(L, -2, "set_material");
			LuaDLL.lua_pushcfunction(L, get_shader);
			LuaDLL.lua_setfield(L, -2, "get_shader");
			LuaDLL.lua_pushcfunction(L, set_shader);
			LuaDLL.lua_setfield(L, -2, "set_shader");
			LuaDLL.lua_pushcfunction(L, get_premultipliedAlpha);
			LuaDLL.lua_setfield(L, -2, "get_premultipliedAlpha");
			LuaDLL.lua_pushcfunction(L, get_border);
			LuaDLL.lua_setfield(L, -2, "get_border");
			LuaDLL.lua_pushcfunction(L, set_border);
			LuaDLL.lua_setfield(L, -2, "set_border");
			LuaDLL.lua_pushcfunction(L, get_uvRect);
			LuaDLL.lua_setfield(L, -2, "get_uvRect");
			LuaDLL.lua_pushcfunction(L, set_uvRect);
			LuaDLL.lua_setfield(L, -2, "set_uvRect");
			LuaDLL.lua_pushcfunction(L, get_drawingDimensions);
			LuaDLL.lua_setfield(L, -2, "get_drawingDimensions");
			LuaDLL.lua_pushcfunction(L, MakePixelPerfect);
			LuaDLL.lua_setfield(L, -2, "MakePixelPerfect");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind is mapped to a shared no-op.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(UITexture));
			// Pops the callback table once RegisterClassTable has been given it, leaving the stack
			// as it was.
			LuaDLL.lua_pop(L, 1);
		}

 		/// <summary>
 		/// This is the same dictionary instance as LuaStatic.objs, so entries added there are
 		/// visible to get_isnil.
 		/// </summary>
 		static public readonly Dictionary<long, object> objs = LuaStatic.objs;

		static public void SetMtLink(IntPtr L)
		{
			// The class table pushed here stays at the bottom of the five slots popped at the end;
			// the class metatable, when found, is consumed by lua_setmetatable.
			LuaStatic.GetClassTable(L, typeof(UITexture));

			if (LuaStatic.GetClassMetatable(L, typeof(UITexture)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}

			// 元表直接地址作为 table 的元表 防止被修改
			LuaDLL.lua_newtable(L); // create metatable of loaded module

			LuaDLL.lua_pushstring(L, "UITexture");
			LuaDLL.lua_setfield(L, -2, "name");

			// set __gc event
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");

			// 创造一个module的table
			LuaDLL.lua_newtable(L); // create __index table for loaded module

			// Stack is class table, module table, index table; each pushvalue -4 copies one of
			// them in turn, so createcstable gets them in that order.
			LuaDLL.lua_getglobal(L, "createcstable");// in __index
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);

			// The call consumes the function and its three arguments and keeps no results, leaving
			// the index table on top.
			LuaDLL.lua_pcall(L, 3, 0, 0);

			// 将刚创造的table设置成metatable
			LuaDLL.lua_setmetatable(L, -2);

			// 获得已加载的库表 package.loaded
			LuaDLL.lua_getglobal(L, "package");
			// Stack is now class table, module table, package, package.loaded.
			LuaDLL.lua_getfield(L, -1, "loaded");

			// 把刚创造的module表，以name为key放到loaded中
			LuaDLL.lua_pushvalue(L, -3);
			// package.loaded["UITexture"] becomes the module table, so require finds it without
			// loading a file.
			LuaDLL.lua_setfield(L, -2, "UITexture");

			// The global name is published only when the mapper accepts the short name, which
			// keeps ambiguous short names out of the globals.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UITexture"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UITexture");
			}

			// Another copy of the module table sits on top for RegisterUserdataMetatable.
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UITexture));

			// The five slots cleared are the class table, module table, package, package.loaded
			// and the copy pushed for RegisterUserdataMetatable.
			LuaDLL.lua_pop(L, 5);
		}
	}
}
