/*
 * Exposes UnityEngine.Transform to Lua as static lua_CFunction callbacks. Each callback takes the
 * Transform from Lua stack slot 1 and reads further arguments from slot 2 onward. It then calls
 * the matching Transform member, pushes any result, and returns how many values it pushed. Vector3
 * values cross through ReadVector3FromLua and WriteVector3ToLua, while Quaternion, Matrix4x4 and
 * Transform values cross as objects through GetObj and AddGameObject2Lua. Initialize runs in
 * phases: Register builds a name-to-callback table for RegisterClassTable, and SetMtLink looks up
 * the class table for the type, links metatables and publishes the result under package.loaded
 * and, optionally, a global. get_isnil checks the objs dictionary shared with LuaStatic.
 */
using System;
using System.Collections.Generic;

namespace LuaGenerated.LuaUnityEngine
{
	/// <summary>
	/// Holds no state except objs. Every callback carries MonoPInvokeCallback so it can be handed
	/// to native Lua as a function pointer, which ahead-of-time compiled Mono targets require for
	/// native-to-managed calls.
	/// </summary>
	public class LuaTransform
	{
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_childCount(IntPtr L)
		{
			// The as cast turns any non-Transform result into null. The comparison below uses
			// UnityEngine.Object's overloaded ==, so a Transform whose object has been destroyed
			// also counts as null here.
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				// Every call with a nil, destroyed or wrongly typed self stops here before any
				// Transform member is read. For example, calling t.get_childCount() with '.'
				// instead of ':' leaves slot 1 empty and lands on this path.
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The return value is the count of Lua results: getters push one value and return 1,
			// while setters and void methods push nothing and return 0.
			LuaInterface.LuaDLL.lua_pushinteger(L, o.childCount);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_eulerAngles(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Vector3 is a struct, so whatever Lua receives is a copy; editing it in Lua does not
			// move the Transform until it is passed back through the matching setter.
			LuaInterface.LuaStatic.WriteVector3ToLua(L, o.eulerAngles);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_eulerAngles(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The default is overwritten immediately by the read from slot 2; slot 1 always holds
			// the Transform itself, so t:set_eulerAngles(v) puts v in slot 2.
			UnityEngine.Vector3 v;
			v = default (UnityEngine.Vector3);
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			// Unity stores rotation as a quaternion, so reading eulerAngles back can give
			// different but equivalent angles, for instance (0, 370, 0) reads back as about (0,
			// 10, 0).
			o.eulerAngles = v;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_forward(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// forward is o's Z axis in world space; an unrotated Transform yields (0, 0, 1).
			LuaInterface.LuaStatic.WriteVector3ToLua(L, o.forward);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_forward(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 v;
			v = default (UnityEngine.Vector3);
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			// Assigning forward rotates o so its Z axis points along v; v = (1, 0, 0) turns it to
			// face world +X.
			o.forward = v;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_hasChanged(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Reading hasChanged does not clear it; Unity sets it on any transform change and only
			// a script assignment of false resets it.
			LuaInterface.LuaDLL.lua_pushboolean(L, o.hasChanged);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_hasChanged(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// lua_toboolean follows Lua truthiness: only nil and false read as false, so passing 0
			// sets hasChanged to true and omitting the argument clears it.
			o.hasChanged = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_localEulerAngles(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Relative to the parent, so it differs from eulerAngles whenever any ancestor is
			// rotated.
			LuaInterface.LuaStatic.WriteVector3ToLua(L, o.localEulerAngles);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_localEulerAngles(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 v;
			v = default (UnityEngine.Vector3);
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			o.localEulerAngles = v;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_localPosition(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// localPosition is expressed in the parent's space; for a Transform with no parent it
			// equals position.
			LuaInterface.LuaStatic.WriteVector3ToLua(L, o.localPosition);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_localPosition(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 v;
			v = default (UnityEngine.Vector3);
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			o.localPosition = v;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_localRotation(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Quaternion does not use the Vector3 conversion; it goes out boxed through
			// AddGameObject2Lua, the same path used for Transform results.
			LuaInterface.LuaStatic.AddGameObject2Lua(L, o.localRotation);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_localRotation(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// A nil argument assigns default(Quaternion), whose four components are all zero.
			// Otherwise the GetObj result is unboxed, which throws unless slot 2 holds a boxed
			// Quaternion.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				o.localRotation = (UnityEngine.Quaternion)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				o.localRotation = default (UnityEngine.Quaternion);
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_localScale(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaStatic.WriteVector3ToLua(L, o.localScale);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_localScale(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 v;
			v = default (UnityEngine.Vector3);
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			// localScale is the only scale with a setter in this class; lossyScale below is
			// read-only and derived from the whole parent chain.
			o.localScale = v;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_localToWorldMatrix(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Matrix4x4 is boxed like Quaternion. No setter exists for this matrix or for
			// worldToLocalMatrix, since both are derived from position, rotation and scale.
			LuaInterface.LuaStatic.AddGameObject2Lua(L, o.localToWorldMatrix);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_lossyScale(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// lossyScale combines the scales of o and all its ancestors; with a parent scaled 2
			// and o scaled 3 on X, it reports 6 on X.
			LuaInterface.LuaStatic.WriteVector3ToLua(L, o.lossyScale);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_parent(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The null branch hands AddGameObject2Lua a literal null for a Transform at the scene
			// root, so Lua receives whatever that method pushes for null.
			if (null == o.parent)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o.parent);
			}
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_parent(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Unlike slot 1, slot 2 uses a hard cast, so a non-Transform object throws
			// InvalidCastException instead of becoming null. A nil argument moves o to the scene
			// root.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				o.parent = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				o.parent = null;
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_position(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaStatic.WriteVector3ToLua(L, o.position);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_position(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 v;
			v = default (UnityEngine.Vector3);
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			// position is in world space, so assigning it moves o regardless of how its parents
			// are placed; localPosition is recomputed from it.
			o.position = v;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_right(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// right is o's X axis in world space; an unrotated Transform yields (1, 0, 0).
			LuaInterface.LuaStatic.WriteVector3ToLua(L, o.right);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_right(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 v;
			v = default (UnityEngine.Vector3);
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			// Assigning right rotates o so its X axis points along v.
			o.right = v;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_root(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// root is the topmost ancestor, or o itself when it has no parent.
			if (null == o.root)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, o.root);
			}
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_rotation(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// World-space rotation, boxed like localRotation; it includes every ancestor's
			// rotation.
			LuaInterface.LuaStatic.AddGameObject2Lua(L, o.rotation);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_rotation(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Same nil and unboxing rules as set_localRotation, but applied to the world-space
			// rotation.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				o.rotation = (UnityEngine.Quaternion)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				o.rotation = default (UnityEngine.Quaternion);
			}
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_up(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// up is o's Y axis in world space; an unrotated Transform yields (0, 1, 0).
			LuaInterface.LuaStatic.WriteVector3ToLua(L, o.up);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_up(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 v;
			v = default (UnityEngine.Vector3);
			v = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			o.up = v;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_worldToLocalMatrix(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// worldToLocalMatrix is the inverse of localToWorldMatrix, mapping world points into
			// o's local space.
			LuaInterface.LuaStatic.AddGameObject2Lua(L, o.worldToLocalMatrix);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int DetachChildren(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Unparents all of o's children at once; nothing is pushed, hence the 0.
			o.DetachChildren();
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Find(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			string a1;
			a1 = null;
			// The string goes to Transform.Find unchanged. Unity treats '/' as a path separator,
			// so "Arm/Hand" finds the grandchild Hand under child Arm, and a miss returns null,
			// which takes the null branch below.
			a1 = LuaInterface.LuaDLL.lua_tostring(L, 2);
			UnityEngine.Transform ret = o.Find(a1);
			if (null == ret)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, ret);
			}
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetChildCount(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Reports the same count that get_childCount reads from the childCount property.
			int ret = o.GetChildCount();
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int GetChild(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			int a1;
			a1 = default (int);
			// The index is passed through with no shift for Lua's 1-based convention: GetChild(0)
			// returns the first child, and GetChild(childCount) is out of range.
			a1 = LuaInterface.LuaDLL.lua_tointeger(L, 2);
			UnityEngine.Transform ret = o.GetChild(a1);
			if (null == ret)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, ret);
			}
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int InverseTransformDirection(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The value is read into a1 and then copied into arg0; both defaults are overwritten
			// before the call uses them.
			UnityEngine.Vector3 arg0;
			arg0 = default (UnityEngine.Vector3);
			UnityEngine.Vector3 a1;
			a1 = default (UnityEngine.Vector3);
			a1 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			arg0 = a1;
			// Direction conversion applies only the inverse rotation, not position or scale, so
			// the length of the vector is kept.
			UnityEngine.Vector3 ret = o.InverseTransformDirection(arg0);
			LuaInterface.LuaStatic.WriteVector3ToLua(L, ret);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int InverseTransformPoint(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 arg0;
			arg0 = default (UnityEngine.Vector3);
			UnityEngine.Vector3 a1;
			a1 = default (UnityEngine.Vector3);
			a1 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			arg0 = a1;
			// Point conversion applies the inverse of position, rotation and scale. With o at (10,
			// 0, 0), unrotated and at unit scale, the point (12, 0, 0) comes back as (2, 0, 0).
			UnityEngine.Vector3 ret = o.InverseTransformPoint(arg0);
			LuaInterface.LuaStatic.WriteVector3ToLua(L, ret);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int IsChildOf(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Transform a1;
			a1 = null;
			// A nil argument is passed to IsChildOf as null; a non-Transform object makes the hard
			// cast throw.
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				a1 = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				a1 = null;
			}
			// IsChildOf is true when o is the given Transform itself or any descendant of it.
			bool ret = o.IsChildOf(a1);
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int LookAt(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 arg0;
			arg0 = default (UnityEngine.Vector3);
			UnityEngine.Vector3 a1;
			a1 = default (UnityEngine.Vector3);
			a1 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			arg0 = a1;
			UnityEngine.Vector3 arg1;
			arg1 = default (UnityEngine.Vector3);
			UnityEngine.Vector3 a2;
			a2 = default (UnityEngine.Vector3);
			// Lua must supply both vectors: the target point in slot 2 and the up direction in
			// slot 3. This wrapper always calls the two-argument overload.
			a2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 3);
			arg1 = a2;
			o.LookAt(arg0, arg1);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Rotate(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 arg0;
			arg0 = default (UnityEngine.Vector3);
			UnityEngine.Vector3 a1;
			a1 = default (UnityEngine.Vector3);
			a1 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			arg0 = a1;
			UnityEngine.Space arg1;
			arg1 = UnityEngine.Space.World;
			// The World default is replaced by the integer in slot 3, cast directly to Space: 0 is
			// Space.World and 1 is Space.Self. Under the Lua C API a missing argument reads as 0,
			// which means World.
			arg1 = (UnityEngine.Space)LuaInterface.LuaDLL.lua_tointeger(L, 3);
			o.Rotate(arg0, arg1);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int RotateAround(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 arg0;
			arg0 = default (UnityEngine.Vector3);
			UnityEngine.Vector3 a1;
			a1 = default (UnityEngine.Vector3);
			a1 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			arg0 = a1;
			UnityEngine.Vector3 arg1;
			arg1 = default (UnityEngine.Vector3);
			UnityEngine.Vector3 a2;
			a2 = default (UnityEngine.Vector3);
			a2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 3);
			arg1 = a2;
			float arg2;
			arg2 = 0.0f;
			// lua_tonumber's double is narrowed to float. The angle is in degrees, so 90 turns o a
			// quarter turn about the axis in slot 3, passing through the point in slot 2, and
			// changes both its position and its rotation.
			arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
			o.RotateAround(arg0, arg1, arg2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int TransformDirection(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 arg0;
			arg0 = default (UnityEngine.Vector3);
			UnityEngine.Vector3 a1;
			a1 = default (UnityEngine.Vector3);
			a1 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			arg0 = a1;
			// Unlike InverseTransformDirection's inverse, this applies o's rotation only, turning
			// a local direction into world space; scale and position do not affect it.
			UnityEngine.Vector3 ret = o.TransformDirection(arg0);
			LuaInterface.LuaStatic.WriteVector3ToLua(L, ret);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int TransformPoint(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 arg0;
			arg0 = default (UnityEngine.Vector3);
			UnityEngine.Vector3 a1;
			a1 = default (UnityEngine.Vector3);
			a1 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			arg0 = a1;
			// Applies o's scale, rotation and position. With o at (10, 0, 0), scale 2 and no
			// rotation, the local point (1, 0, 0) becomes (12, 0, 0).
			UnityEngine.Vector3 ret = o.TransformPoint(arg0);
			LuaInterface.LuaStatic.WriteVector3ToLua(L, ret);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int Translate(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector3 arg0;
			arg0 = default (UnityEngine.Vector3);
			UnityEngine.Vector3 a1;
			a1 = default (UnityEngine.Vector3);
			a1 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
			arg0 = a1;
			UnityEngine.Space arg1;
			arg1 = UnityEngine.Space.World;
			// The Space integer follows the same mapping as in Rotate; with Self the offset runs
			// along o's own axes, and with World along the world axes.
			arg1 = (UnityEngine.Space)LuaInterface.LuaDLL.lua_tointeger(L, 3);
			o.Translate(arg0, arg1);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetParent(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Transform a1;
			a1 = null;
			if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				a1 = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				a1 = null;
			}
			bool a2;
			a2 = false;
			// worldPositionStays uses Lua truthiness, so a missing or nil third argument is false.
			// In that case o keeps its local position, rotation and scale relative to the new
			// parent instead of keeping its world pose.
			a2 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
			o.SetParent(a1, a2);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetAsFirstSibling(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Moves o to index 0 among its siblings, which changes the order that GetChild sees on
			// the parent.
			o.SetAsFirstSibling();
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetAsLastSibling(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			o.SetAsLastSibling();
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int SetSiblingIndex(IntPtr L)
		{
			UnityEngine.Transform o = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Transform;
			if (null == o)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			int a1;
			a1 = default (int);
			// The sibling index is passed through unchanged and is 0-based, like GetChild.
			a1 = LuaInterface.LuaDLL.lua_tointeger(L, 2);
			o.SetSiblingIndex(a1);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// Reads slot 1 as a raw userdata pointer instead of going through GetObj, and uses its
			// numeric address as the key into objs, the dictionary shared with LuaStatic.
			var p = LuaInterface.LuaDLL.lua_touserdata(L, 1);
			UnityEngine.Transform o = null;
			object obj = null;
			// A handle with no entry counts as nil. A found entry counts as nil when the stored
			// object is null or, through UnityEngine.Object's ==, destroyed. The cast throws if
			// the stored object is not a Transform.
			if (objs.TryGetValue(p.ToInt64(), out obj))
			{
				o = (UnityEngine.Transform)obj;
				LuaInterface.LuaDLL.lua_pushboolean(L, null == o);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		/// <summary>
		/// Called with one phase value at a time. Any value not listed in the switch does nothing,
		/// and LUA_ADD_TYPE_NAME only records the Transform type with LuaStringToTypeMapper.
		/// </summary>
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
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
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Transform));
					break;
				}
			}
		}

		public static void Register(IntPtr L)
		{
			// The new table sits on top of the stack. After each lua_pushcfunction the table is at
			// -2, and lua_setfield pops the function into it under the key, so each pair leaves
			// only the table.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_childCount);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_childCount");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_eulerAngles);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_eulerAngles");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_eulerAngles);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_eulerAngles");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_forward);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_forward");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_forward);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_forward");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_hasChanged);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_hasChanged");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_hasChanged);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_hasChanged");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_localEulerAngles);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_localEulerAngles");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_localEulerAngles);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_localEulerAngles");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_localPosition);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_localPosition");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_localPosition);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_localPosition");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_localRotation);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_localRotation");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_localRotation);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_localRotation");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_localScale);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_localScale");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_localScale);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_localScale");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_localToWorldMatrix);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_localToWorldMatrix");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_lossyScale);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_lossyScale");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_parent);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_parent");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_parent);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_parent");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_position);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_position");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_position);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_position");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_right);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_right");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_right);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_right");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_root);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_root");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_rotation);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_rotation");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_rotation);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_rotation");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_up);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_up");
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_up);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_up");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_worldToLocalMatrix);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_worldToLocalMatrix");
			LuaInterface.LuaDLL.lua_pushcfunction(L, DetachChildren);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "DetachChildren");
			LuaInterface.LuaDLL.lua_pushcfunction(L, Find);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Find");
			LuaInterface.LuaDLL.lua_pushcfunction(L, GetChildCount);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetChildCount");
			LuaInterface.LuaDLL.lua_pushcfunction(L, GetChild);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "GetChild");
			LuaInterface.LuaDLL.lua_pushcfunction(L, InverseTransformDirection);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "InverseTransformDirection");
			LuaInterface.LuaDLL.lua_pushcfunction(L, InverseTransformPoint);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "InverseTransformPoint");
			LuaInterface.LuaDLL.lua_pushcfunction(L, IsChildOf);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "IsChildOf");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LookAt);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "LookAt");
			LuaInterface.LuaDLL.lua_pushcfunction(L, Rotate);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Rotate");
			LuaInterface.LuaDLL.lua_pushcfunction(L, RotateAround);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "RotateAround");
			LuaInterface.LuaDLL.lua_pushcfunction(L, TransformDirection);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "TransformDirection");
			LuaInterface.LuaDLL.lua_pushcfunction(L, TransformPoint);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "TransformPoint");
			LuaInterface.LuaDLL.lua_pushcfunction(L, Translate);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "Translate");
			LuaInterface.LuaDLL.lua_pushcfunction(L, SetParent);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetParent");
			LuaInterface.LuaDLL.lua_pushcfunction(L, SetAsFirstSibling);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetAsFirstSibling");
			LuaInterface.LuaDLL.lua_pushcfunction(L, SetAsLastSibling);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetAsLastSibling");
			LuaInterface.LuaDLL.lua_pushcfunction(L, SetSiblingIndex);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "SetSiblingIndex");
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind is bound to LuaStatic.dummyFunction rather than to any Transform member.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			// RegisterClassTable receives the finished table on top of the stack; the pop that
			// follows balances this method's lua_newtable.
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Transform));
			LuaInterface.LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			// Stack: cls, the class table for Transform. When GetClassMetatable returns true, the
			// metatable it pushed is set on cls by lua_setmetatable(-2), which also pops it.
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.Transform));
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Transform)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
			// Stack becomes cls, meta. meta gets the name "Transform" and binds __gc to
			// LuaStatic.GameObjectGC, so userdata using meta as their metatable run GameObjectGC
			// when collected.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L, "Transform");
			LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
			// Stack becomes cls, meta, t, createcstable. Each lua_pushvalue(-4) shifts the stack
			// by one, so the three copies are cls, meta and t in that order, and the call becomes
			// createcstable(cls, meta, t) with no results kept.
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			// lua_setmetatable(-2) pops t and makes it meta's metatable, leaving cls, meta.
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			// Stack becomes cls, meta, package, loaded. Storing meta under
			// package.loaded["UnityEngine.Transform"] makes require("UnityEngine.Transform")
			// return meta without loading any file.
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UnityEngine.Transform");
			// meta is also bound to the global Transform, but only when the mapper accepts the
			// short name; otherwise scripts reach it through require.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Transform"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "Transform");
			}
			// A copy of meta goes on top for RegisterUserdataMetatable. The final pop of 5 expects
			// exactly cls, meta, package, loaded and this copy to remain.
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Transform));
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}

		/// <summary>
		/// Captures the LuaStatic.objs dictionary reference once, when the type is initialized, so
		/// entries added through either name are the ones get_isnil looks up.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
	}
}
