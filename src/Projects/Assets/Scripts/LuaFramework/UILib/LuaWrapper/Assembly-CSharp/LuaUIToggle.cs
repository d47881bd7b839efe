/*
 * Exposes UIToggle to Lua as C functions that each take the Lua state, read their arguments from
 * stack slots and return how many results they left on the stack. Instance accessors and methods
 * find their target in slot 1 with Funcs.GetObj, and setters read the new value from slot 2. The
 * static members list, current and GetActiveToggle need no target object. Register gathers every
 * function into a table keyed by name and passes it to LuaStatic.RegisterClassTable. SetMtLink
 * then gets the class table for the same type, builds a metatable for it and publishes that table
 * through package.loaded and, when allowed, a global.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaGenerated
{
	/// <summary>
	/// Each callback's int return is the number of values it leaves for Lua: 1 for getters,
	/// GetActiveToggle and get_isnil, 0 for setters and void methods.
	/// </summary>
	public class LuaUIToggle
	{
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_value(IntPtr L)
		{
			// The `as` cast gives null both when slot 1 is nil or missing and when it holds some
			// other type. Either way the call is reported with a traceback and raised as a Lua
			// error instead of touching a null object. Every instance accessor below opens with
			// this same guard.
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// Exactly one boolean is pushed, which matches the return value of 1.
			LuaDLL.lua_pushboolean(L, obj.value);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_value(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// lua_toboolean uses Lua truthiness: nil, false or a missing argument give false, and
			// any other value, including 0 or an empty table, gives true.
			obj.value = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isColliderEnabled(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// Only a getter is registered for isColliderEnabled, so Lua can read it but not set
			// it.
			LuaDLL.lua_pushboolean(L, obj.isColliderEnabled);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isChecked(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.isChecked);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_isChecked(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.isChecked = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_list(IntPtr L)
		{
			// Builds a fresh 1-based Lua array from the static list. The loop reads BetterList's
			// size field, not a Count property. The table is new and holds no link back, so
			// editing it in Lua leaves UIToggle.list unchanged; set_list is the only way to write
			// the list.
			int idx = 0;
			LuaDLL.lua_newtable(L);
			BetterList<UIToggle> o = UIToggle.list;
			for (int i = 0; i < o.size; i++)
			{
				if (o[i] == null)
				{
					LuaStatic.AddGameObject2Lua(L, null);
				}
				else
				{
					LuaStatic.AddGameObject2Lua(L, o[i]);
				}
				idx++;
				// After the element is pushed, the stack is table, value. The index is pushed and
				// then moved under the value, giving table, key, value. lua_settable(-3) assigns
				// table[key] = value and pops both, so the table is on top again for the next
				// pass. For a list of size 2 the result is {[1]=list[0], [2]=list[1]}.
				LuaDLL.lua_pushnumber(L, idx);
				LuaDLL.lua_insert(L, -2);
				LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_list(IntPtr L)
		{
			// Replaces the static list outright with a new BetterList built from the array table
			// in slot 1. The old list object is not reused. If a cast throws partway through,
			// UIToggle.list keeps only the entries added before the failure.
			UIToggle.list = new BetterList<UIToggle>();
			// lua_objlen gives the border length of the table. For {a, b, c}, num is 3, and keys
			// 1..3 fill list positions 0..2.
			int num = LuaDLL.lua_objlen(L, 1);
			for (int i = 0; i < num; i++)
			{
				UIToggle item = null;
				LuaDLL.lua_pushinteger(L, i + 1);
				LuaDLL.lua_gettable(L, 1);
				// A nil element still adds a null entry, so positions in the list stay aligned
				// with Lua indices. A non-nil element of the wrong type makes the explicit cast
				// throw InvalidCastException.
				if (!LuaDLL.lua_isnil(L, -1))
				{
					item = (UIToggle)Funcs.GetObj(L, -1);
				}
				// Popping the fetched value keeps slot 1 as the table and -1 as the newly read
				// element on every iteration.
				LuaDLL.lua_pop(L, 1);
				UIToggle.list.Add(item);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_current(IntPtr L)
		{
			// current is static, so no target object is read from the stack.
			if (UIToggle.current == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, UIToggle.current);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_current(IntPtr L)
		{
			// nil in slot 1 clears current. Any other value must map through Funcs.GetObj to a
			// UIToggle, or the explicit cast throws.
			if (LuaDLL.lua_isnil(L, 1))
			{
				UIToggle.current = null;
			}
			else
			{
				UIToggle.current = (UIToggle)Funcs.GetObj(L, 1);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_group(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushinteger(L, obj.group);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_group(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// lua_tointeger returns 0 for a value that is not a number and cannot be converted, so
			// a bad argument sets group 0.
			obj.group = LuaDLL.lua_tointeger(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_activeSprite(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (obj.activeSprite == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, obj.activeSprite);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_activeSprite(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// For reference-valued properties, nil in slot 2 clears the field. Any other value
			// goes through Funcs.GetObj and an explicit cast, which throws if the object is not a
			// UIWidget. activeAnimation, animator and tween follow the same rule with their own
			// types.
			if (LuaDLL.lua_isnil(L, 2))
			{
				obj.activeSprite = null;
			}
			else
			{
				obj.activeSprite = (UIWidget)Funcs.GetObj(L, 2);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_invertSpriteState(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.invertSpriteState);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_invertSpriteState(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.invertSpriteState = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_activeAnimation(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (obj.activeAnimation == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, obj.activeAnimation);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_activeAnimation(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (LuaDLL.lua_isnil(L, 2))
			{
				obj.activeAnimation = null;
			}
			else
			{
				obj.activeAnimation = (Animation)Funcs.GetObj(L, 2);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_animator(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (obj.animator == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, obj.animator);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_animator(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (LuaDLL.lua_isnil(L, 2))
			{
				obj.animator = null;
			}
			else
			{
				obj.animator = (Animator)Funcs.GetObj(L, 2);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_tween(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (obj.tween == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, obj.tween);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_tween(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			if (LuaDLL.lua_isnil(L, 2))
			{
				obj.tween = null;
			}
			else
			{
				obj.tween = (UITweener)Funcs.GetObj(L, 2);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_startsActive(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.startsActive);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_startsActive(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.startsActive = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_instantTween(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.instantTween);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_instantTween(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.instantTween = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_optionCanBeNone(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			LuaDLL.lua_pushboolean(L, obj.optionCanBeNone);
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_optionCanBeNone(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			obj.optionCanBeNone = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_onChange(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// Same table-building steps as get_list, here over the instance's onChange delegates.
			// The result is a detached snapshot of the list.
			int idx = 0;
			LuaDLL.lua_newtable(L);
			List<EventDelegate> o = obj.onChange;
			for (int i = 0; i < o.Count; i++)
			{
				if (o[i] == null)
				{
					LuaStatic.AddGameObject2Lua(L, null);
				}
				else
				{
					LuaStatic.AddGameObject2Lua(L, o[i]);
				}
				idx++;
				LuaDLL.lua_pushnumber(L, idx);
				LuaDLL.lua_insert(L, -2);
				LuaDLL.lua_settable(L, -3);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_onChange(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// The old delegate list is replaced before any element is read. An empty table
			// therefore leaves onChange empty, and a failed cast partway through leaves it only
			// partly filled.
			obj.onChange = new List<EventDelegate>();
			int num = LuaDLL.lua_objlen(L, 2);
			for (int i = 0; i < num; i++)
			{
				EventDelegate item = null;
				// Elements are read by key i + 1 from the table in slot 2, because slot 1 holds
				// the target toggle. Each read value is popped before the next one is read.
				LuaDLL.lua_pushinteger(L, i + 1);
				LuaDLL.lua_gettable(L, 2);
				if (!LuaDLL.lua_isnil(L, -1))
				{
					item = (EventDelegate)Funcs.GetObj(L, -1);
				}
				LuaDLL.lua_pop(L, 1);
				obj.onChange.Add(item);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int GetActiveToggle(IntPtr L)
		{
			int i = 0;
			// Static call: slot 1 holds the group number. A non-numeric argument reads as group 0.
			i = LuaDLL.lua_tointeger(L, 1);
			UIToggle activeToggle = UIToggle.GetActiveToggle(i);
			if (activeToggle == null)
			{
				LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua(L, activeToggle);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Start(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			// Runs the component's Start method directly at the point Lua calls it.
			obj.Start();
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Set(IntPtr L)
		{
			UIToggle obj = Funcs.GetObj(L, 1) as UIToggle;
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			bool b = false;
			// The two flags come from slots 2 and 3 under Lua truthiness. An omitted argument
			// reads as false.
			b = LuaDLL.lua_toboolean(L, 2);
			bool b2 = false;
			b2 = LuaDLL.lua_toboolean(L, 3);
			obj.Set(b, b2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// lua_touserdata yields the userdata's address, or a zero pointer for non-userdata.
			// Its 64-bit value is the key into the shared objs map. The result is true when there
			// is no entry or when the stored object compares equal to null.
			IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
			UIToggle toggle = null;
			object value = null;
			if (objs.TryGetValue(ptr.ToInt64(), out value))
			{
				toggle = (UIToggle)value;
				LuaDLL.lua_pushboolean(L, toggle == null);
			}
			else
			{
				LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}

		/// <summary>
		/// This field refers to the same dictionary instance as LuaStatic.objs, so entries added or
		/// removed elsewhere through LuaStatic are seen here.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;

		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			// Values of initializeType other than the three handled cases do nothing.
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UIToggle));
					break;
			}
		}

		public static void Register(IntPtr L)
		{
			// Each pushcfunction/setfield pair stores one function in the new table under its Lua
			// name and pops the function. This keeps the table at index -1 for the next pair.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_value);
			LuaDLL.lua_setfield(L, -2, "get_value");
			LuaDLL.lua_pushcfunction(L, set_value);
			LuaDLL.lua_setfield(L, -2, "set_value");
			LuaDLL.lua_pushcfunction(L, get_isColliderEnabled);
			LuaDLL.lua_setfield(L, -2, "get_isColliderEnabled");
			LuaDLL.lua_pushcfunction(L, get_isChecked);
			LuaDLL.lua_setfield(L, -2, "get_isChecked");
			LuaDLL.lua_pushcfunction(L, set_isChecked);
			LuaDLL.lua_setfield(L, -2, "set_isChecked");
			LuaDLL.lua_pushcfunction(L, get_list);
			LuaDLL.lua_setfield(L, -2, "get_list");
			LuaDLL.lua_pushcfunction(L, set_list);
			LuaDLL.lua_setfield(L, -2, "set_list");
			LuaDLL.lua_pushcfunction(L, get_current);
			LuaDLL.lua_setfield(L, -2, "get_current");
			LuaDLL.lua_pushcfunction(L, set_current);
			LuaDLL.lua_setfield(L, -2, "set_current");
			LuaDLL.lua_pushcfunction(L, get_group);
			LuaDLL.lua_setfield(L, -2, "get_group");
			LuaDLL.lua_pushcfunction(L, set_group);
			LuaDLL.lua_setfield(L, -2, "set_group");
			LuaDLL.lua_pushcfunction(L, get_activeSprite);
			LuaDLL.lua_setfield(L, -2, "get_activeSprite");
			LuaDLL.lua_pushcfunction(L, set_activeSprite);
			LuaDLL.lua_setfield(L, -2, "set_activeSprite");
			LuaDLL.lua_pushcfunction(L, get_invertSpriteState);
			LuaDLL.lua_setfield(L, -2, "get_invertSpriteState");
			LuaDLL.lua_pushcfunction(L, set_invertSpriteState);
			LuaDLL.lua_setfield(L, -2, "set_invertSpriteState");
			LuaDLL.lua_pushcfunction(L, get_activeAnimation);
			LuaDLL.lua_setfield(L, -2, "get_activeAnimation");
			LuaDLL.lua_pushcfunction(L, set_activeAnimation);
			LuaDLL.lua_setfield(L, -2, "set_activeAnimation");
			LuaDLL.lua_pushcfunction(L, get_animator);
			LuaDLL.lua_setfield(L, -2, "get_animator");
			LuaDLL.lua_pushcfunction(L, set_animator);
			LuaDLL.lua_setfield(L, -2, "set_animator");
			LuaDLL.lua_pushcfunction(L, get_tween);
			LuaDLL.lua_setfield(L, -2, "get_tween");
			LuaDLL.lua_pushcfunction(L, set_tween);
			LuaDLL.lua_setfield(L, -2, "set_tween");
			LuaDLL.lua_pushcfunction(L, get_startsActive);
			LuaDLL.lua_setfield(L, -2, "get_startsActive");
			LuaDLL.lua_pushcfunction(L, set_startsActive);
			LuaDLL.lua_setfield(L, -2, "set_startsActive");
			LuaDLL.lua_pushcfunction(L, get_instantTween);
			LuaDLL.lua_setfield(L, -2, "get_instantTween");
			LuaDLL.lua_pushcfunction(L, set_instantTween);
			LuaDLL.lua_setfield(L, -2, "set_instantTween");
			LuaDLL.lua_pushcfunction(L, get_optionCanBeNone);
			LuaDLL.lua_setfield(L, -2, "get_optionCanBeNone");
			LuaDLL.lua_pushcfunction(L, set_optionCanBeNone);
			LuaDLL.lua_setfield(L, -2, "set_optionCanBeNone");
			LuaDLL.lua_pushcfunction(L, get_onChange);
			LuaDLL.lua_setfield(L, -2, "get_onChange");
			LuaDLL.lua_pushcfunction(L, set_onChange);
			LuaDLL.lua_setfield(L, -2, "set_onChange");
			LuaDLL.lua_pushcfunction(L, GetActiveToggle);
			LuaDLL.lua_setfield(L, -2, "GetActiveToggle");
			LuaDLL.lua_pushcfunction(L, Start);
			LuaDLL.lua_setfield(L, -2, "Start");
			LuaDLL.lua_pushcfunction(L, Set);
			LuaDLL.lua_setfield(L, -2, "Set");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			// The name "unbind" maps to LuaStatic.dummyFunction rather than to a UIToggle member.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaStatic.RegisterClassTable(L, typeof(UIToggle));
			// Removes the table pushed at the start.
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			// The metatable is attached only when GetClassMetatable reports success. In that case
			// lua_setmetatable pops it and sets it on the class table at -2.
			LuaStatic.GetClassTable(L, typeof(UIToggle));
			if (LuaStatic.GetClassMetatable(L, typeof(UIToggle)))
			{
				LuaDLL.lua_setmetatable(L, -2);
			}
			// Builds a table M with name = "UIToggle" and __gc = LuaStatic.GameObjectGC, then an
			// empty table P, leaving the class table C, M and P on the stack.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "UIToggle");
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");
			LuaDLL.lua_newtable(L);
			// With the function on top, each pushvalue(-4) copies the next of C, M and P in turn,
			// so createcstable is called as createcstable(C, M, P). The call returns no results.
			LuaDLL.lua_getglobal(L, "createcstable");
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pcall(L, 3, 0, 0);
			// Pops P and makes it the metatable of M, leaving C and M.
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// Stores M, not C, as package.loaded.UIToggle, so a Lua require of that name yields M.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "UIToggle");
			// The global UIToggle is also set to M, but only when the type mapper accepts
			// "UIToggle" as a valid short name.
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIToggle"))
			{
				LuaDLL.lua_pushvalue(L, -3);
				LuaDLL.lua_setglobal(L, "UIToggle");
			}
			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(UIToggle));
			// The five values popped are C, M, package, loaded and the M copy pushed for
			// RegisterUserdataMetatable. This count matches only if that call leaves the stack as
			// it found it.
			LuaDLL.lua_pop(L, 5);
		}
	}
}
