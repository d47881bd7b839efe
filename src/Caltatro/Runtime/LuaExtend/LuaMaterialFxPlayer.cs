/*
 * Lets Lua scripts drive a MaterialFxPlayer. Each static callback reads the target object from
 * stack slot 1 through Funcs.GetObj, forwards any further arguments to the matching instance
 * method, and returns how many values it pushed. Register puts the callbacks into a fresh table
 * and hands it to LuaStatic.RegisterClassTable. SetMtLink later fetches that class table, builds a
 * module table exposed through package.loaded and a global, and registers the userdata metatable.
 */
namespace LuaGenerated {
	using System;
	using LuaInterface;

	public class LuaMaterialFxPlayer {
		/// <summary>
		/// Same dictionary instance as LuaStatic.objs, keyed by userdata pointer as a long, so
		/// get_isnil sees entries added anywhere else.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;

		public LuaMaterialFxPlayer() {}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int SetMaterialToOris(IntPtr L)
		{
			// The as cast yields null both for a missing object and for one of another type, so
			// either case raises a Lua error with a traceback instead of calling into C#; the
			// following return only satisfies the int return type.
			MaterialFxPlayer o = Funcs.GetObj(L, 1) as MaterialFxPlayer;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			System.Boolean value; 
			// Lua truthiness applies: nil, false or an omitted argument give false, and any other
			// value, including 0, gives true.
			value=LuaDLL.lua_toboolean(L,2);
			o.SetMaterialToOris(value);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Play(IntPtr L)
		{
			MaterialFxPlayer o = Funcs.GetObj(L, 1) as MaterialFxPlayer;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			MaterialFxV2 overlay; 
			// nil becomes a null overlay; any other value is cast directly, so it must be a
			// MaterialFxV2 or the cast throws.
			if(!LuaDLL.lua_isnil(L, 2)) {
				overlay=(MaterialFxV2)Funcs.GetObj(L, 2);
			} else {
				overlay=null;
			}
			o.Play(overlay);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Stop(IntPtr L)
		{
			MaterialFxPlayer o = Funcs.GetObj(L, 1) as MaterialFxPlayer;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			MaterialFxV2 overlay; 
			if(!LuaDLL.lua_isnil(L, 2)) {
				overlay=(MaterialFxV2)Funcs.GetObj(L, 2);
			} else {
				overlay=null;
			}
			o.Stop(overlay);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int OnModelChanged(IntPtr L)
		{
			MaterialFxPlayer o = Funcs.GetObj(L, 1) as MaterialFxPlayer;
			if (o == null) {
				LuaStatic.traceback(L,"nullobj call"); LuaDLL.lua_error(L); return 1;
			}
			o.OnModelChanged();
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// Pushes true when the userdata pointer has no entry in objs or the stored object
			// compares equal to null, so Lua can test whether the C# side still exists.
			IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
			MaterialFxPlayer obj = null;
			object _obj_o = null;
			if (LuaMaterialFxPlayer.objs.TryGetValue(ptr.ToInt64(), out _obj_o)) {
				obj = (MaterialFxPlayer)_obj_o;
				LuaDLL.lua_pushboolean(L, obj == null);
			} else {
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
			switch(initializeType) {
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(MaterialFxPlayer));
					break;
			}
		}

		public static void Register(IntPtr L) {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, SetMaterialToOris);
			LuaDLL.lua_setfield(L, -2, "SetMaterialToOris");

			LuaDLL.lua_pushcfunction(L, Play);
			LuaDLL.lua_setfield(L, -2, "Play");

			LuaDLL.lua_pushcfunction(L, Stop);
			LuaDLL.lua_setfield(L, -2, "Stop");

			LuaDLL.lua_pushcfunction(L, OnModelChanged);
			LuaDLL.lua_setfield(L, -2, "OnModelChanged");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");

			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");

			LuaStatic.RegisterClassTable(L, typeof(MaterialFxPlayer));
			// Pops the method table created by lua_newtable at the start of Register.
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L) {
			LuaStatic.GetClassTable(L,typeof(MaterialFxPlayer));
			if(LuaStatic.GetClassMetatable(L,typeof(MaterialFxPlayer))) {
				LuaDLL.lua_setmetatable(L,-2);
			}

			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "MaterialFxPlayer");
			LuaDLL.lua_setfield(L, -2, "name");

			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");

			LuaDLL.lua_newtable(L);
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pushvalue(L,-4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaDLL.lua_setmetatable(L,-2);

			LuaDLL.lua_getglobal(L,"package");
			LuaDLL.lua_getfield(L,-1,"loaded");
			LuaDLL.lua_pushvalue(L,-3);
			LuaDLL.lua_setfield(L,-2,"MaterialFxPlayer");

			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("MaterialFxPlayer")){
				LuaDLL.lua_pushvalue(L,-3);
				LuaDLL.lua_setglobal(L,"MaterialFxPlayer");
			}

			LuaDLL.lua_pushvalue(L,-3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(MaterialFxPlayer));

			LuaDLL.lua_pop(L, 5);
		}
	}
}
