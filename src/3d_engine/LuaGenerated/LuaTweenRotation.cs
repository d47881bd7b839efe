/*
 * Exposes TweenRotation to Lua as a table of C functions. Each get_/set_ callback takes the target
 * instance from stack slot 1 and, for setters, the new value from slot 2. Begin is static and
 * takes its three arguments in slots 1 to 3, while get_isnil answers from the shared objs map
 * keyed by userdata address. Initialize is called once per setup phase: Register builds the
 * function table and passes it to RegisterClassTable, and SetMtLink fetches the class table for
 * the same type, builds a metatable chain and publishes it in package.loaded and, when allowed, as
 * a global.
 */
namespace LuaGenerated
{
	public class LuaTweenRotation
	{
		/// <summary>
		/// Each callback returns the number of values it pushed for Lua, so getters return 1 and
		/// setters 0. The self lookup uses as, so a missing object and an object of another type
		/// both fail the check below.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_cachedTransform(System.IntPtr L)
		{
			UnityEngine.Transform o;

			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				// Raises a Lua error carrying the traceback message; the return below runs only if
				// control comes back from lua_error.
				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			o = ((TweenRotation)self).cachedTransform;

			// Transform uses Unity's overloaded equality, so a destroyed transform also takes this
			// branch and reaches Lua as null.
			if (o == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Transform)o);
			}
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_cachedTransform(System.IntPtr L)
		{
			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// An explicit nil clears the reference; any other value goes through GetObj and a
			// cast, which throws if the object is not a Transform.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				((TweenRotation)self).cachedTransform = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				((TweenRotation)self).cachedTransform = null;
			}

			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_rotation(System.IntPtr L)
		{
			UnityEngine.Quaternion o;

			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			o = ((TweenRotation)self).rotation;

			// Quaternion is a struct, so it is boxed here and Lua receives it in object form,
			// unlike from and to, which go through WriteVector3ToLua.
			LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Quaternion)o);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_rotation(System.IntPtr L)
		{
			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// Nil stores the default Quaternion, whose four components are all 0 rather than the
			// identity rotation; any other value must unbox to a Quaternion or the cast throws.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				((TweenRotation)self).rotation = (UnityEngine.Quaternion)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				((TweenRotation)self).rotation = new UnityEngine.Quaternion();
			}

			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_value(System.IntPtr L)
		{
			UnityEngine.Quaternion o;

			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			o = ((TweenRotation)self).value;

			LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Quaternion)o);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_value(System.IntPtr L)
		{
			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			// Same nil handling as set_rotation: nil stores the all-zero Quaternion.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				((TweenRotation)self).value = (UnityEngine.Quaternion)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				((TweenRotation)self).value = new UnityEngine.Quaternion();
			}

			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_from(System.IntPtr L)
		{
			UnityEngine.Vector3 o;

			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			o = ((TweenRotation)self).from;

			// Vectors cross the boundary through the WriteVector3ToLua and ReadVector3FromLua pair
			// instead of as boxed objects.
			LuaInterface.LuaStatic.WriteVector3ToLua(L, (UnityEngine.Vector3)o);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_from(System.IntPtr L)
		{
			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			UnityEngine.Vector3 v;
			v = new UnityEngine.Vector3();

			// Slot 2 goes straight to ReadVector3FromLua, with no separate nil branch as in the
			// quaternion setters.
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);

			((TweenRotation)self).from = v;

			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_to(System.IntPtr L)
		{
			UnityEngine.Vector3 o;

			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			o = ((TweenRotation)self).to;

			LuaInterface.LuaStatic.WriteVector3ToLua(L, (UnityEngine.Vector3)o);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_to(System.IntPtr L)
		{
			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			UnityEngine.Vector3 v;
			v = new UnityEngine.Vector3();

			// Same conversion as set_from; whatever ReadVector3FromLua returns for slot 2 is
			// stored as the end rotation.
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);

			((TweenRotation)self).to = v;

			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_quaternionLerp(System.IntPtr L)
		{
			System.Boolean o;

			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			o = ((TweenRotation)self).quaternionLerp;

			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}

		/// <summary>
		/// Slot 2 is read with Lua truthiness: only nil and false become false, so passing the
		/// number 0 from Lua sets quaternionLerp to true.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_quaternionLerp(System.IntPtr L)
		{
			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			((TweenRotation)self).quaternionLerp = LuaInterface.LuaDLL.lua_toboolean(L, 2);

			return 0;
		}

		/// <summary>
		/// Static factory with no self, so the GameObject, duration and target rotation sit in
		/// slots 1, 2 and 3.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Begin(System.IntPtr L)
		{
			UnityEngine.GameObject go = null;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
			{
				go = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
			}
			else
			{
				go = null;
			}

			System.Single duration = 0f;
			// lua_tonumber yields 0 for a value that is neither a number nor a numeric string, so
			// a missing duration gives 0, while the string "1.5" becomes 1.5f.
			duration = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);

			UnityEngine.Quaternion to;
			to = new UnityEngine.Quaternion();
			// Nil keeps the all-zero default Quaternion; any other value must unbox to a
			// Quaternion.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 3))
			{
				to = (UnityEngine.Quaternion)LuaInterface.Funcs.GetObj(L, 3);
			}
			else
			{
				to = new UnityEngine.Quaternion();
			}

			TweenRotation obj = TweenRotation.Begin(go, duration, to);

			// A null result still pushes one value through AddGameObject2Lua, so the return count
			// of 1 holds either way.
			if (obj == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, (TweenRotation)obj);
			}
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetStartToCurrentValue(System.IntPtr L)
		{
			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			((TweenRotation)self).SetStartToCurrentValue();

			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetEndToCurrentValue(System.IntPtr L)
		{
			TweenRotation self = LuaInterface.Funcs.GetObj(L, 1) as TweenRotation;

			if (self == null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");

				LuaInterface.LuaDLL.lua_error(L);

				return 1;
			}

			((TweenRotation)self).SetEndToCurrentValue();

			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(System.IntPtr L)
		{
			// Slot 1 is read as raw userdata, and its address, widened to long, is the key into
			// objs.
			System.IntPtr ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			var objPtr = ptr.ToInt64();
			TweenRotation self = null;
			System.Object o = null;
			if (objs.TryGetValue(objPtr, out o))
			{
				self = (TweenRotation)o;
				// With a stored entry, the answer is whether that reference compares equal to
				// null; the cast throws if the entry is not a TweenRotation.
				LuaInterface.LuaDLL.lua_pushboolean(L, self == null);
			}
			else
			{
				// An address absent from objs is reported as nil.
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
		{
			// Each setup phase is a separate call, and LuaInitializeType values not listed here do
			// nothing. SetMtLink works on the class table it gets from GetClassTable for the same
			// type that Register passes to RegisterClassTable.
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(TweenRotation));
					break;
			}

		}

		public static void Register(System.IntPtr L)
		{
			// The new table stays just below each pushed function, at -2, which is why every
			// setfield targets -2; setfield pops the function again.
			LuaInterface.LuaDLL.lua_newtable(L);

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_cachedTransform);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cachedTransform");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_cachedTransform);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_cachedTransform");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_rotation);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_rotation");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_rotation);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_rotation");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_value);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_value");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_value);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_value");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_from);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_from");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_from);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_from");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_to);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_to");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_to);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_to");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_quaternionLerp);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_quaternionLerp");

			LuaInterface.LuaDLL.lua_pushcfunction(L, set_quaternionLerp);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_quaternionLerp");

			LuaInterface.LuaDLL.lua_pushcfunction(L, Begin);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Begin");

			LuaInterface.LuaDLL.lua_pushcfunction(L, SetStartToCurrentValue);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetStartToCurrentValue");

			LuaInterface.LuaDLL.lua_pushcfunction(L, SetEndToCurrentValue);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetEndToCurrentValue");

			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind is bound to LuaStatic.dummyFunction, so Lua code can call it on this type.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(TweenRotation));
			// Drops the one table this method pushed at its start.
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(System.IntPtr L)
		{
			LuaInterface.LuaStatic.GetClassTable(L, typeof(TweenRotation));

			// Records the absolute stack index of what GetClassTable left on top, so it stays
			// valid as more values are pushed; that table, not a metatable, is what createcstable
			// receives first.
			int metatable = LuaInterface.LuaDLL.lua_gettop(L);
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(TweenRotation)))
			{
				// An extra value is on top only when GetClassMetatable reports success;
				// setmetatable pops it and attaches it to the class table, so the stack depth is
				// the same in both cases.
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}

			LuaInterface.LuaDLL.lua_newtable(L);
			int metatable2 = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "TweenRotation");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");

			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			// Lua calls __gc when it collects a userdata whose metatable is this table.
			LuaInterface.LuaDLL.lua_setfield(L, metatable2, "__gc");

			LuaInterface.LuaDLL.lua_newtable(L);
			int top = LuaInterface.LuaDLL.lua_gettop(L);

			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, metatable);
			LuaInterface.LuaDLL.lua_pushvalue(L, metatable2);
			LuaInterface.LuaDLL.lua_pushvalue(L, top);
			// createcstable receives the class table, the new metatable and the empty table; with
			// 0 results requested, the stack afterwards holds the class table, metatable2 and the
			// empty table.
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// Makes the empty table the metatable of metatable2 and pops it, leaving metatable2 at
			// -1.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			// The stack is now class table, metatable2, package, loaded, so -3 is metatable2, and
			// require("TweenRotation") will return it from package.loaded.
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "TweenRotation");
			// The global of the same name is set only if the mapper accepts the short name.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("TweenRotation"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "TweenRotation");
			}
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(TweenRotation));
			// Five slots are popped, matching the class table, metatable2, package, loaded and the
			// copy pushed just before RegisterUserdataMetatable.
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}

		/// <summary>
		/// Refers to the same dictionary instance as LuaStatic.objs, not a copy, so get_isnil sees
		/// entries added through LuaStatic; keys are userdata addresses as long.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
	}
}
