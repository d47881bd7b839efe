/*
 * Exposes a MainPostCamera's shader, camera and two cull masks to Lua as get_/set_ callback pairs.
 * Each pair resolves the target from stack slot 1 and raises a Lua error with a traceback when
 * that slot is not a MainPostCamera. Getters push one value and return 1; setters read slot 2,
 * assign it and return 0. Register gathers the callbacks into the class table, and SetMtLink wires
 * that table into a module table reachable through package.loaded and, when the name is accepted,
 * a global.
 */
namespace LuaGenerated {
	using System;
	using LuaInterface;

	public class LuaMainPostCamera {
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;

		public LuaMainPostCamera() {}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_postShader(IntPtr L)
		{
			MainPostCamera o = Funcs.GetObj(L, 1) as MainPostCamera;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			// Both branches call AddGameObject2Lua, with the null case passing null explicitly, so
			// one value is pushed either way to match the return of 1.
			if(o.postShader == null) {
				LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaStatic.AddGameObject2Lua(L, o.postShader);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_postShader(IntPtr L)
		{
			MainPostCamera o = Funcs.GetObj(L, 1) as MainPostCamera;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			// nil clears the field; any other value is cast straight to Shader, so a wrong type
			// throws instead of assigning.
			if(!LuaDLL.lua_isnil(L, 2)) {
				o.postShader=(UnityEngine.Shader)Funcs.GetObj(L, 2);
			} else {
				o.postShader=null;
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_PostCullMask(IntPtr L)
		{
			MainPostCamera o = Funcs.GetObj(L, 1) as MainPostCamera;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushinteger(L, (int)o.PostCullMask);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_PostCullMask(IntPtr L)
		{
			MainPostCamera o = Funcs.GetObj(L, 1) as MainPostCamera;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			// lua_tointeger gives 0 for a value that is neither a number nor a numeric string, so
			// a second argument of "abc" or nil sets the mask to 0, while "8" sets it to 8;
			// set_CullMask converts the same way.
			o.PostCullMask=(System.Int32)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_CullMask(IntPtr L)
		{
			MainPostCamera o = Funcs.GetObj(L, 1) as MainPostCamera;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			LuaDLL.lua_pushinteger(L, (int)o.CullMask);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_CullMask(IntPtr L)
		{
			MainPostCamera o = Funcs.GetObj(L, 1) as MainPostCamera;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			o.CullMask=(System.Int32)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_postCam(IntPtr L)
		{
			MainPostCamera o = Funcs.GetObj(L, 1) as MainPostCamera;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			if(o.postCam == null) {
				LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaStatic.AddGameObject2Lua(L, o.postCam);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_postCam(IntPtr L)
		{
			MainPostCamera o = Funcs.GetObj(L, 1) as MainPostCamera;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			if(!LuaDLL.lua_isnil(L, 2)) {
				o.postCam=(UnityEngine.Camera)Funcs.GetObj(L, 2);
			} else {
				o.postCam=null;
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
			MainPostCamera obj = null;
			object _obj_o = null;
			// A missing entry also counts as nil, so a userdata whose object is not in objs
			// reports true.
			if (LuaMainPostCamera.objs.TryGetValue(ptr.ToInt64(), out _obj_o)) {
				obj = (MainPostCamera)_obj_o;
				LuaDLL.lua_pushboolean(L, obj == null);
			} else {
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		/// <summary>
		/// SetMtLink looks up the class table that Register stored with RegisterClassTable, so the
		/// LUA_REGISTER phase must run for this type before LUA_SET_MTLINK.
		/// </summary>
		public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
			switch(initializeType) {
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(MainPostCamera));
					break;
			}
		}

		public static void Register(IntPtr L) {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_postShader);
			LuaDLL.lua_setfield(L, -2, "get_postShader");

			LuaDLL.lua_pushcfunction(L, set_postShader);
			LuaDLL.lua_setfield(L, -2, "set_postShader");

			LuaDLL.lua_pushcfunction(L, get_PostCullMask);
			LuaDLL.lua_setfield(L, -2, "get_PostCullMask");

			LuaDLL.lua_pushcfunction(L, set_PostCullMask);
			LuaDLL.lua_setfield(L, -2, "set_PostCullMask");

			LuaDLL.lua_pushcfunction(L, get_CullMask);
			LuaDLL.lua_setfield(L, -2, "get_CullMask");

			LuaDLL.lua_pushcfunction(L, set_CullMask);
			LuaDLL.lua_setfield(L, -2, "set_CullMask");

			LuaDLL.lua_pushcfunction(L, get_postCam);
			LuaDLL.lua_setfield(L, -2, "get_postCam");

			LuaDLL.lua_pushcfunction(L, set_postCam);
			LuaDLL.lua_setfield(L, -2, "set_postCam");

			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");

			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");

			LuaStatic.RegisterClassTable(L, typeof(MainPostCamera));
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L) {
			LuaStatic.GetClassTable(L,typeof(MainPostCamera));
			if(LuaStatic.GetClassMetatable(L,typeof(MainPostCamera))) {
				LuaDLL.lua_setmetatable(L,-2);
			}

			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "MainPostCamera");
			LuaDLL.lua_setfield(L, -2, "name");

			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");

			// This table T becomes the metatable of the module table M made just above. First
			// createcstable is called with the class table, M and T, each copied from index -4
			// because the function now sits on top of them.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			// pcall pops the function and its three arguments and keeps no results, leaving T on
			// top for lua_setmetatable to attach to M.
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L,-2);

			LuaDLL.lua_getglobal(L,"package");
			// Storing M in package.loaded makes require with this type name return the module
			// table.
			LuaDLL.lua_getfield(L,-1,"loaded");
			LuaDLL.lua_pushvalue(L,-3);
			LuaDLL.lua_setfield(L,-2,"MainPostCamera");

			// The global is set only when LuaStringToTypeMapper accepts the short name;
			// package.loaded receives M either way.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("MainPostCamera")){
				LuaDLL.lua_pushvalue(L,-3);
				LuaDLL.lua_setglobal(L,"MainPostCamera");
			}

			LuaDLL.lua_pushvalue(L,-3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(MainPostCamera));

			// The five values popped are the class table, M, package, loaded and the copy of M
			// pushed for RegisterUserdataMetatable.
			LuaDLL.lua_pop(L, 5);
		}
	}
}
