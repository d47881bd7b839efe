/*
 * Exposes a UISlider to Lua: its collider flag read-only, its value and inverted flag as getter
 * and setter pairs, and OnPan fed from a Lua-side Vector2. The wrappers, the phased Initialize,
 * Register and SetMtLink follow the same stack protocol as the joystick binding. They resolve slot
 * 1 to the object, raise a Lua error when it is not a UISlider, read arguments from slot 2, and
 * return the number of pushed results. The class table built by Register is later linked to a
 * named table placed in package.loaded and, when the short name is accepted, as a global.
 */
namespace LuaGenerated
{
	using System;
	using System.Collections.Generic;
	public class LuaUISlider
	{
		/// <summary>
		/// Refers to the same dictionary as LuaStatic.objs; get_isnil looks userdata addresses up
		/// in it.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
		public LuaUISlider(){}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isColliderEnabled(IntPtr L)
		{
			
			// The as cast yields null for anything that is not a UISlider, which the check below
			// turns into a Lua error.
			UISlider obj = LuaInterface.Funcs.GetObj(L, 1) as UISlider;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// isColliderEnabled has only a getter; Register adds no setter entry for it, so Lua
			// cannot assign it through this table.
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.isColliderEnabled);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_sliderValue(IntPtr L)
		{
			
			UISlider obj = LuaInterface.Funcs.GetObj(L, 1) as UISlider;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushnumber(L, obj.sliderValue);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_sliderValue(IntPtr L)
		{
			
			UISlider obj = LuaInterface.Funcs.GetObj(L, 1) as UISlider;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// The Lua number is narrowed from double to float; under standard Lua a non-numeric or
			// missing slot 2 gives 0.
			obj.sliderValue = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_inverted(IntPtr L)
		{
			
			UISlider obj = LuaInterface.Funcs.GetObj(L, 1) as UISlider;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.inverted);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int set_inverted(IntPtr L)
		{
			
			UISlider obj = LuaInterface.Funcs.GetObj(L, 1) as UISlider;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			// Lua truthiness applies: nil, false or a missing argument clears inverted, and any
			// other value, including 0, sets it.
			obj.inverted = LuaInterface.LuaDLL.lua_toboolean(L, 2);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int OnPan(IntPtr L)
		{
			
			UISlider obj = LuaInterface.Funcs.GetObj(L, 1) as UISlider;
			
			if(obj==null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
			UnityEngine.Vector2 v_;
            UnityEngine.Vector2 a_;
            // Slot 2 is read as a Vector2 and passed to OnPan; the intermediate copy does not
            // change the value.
            a_ = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
            v_ = a_;
            obj.OnPan(v_);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			IntPtr self;
			self = LuaInterface.LuaDLL.lua_touserdata(L, 1) ;
			UISlider returnValue=null;
			object o=null;
			// Looks up the raw userdata address without GetObj, so an unknown address, or one
			// mapped to null, reports true instead of raising an error.
			if(objs.TryGetValue(self.ToInt64(), out o))
			{
				returnValue = (UISlider)o;
				LuaInterface.LuaDLL.lua_pushboolean(L,returnValue == null);
			}
			else
			{
				LuaInterface.LuaDLL.lua_pushboolean(L, true);
			}
			return 1;
		}
		public static void Initialize(IntPtr L,LuaInitializeType initializeType)
		{
			// Phases are separate calls; SetMtLink relies on the class table Register stored under
			// typeof(UISlider).
			switch(initializeType)
			{
				case LuaInitializeType.LUA_REGISTER:
					Register(L);
					break;
				case LuaInitializeType.LUA_SET_MTLINK:
					SetMtLink(L);
					break;
				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UISlider));
					break;
				default:
					break;
			}
		}
		public static void Register(System.IntPtr L)
		{
			// Each function is pushed above the new table and stored into it with setfield at -2,
			// which pops the function again.
			LuaInterface.LuaDLL.lua_newtable(L);
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isColliderEnabled);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isColliderEnabled");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_sliderValue);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_sliderValue");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_sliderValue);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_sliderValue");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_inverted);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_inverted");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, set_inverted);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "set_inverted");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, OnPan);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "OnPan");
			
			LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
			// unbind points at LuaStatic.dummyFunction instead of a UISlider wrapper.
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UISlider));
			LuaInterface.LuaDLL.lua_pop(L,1);
		}
		public static void SetMtLink(System.IntPtr L)
		{
			// Builds T, then A with name and __gc, then an empty B; createcstable(T, A, B) is
			// called through pcall with no results, and B becomes A's metatable.
			LuaInterface.LuaStatic.GetClassTable(L, typeof(UISlider));
			
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UISlider)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
			LuaInterface.LuaDLL.lua_newtable(L);
			LuaInterface.LuaDLL.lua_pushstring(L,"UISlider");
			LuaInterface.LuaDLL.lua_setfield(L, -2,"name");
			LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
			LuaInterface.LuaDLL.lua_setfield(L, -2,"__gc");
			LuaInterface.LuaDLL.lua_newtable(L);
			
			LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pushvalue(L, -4);
			LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			LuaInterface.LuaDLL.lua_getglobal(L, "package");
			// A is stored in package.loaded under UISlider, so require returns it; it becomes a
			// global only when the mapper accepts the short name.
			LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setfield(L, -2, "UISlider");
			
			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("UISlider"))
			{
				LuaInterface.LuaDLL.lua_pushvalue(L, -3);
				LuaInterface.LuaDLL.lua_setglobal(L, "UISlider");
			}
			// pop 5 removes T, A, package, loaded and the copy of A given to
			// RegisterUserdataMetatable.
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UISlider));
			LuaInterface.LuaDLL.lua_pop(L, 5);
		}
	}
}
