/*
 * Exposes the fields and two methods of UIDragObject to Lua as native-callable functions. Each
 * getter or setter takes the instance from Lua stack slot 1. It raises a Lua error when that slot
 * does not resolve to a UIDragObject, and otherwise converts between Lua values and the field's C#
 * type. Initialize runs one setup phase per call. Register builds a table of these functions and
 * passes it to RegisterClassTable. SetMtLink later links metatables, stores a Lua-side table under
 * package.loaded and optionally as a global. get_isnil checks liveness through the objs map shared
 * with LuaStatic.
 */
namespace LuaGenerated {
	/// <summary>
	/// Every binding is static and receives the Lua state pointer, so all per-call data lives on
	/// the Lua stack rather than in an instance.
	/// </summary>
	public class LuaUIDragObject {
		public LuaUIDragObject() {}
		/// <summary>
		/// The attribute marks the method as a lua_CFunction callback invoked from native code,
		/// which ahead-of-time compiled platforms need for static methods handed to native code.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_dragMovement(System.IntPtr L) {
			// Slot 1 is the receiver; the "as" cast gives null both for a missing object and for
			// an object of another type, so both reach the error path below.
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				// Return 1 gives this path the int result the C# signature requires.
				return 1;
			}
			// The vector is written onto the stack as one Lua value, so the method reports one
			// result.
			LuaInterface.LuaStatic.WriteVector3ToLua (L, obj.dragMovement);
			// The return value tells Lua how many values this call left on the stack.
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_dragMovement(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			UnityEngine.Vector3 v;
			v = new UnityEngine.Vector3 ();
			// Slot 2 holds the value to assign; setters push nothing and so return 0.
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			obj.dragMovement = v;
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_target(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// A destroyed Transform compares equal to null under Unity's == overload, so this
			// branch pushes a plain null instead of the dead object.
			if (obj.target == null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua (L, obj.target);;
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_target(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			// Nil in slot 2 clears the field; any other value goes through a direct cast, which
			// throws InvalidCastException when the object is not a Transform, unlike the "as" used
			// for the receiver.
			if (!LuaInterface.LuaDLL.lua_isnil (L, 2)) {
				obj.target = (UnityEngine.Transform)LuaInterface.Funcs.GetObj (L, 2);
			} else {
				obj.target = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_panelRegion(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Same null handling as get_target, here for the UIPanel reference.
			if (obj.panelRegion == null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua (L, obj.panelRegion);;
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_panelRegion(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			if (!LuaInterface.LuaDLL.lua_isnil (L, 2)) {
				// A non-UIPanel object in slot 2 makes this cast throw rather than store null.
				obj.panelRegion = (UIPanel)LuaInterface.Funcs.GetObj (L, 2);
			} else {
				obj.panelRegion = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_scrollMomentum(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Same conversion as get_dragMovement, applied to scrollMomentum.
			LuaInterface.LuaStatic.WriteVector3ToLua (L, obj.scrollMomentum);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_scrollMomentum(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			UnityEngine.Vector3 v;
			v = new UnityEngine.Vector3 ();
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			obj.scrollMomentum = v;
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_restrictWithinPanel(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The C# bool becomes a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.restrictWithinPanel);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_restrictWithinPanel(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			// lua_toboolean follows Lua truthiness: only nil and false give false, so passing 0 or
			// an empty string sets the flag to true.
			obj.restrictWithinPanel = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_contentRect(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// A destroyed UIRect also compares equal to null here and is pushed as null.
			if (obj.contentRect == null) {
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			} else {
				LuaInterface.LuaStatic.AddGameObject2Lua (L, obj.contentRect);;
			}
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_contentRect(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			if (!LuaInterface.LuaDLL.lua_isnil (L, 2)) {
				// The cast requires the slot 2 object to be a UIRect or a subclass of it.
				obj.contentRect = (UIRect)LuaInterface.Funcs.GetObj (L, 2);
			} else {
				obj.contentRect = null;
			}
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_dragEffect(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The enum crosses to Lua as its underlying integer, so Lua compares it with plain
			// numbers.
			LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.dragEffect);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_dragEffect(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			// lua_tointeger yields 0 for values that are not numbers. C# enum casts accept any
			// int, so a number that matches no declared member is stored as it is.
			obj.dragEffect = (UIDragObject.DragEffect)(int)LuaInterface.LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_momentumAmount(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The float is widened to a double Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.momentumAmount);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_momentumAmount(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			// Narrowing back to float rounds the value: setting 0.1 and reading it back gives
			// about 0.10000000149.
			obj.momentumAmount = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int CancelMovement(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			// Only the receiver is read; further Lua arguments are ignored, and nothing is
			// returned.
			obj.CancelMovement();
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int CancelSpring(System.IntPtr L) {
			UIDragObject obj = LuaInterface.Funcs.GetObj(L, 1) as UIDragObject;
			if (obj == null) {
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			
			// Same shape as CancelMovement: receiver only, no results.
			obj.CancelSpring();
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L) {
			// Unlike the other bindings, this reads the raw userdata pointer instead of calling
			// GetObj, so it works even when the object no longer resolves. For a value that is not
			// userdata, lua_touserdata returns a null pointer.
			System.IntPtr tmpUserdata = LuaInterface.LuaDLL.lua_touserdata (L, 1);
			UIDragObject obj = null;
			object objInMap = null;
		
			// The pointer value, converted to a 64-bit key, is looked up in the shared objs map.
			if (objs.TryGetValue (tmpUserdata.ToInt64 (), out objInMap)) {
				obj = (UIDragObject)objInMap;
				// An entry that exists but holds null still reports nil.
				LuaInterface.LuaDLL.lua_pushboolean (L, obj == null);
			} else {
				// A pointer with no entry, including the null pointer from a non-userdata value,
				// is reported as nil.
				LuaInterface.LuaDLL.lua_pushboolean (L, true);
			}
				
			return 1;
		}
		/// <summary>
		/// Each call runs one phase chosen by initializeType; any value not listed does nothing.
		/// </summary>
		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
			switch (initializeType) {
			case LuaInitializeType.LUA_REGISTER:
				Register (L);
				break;
			
			case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink (L);
				break;
			
			case LuaInitializeType.LUA_ADD_TYPE_NAME:
				// This phase records the C# type with the string-to-type mapper; it touches no Lua
				// state.
				LuaStringToTypeMapper.Instance.AddClassType (typeof(UIDragObject));
				break;
			}
		}
		public static void Register(System.IntPtr L) {
			// The new table sits on top of the stack. Each pushcfunction puts a function above it,
			// so setfield at -2 stores that function in the table under the given name and pops
			// it.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_dragMovement);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_dragMovement");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_dragMovement);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_dragMovement");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_target);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_target");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_target);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_target");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_panelRegion);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_panelRegion");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_panelRegion);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_panelRegion");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_scrollMomentum);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_scrollMomentum");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_scrollMomentum);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_scrollMomentum");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_restrictWithinPanel);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_restrictWithinPanel");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_restrictWithinPanel);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_restrictWithinPanel");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_contentRect);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_contentRect");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_contentRect);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_contentRect");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_dragEffect);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_dragEffect");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_dragEffect);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_dragEffect");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_momentumAmount);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_momentumAmount");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_momentumAmount);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_momentumAmount");
			LuaInterface.LuaDLL.lua_pushcfunction(L, CancelMovement);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "CancelMovement");
			LuaInterface.LuaDLL.lua_pushcfunction(L, CancelSpring);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "CancelSpring");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			// "unbind" is bound to LuaStatic.dummyFunction instead of a member of this class.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			// RegisterClassTable receives the finished table at the top of the stack.
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIDragObject));
			// Popping the one table returns the stack to its depth on entry.
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(System.IntPtr L) {
			//set metatable
			LuaInterface.LuaStatic.GetClassTable (L, typeof(UIDragObject));
			
			// When this reports true, the class metatable on top is set onto C at -2 and popped.
			if (LuaInterface.LuaStatic.GetClassMetatable (L, typeof(UIDragObject))) {
				LuaInterface.LuaDLL.lua_setmetatable (L, -2);
			}
			// Metatable M is created above C and gets a name field and a __gc handler.
			LuaInterface.LuaDLL.lua_newtable(L);  
			LuaInterface.LuaDLL.lua_pushstring(L, "UIDragObject");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			
			// Set up userdata __gc method. When C# holds an obj instance but lua no longer uses it, gc will work
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			
			// Stack: C, M, N with N on top. The three pushvalue(-4) calls below copy C, then M,
			// then N, because each push shifts the earlier entries down by one.
			LuaInterface.LuaDLL.lua_newtable(L);// create a table for cs to lua object
			
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable"); // use createcstable
			LuaInterface.LuaDLL.lua_pushvalue (L, -4);
			LuaInterface.LuaDLL.lua_pushvalue (L, -4);
			LuaInterface.LuaDLL.lua_pushvalue (L, -4);
			// pcall consumes the function and its three arguments and asks for no results, leaving
			// C, M, N.
			LuaInterface.LuaDLL.lua_pcall (L, 3, 0, 0);
			
			// This pops N and makes it the metatable of M, leaving C, M.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);// set its metatable
			LuaInterface.LuaDLL.lua_getglobal(L, "package");  
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");  
			// At -3 is M; package.loaded.UIDragObject is set to M, so require finds it.
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UIDragObject");		
			
			// The global is set only when the short name passes the mapper's check; M is again at
			// -3.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName ("UIDragObject")) {
				LuaInterface.LuaDLL.lua_pushvalue (L, -3);
				LuaInterface.LuaDLL.lua_setglobal (L, "UIDragObject");
			}
			
			// Stack: C, M, package, loaded, copy of M. The final pop 5 matches these five slots.
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);    /* stack: metatable ... metatable */
			LuaInterface.LuaStatic.RegisterUserdataMetatable (L, typeof(UIDragObject));
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
		/// <summary>
		/// The field holds the same dictionary instance as LuaStatic.objs, so entries added
		/// elsewhere are visible to get_isnil. Keys are userdata addresses stored as long.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
}
}
