/*
 * Exposes a UIPlaySound component to Lua through native callbacks. Each callback takes the target
 * object from stack slot 1, reads or writes one member or calls Play, and returns how many results
 * it pushed. Initialize runs in phases: LUA_REGISTER builds the class table of callbacks,
 * LUA_SET_MTLINK fetches that table back and wires metatables plus module and global entries, and
 * LUA_ADD_TYPE_NAME records the type for name lookup. SetMtLink therefore needs Register to have
 * run first. The shared objs dictionary maps userdata addresses to the managed objects Lua holds.
 */
namespace LuaGenerated {
	public class LuaUIPlaySound {
		/// <summary>
		/// This is the same dictionary instance as LuaStatic.objs, so get_isnil sees every entry
		/// the bridge stores, keyed by userdata address as a long.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long,object> objs=LuaInterface.LuaStatic.objs;
		
		
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_audioClip(System.IntPtr L) {
			// The "as" cast turns a missing or wrongly typed receiver into null instead of
			// throwing, so it reaches the error path below.
			UIPlaySound o=LuaInterface.Funcs.GetObj(L,1) as UIPlaySound;
			if(o==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Both branches push exactly one value, with nil for an unset clip, which keeps the
			// return count of 1 correct.
			if (o.audioClip == null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o.audioClip);
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_audioClip(System.IntPtr L) {
			UIPlaySound o=LuaInterface.Funcs.GetObj(L,1) as UIPlaySound;
			if(o==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// A nil argument clears the clip. Any other value is cast directly to AudioClip, so
			// passing a non-clip object throws InvalidCastException.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
				o.audioClip = (UnityEngine.AudioClip)LuaInterface.Funcs.GetObj(L, 2);
			} else {
				o.audioClip = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_trigger(System.IntPtr L) {
			UIPlaySound o=LuaInterface.Funcs.GetObj(L,1) as UIPlaySound;
			if(o==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The enum crosses into Lua as its integer value, and set_trigger casts an integer
			// straight back, e.g. 7 is stored as Trigger 7 whether or not a member has that value.
			LuaInterface.LuaDLL.lua_pushinteger(L,(int)o.trigger);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_trigger(System.IntPtr L) {
			UIPlaySound o=LuaInterface.Funcs.GetObj(L,1) as UIPlaySound;
			if(o==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.trigger = (UIPlaySound.Trigger)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_volume(System.IntPtr L) {
			UIPlaySound o=LuaInterface.Funcs.GetObj(L,1) as UIPlaySound;
			if(o==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushnumber(L,o.volume);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_volume(System.IntPtr L) {
			UIPlaySound o=LuaInterface.Funcs.GetObj(L,1) as UIPlaySound;
			if(o==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// lua_tonumber yields a double, which is narrowed to float here, so very precise Lua
			// values lose digits.
			o.volume = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_pitch(System.IntPtr L) {
			UIPlaySound o=LuaInterface.Funcs.GetObj(L,1) as UIPlaySound;
			if(o==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushnumber(L,o.pitch);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_pitch(System.IntPtr L) {
			UIPlaySound o=LuaInterface.Funcs.GetObj(L,1) as UIPlaySound;
			if(o==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.pitch = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Play(System.IntPtr L) {
			UIPlaySound o=LuaInterface.Funcs.GetObj(L,1) as UIPlaySound;
			if(o==null){
				LuaInterface.LuaStatic.traceback(L,"nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.Play();
			return 0;
		}
		
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L) {
			// Works from the raw userdata address rather than GetObj, so it answers true instead
			// of raising an error when the address was never registered or has been removed from
			// objs.
			System.IntPtr userDataPointer = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			UIPlaySound obj = null;
			object orgObj = null;
			if (objs.TryGetValue(userDataPointer.ToInt64(), out orgObj)) {
				obj = (UIPlaySound)orgObj;
				// Pushes true when the stored entry compares equal to null.
				LuaInterface.LuaDLL.lua_pushboolean(L, obj == null);
			} else {
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}
		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
			switch (initializeType) {
				case LuaInitializeType.LUA_REGISTER: Register(L); break;
				case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UIPlaySound)); break;
			}
		}
		public static void Register(System.IntPtr L) {
			// Each pushcfunction/setfield pair stores one callback into the new table at -2,
			// leaving that table on top for the next pair.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_audioClip);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_audioClip");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_audioClip);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_audioClip");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_trigger);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_trigger");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_trigger);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_trigger");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_volume);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_volume");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_volume);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_volume");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_pitch);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_pitch");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_pitch);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_pitch");
			LuaInterface.LuaDLL.lua_pushcfunction(L, Play);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Play");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind is mapped to a no-op callback.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIPlaySound));
			// Drops the class table pushed by lua_newtable.
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(System.IntPtr L) {
			// Pushes the class table stored by Register. If a class metatable exists, it is pushed
			// and then popped onto that class table.
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UIPlaySound));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIPlaySound))) {
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
			// Starts the metatable that Lua sees, tagged with the type name and a GC hook.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "UIPlaySound");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			// With stack (class, meta, proxy, createcstable), each -4 copies the next of class,
			// meta and proxy in turn, so createcstable receives those three.
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// Pops the proxy and makes it the metatable of meta, leaving class and meta.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			// -3 is meta here, so package.loaded["UIPlaySound"] and the optional global both point
			// at meta.
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UIPlaySound");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIPlaySound")) {
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "UIPlaySound");
			}
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIPlaySound));
			// Removes class, meta, package, loaded and the copy pushed for
			// RegisterUserdataMetatable. That count holds only if that call leaves the stack as it
			// found it.
			LuaInterface.LuaDLL.lua_pop(L, 5);			
			
		}
	}
}
