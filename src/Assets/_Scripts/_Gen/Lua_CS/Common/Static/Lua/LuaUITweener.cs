/*
 * Exposes a UITweener component to Lua as a table of C callbacks. Initialize picks one of three
 * setups: Register builds the method table, SetMtLink links the class table and a new metatable
 * and publishes it in package.loaded (and optionally as a global), and the third mode only records
 * the type name. Every bound function except get_isnil reads the tweener from stack slot 1 through
 * Funcs.GetObj and raises a Lua error with a traceback when it is absent. Each then reads or
 * writes one member, or forwards one call, and returns how many values it pushed. Enums cross as
 * integers, floats as Lua numbers and flags as Lua booleans.
 */
using System;
using LuaInterface;


namespace LuaGenerated {
	public class LuaUITweener {
		/// <summary>
		/// The same dictionary instance as LuaStatic.objs, keyed by userdata address; get_isnil
		/// reads it to decide whether a Lua handle still maps to a live object.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;

		/// <summary>
		/// Delegates are held in static fields so they stay reachable for as long as native Lua
		/// keeps the function pointers made from them; a delegate created inline at the push could
		/// be garbage-collected while Lua still calls it.
		/// </summary>
		static lua_CFunction f_get_method = new lua_CFunction(LuaUITweener.get_method);
		static lua_CFunction f_set_method = new lua_CFunction(LuaUITweener.set_method);
		static lua_CFunction f_get_style = new lua_CFunction(LuaUITweener.get_style);
		static lua_CFunction f_set_style = new lua_CFunction(LuaUITweener.set_style);
		static lua_CFunction f_get_animationCurve = new lua_CFunction(LuaUITweener.get_animationCurve);
		static lua_CFunction f_set_animationCurve = new lua_CFunction(LuaUITweener.set_animationCurve);
		static lua_CFunction f_get_ignoreTimeScale = new lua_CFunction(LuaUITweener.get_ignoreTimeScale);
		static lua_CFunction f_set_ignoreTimeScale = new lua_CFunction(LuaUITweener.set_ignoreTimeScale);
		static lua_CFunction f_get_delay = new lua_CFunction(LuaUITweener.get_delay);
		static lua_CFunction f_set_delay = new lua_CFunction(LuaUITweener.set_delay);
		static lua_CFunction f_get_duration = new lua_CFunction(LuaUITweener.get_duration);
		static lua_CFunction f_set_duration = new lua_CFunction(LuaUITweener.set_duration);
		static lua_CFunction f_get_steeperCurves = new lua_CFunction(LuaUITweener.get_steeperCurves);
		static lua_CFunction f_set_steeperCurves = new lua_CFunction(LuaUITweener.set_steeperCurves);
		static lua_CFunction f_get_tweenGroup = new lua_CFunction(LuaUITweener.get_tweenGroup);
		static lua_CFunction f_set_tweenGroup = new lua_CFunction(LuaUITweener.set_tweenGroup);
		static lua_CFunction f_get_amountPerDelta = new lua_CFunction(LuaUITweener.get_amountPerDelta);
		static lua_CFunction f_set_amountPerDelta = new lua_CFunction(LuaUITweener.set_amountPerDelta);
		static lua_CFunction f_get_tweenFactor = new lua_CFunction(LuaUITweener.get_tweenFactor);
		static lua_CFunction f_set_tweenFactor = new lua_CFunction(LuaUITweener.set_tweenFactor);
		static lua_CFunction f_get_direction = new lua_CFunction(LuaUITweener.get_direction);
		static lua_CFunction f_Sample = new lua_CFunction(LuaUITweener.Sample);
		static lua_CFunction f_PlayEx = new lua_CFunction(LuaUITweener.PlayEx);
		static lua_CFunction f_Play = new lua_CFunction(LuaUITweener.Play);
		static lua_CFunction f_PlayForward = new lua_CFunction(LuaUITweener.PlayForward);
		static lua_CFunction f_PlayReverse = new lua_CFunction(LuaUITweener.PlayReverse);
		static lua_CFunction f_ResetToBeginning = new lua_CFunction(LuaUITweener.ResetToBeginning);
		static lua_CFunction f_Toggle = new lua_CFunction(LuaUITweener.Toggle);
		static lua_CFunction f_get_isnil = new lua_CFunction(LuaUITweener.get_isnil);
		static lua_CFunction f_unbind = new lua_CFunction(LuaStatic.dummyFunction);
		/// <summary>
		/// f_gc is used only as the __gc entry in SetMtLink; every other delegate, including
		/// unbind, goes into the method table built by Register.
		/// </summary>
		static lua_CFunction f_gc = new lua_CFunction(LuaStatic.GameObjectGC);


		// 初始化，共三种方式
		// LUA_REGISTER由C#类型在C#代码访问时调用，只加载方法表
		// LUA_SET_MTLINK由C#类型在lua代码访问时调用，加载方法表并加载成员表，然后与objmeta表环连接，并放到package.loaded里
		// LUA_ADD_TYPE_NAME由非C#类型调用，是为了让lua的函数参数检测可以检测到此类型（记录到StringToTypeMap里）
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			// There is no default branch, so a value outside the three listed cases returns
			// without doing anything.
			switch (initializeType)
			{
				case LuaInitializeType.LUA_REGISTER: Register(L); break;

				case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;

				case LuaInitializeType.LUA_ADD_TYPE_NAME:
					// In this mode no Lua tables are built; only the type is recorded with the
					// string-to-type mapper.
					LuaStringToTypeMapper.Instance.AddClassType(typeof(UITweener));
					break;
			}
		}
		// 方法表
		public static void Register(IntPtr L)
		{
			// Each pair below pushes a function and then calls setfield at -2; setfield pops the
			// function, so the table is back on top and -2 again names it for the next pair.
			LuaDLL.lua_newtable(L);

			LuaDLL.lua_pushcfunction(L, f_get_method); LuaDLL.lua_setfield(L, -2, "get_method");
			LuaDLL.lua_pushcfunction(L, f_set_method); LuaDLL.lua_setfield(L, -2, "set_method");
			LuaDLL.lua_pushcfunction(L, f_get_style); LuaDLL.lua_setfield(L, -2, "get_style");
			LuaDLL.lua_pushcfunction(L, f_set_style); LuaDLL.lua_setfield(L, -2, "set_style");
			LuaDLL.lua_pushcfunction(L, f_get_animationCurve); LuaDLL.lua_setfield(L, -2, "get_animationCurve");
			LuaDLL.lua_pushcfunction(L, f_set_animationCurve); LuaDLL.lua_setfield(L, -2, "set_animationCurve");
			LuaDLL.lua_pushcfunction(L, f_get_ignoreTimeScale); LuaDLL.lua_setfield(L, -2, "get_ignoreTimeScale");
			LuaDLL.lua_pushcfunction(L, f_set_ignoreTimeScale); LuaDLL.lua_setfield(L, -2, "set_ignoreTimeScale");
			LuaDLL.lua_pushcfunction(L, f_get_delay); LuaDLL.lua_setfield(L, -2, "get_delay");
			LuaDLL.lua_pushcfunction(L, f_set_delay); LuaDLL.lua_setfield(L, -2, "set_delay");
			LuaDLL.lua_pushcfunction(L, f_get_duration); LuaDLL.lua_setfield(L, -2, "get_duration");
			LuaDLL.lua_pushcfunction(L, f_set_duration); LuaDLL.lua_setfield(L, -2, "set_duration");
			LuaDLL.lua_pushcfunction(L, f_get_steeperCurves); LuaDLL.lua_setfield(L, -2, "get_steeperCurves");
			LuaDLL.lua_pushcfunction(L, f_set_steeperCurves); LuaDLL.lua_setfield(L, -2, "set_steeperCurves");
			LuaDLL.lua_pushcfunction(L, f_get_tweenGroup); LuaDLL.lua_setfield(L, -2, "get_tweenGroup");
			LuaDLL.lua_pushcfunction(L, f_set_tweenGroup); LuaDLL.lua_setfield(L, -2, "set_tweenGroup");
			LuaDLL.lua_pushcfunction(L, f_get_amountPerDelta); LuaDLL.lua_setfield(L, -2, "get_amountPerDelta");
			LuaDLL.lua_pushcfunction(L, f_set_amountPerDelta); LuaDLL.lua_setfield(L, -2, "set_amountPerDelta");
			LuaDLL.lua_pushcfunction(L, f_get_tweenFactor); LuaDLL.lua_setfield(L, -2, "get_tweenFactor");
			LuaDLL.lua_pushcfunction(L, f_set_tweenFactor); LuaDLL.lua_setfield(L, -2, "set_tweenFactor");
			LuaDLL.lua_pushcfunction(L, f_get_direction); LuaDLL.lua_setfield(L, -2, "get_direction");
			LuaDLL.lua_pushcfunction(L, f_Sample); LuaDLL.lua_setfield(L, -2, "Sample");
			// Play(bool) gets its own key because a Lua table can hold only one value under
			// "Play", and the parameterless overload already uses that key.
			LuaDLL.lua_pushcfunction(L, f_PlayEx); LuaDLL.lua_setfield(L, -2, "PlayEx");
			LuaDLL.lua_pushcfunction(L, f_Play); LuaDLL.lua_setfield(L, -2, "Play");
			LuaDLL.lua_pushcfunction(L, f_PlayForward); LuaDLL.lua_setfield(L, -2, "PlayForward");
			LuaDLL.lua_pushcfunction(L, f_PlayReverse); LuaDLL.lua_setfield(L, -2, "PlayReverse");
			LuaDLL.lua_pushcfunction(L, f_ResetToBeginning); LuaDLL.lua_setfield(L, -2, "ResetToBeginning");
			LuaDLL.lua_pushcfunction(L, f_Toggle); LuaDLL.lua_setfield(L, -2, "Toggle");
			LuaDLL.lua_pushcfunction(L, f_get_isnil); LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, f_unbind); LuaDLL.lua_setfield(L, -2, "unbind");

			// The method table is still on top when it is handed to RegisterClassTable; the pop
			// that follows removes it from the stack.
			LuaStatic.RegisterClassTable(L, typeof(UITweener));
			LuaDLL.lua_pop(L, 1);
		}
		public static void SetMtLink(IntPtr L)
		{
			// 取类成员表
			LuaStatic.GetClassTable(L, typeof(UITweener));

			// 取objmeta表并构环
			if (LuaStatic.GetClassMetatable(L, typeof(UITweener)))
				LuaDLL.lua_setmetatable(L, -2);		// table.meta = objmeta

			// table（也可认为是metatable，因为后面加了元素）作metatable的元素
			LuaDLL.lua_newtable(L);
			{
				LuaDLL.lua_pushstring(L, "UITweener"); LuaDLL.lua_setfield(L, -2, "name");

				// gc
				LuaDLL.lua_pushcfunction(L, f_gc); LuaDLL.lua_setfield(L, -2, "__gc");

				// const table
				LuaDLL.lua_newtable(L);
				{
					// createcstable is called with (T, M, C), where C is the const table. Each
					// push shifts indices by one, so -4 names T, then M, then C. Trace: [T,M,C,f]
					// then [T,M,C,f,T], then [T,M,C,f,T,M], then [T,M,C,f,T,M,C].
					LuaDLL.lua_getglobal(L, "createcstable");
					LuaDLL.lua_pushvalue(L, -4);
					LuaDLL.lua_pushvalue(L, -4);
					LuaDLL.lua_pushvalue(L, -4);
					// Three arguments and zero results, so the function and its arguments are
					// consumed and the stack returns to [T,M,C].
					LuaDLL.lua_pcall(L, 3, 0, 0);

					// Pops C and makes it M's metatable, leaving [T,M].
					LuaDLL.lua_setmetatable(L, -2);
				}

				// metatable
				LuaDLL.lua_getglobal(L, "package");
				// Stack is now [T,M,package,loaded].
				LuaDLL.lua_getfield(L, -1, "loaded");
				// -3 is M, so package.loaded.UITweener = M, and require("UITweener") returns M
				// without loading a file.
				LuaDLL.lua_pushvalue(L, -3); LuaDLL.lua_setfield(L, -2, "UITweener");
				// M is exposed as a global only when the mapper accepts the short name; otherwise
				// Lua reaches it only through package.loaded.
				if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UITweener"))
				{
					LuaDLL.lua_pushvalue(L, -3); LuaDLL.lua_setglobal(L, "UITweener");
				}

				// objmeta
				LuaDLL.lua_pushvalue(L, -3);
				LuaStatic.RegisterUserdataMetatable(L, typeof(UITweener));
			}
			// Removes the five values traced above: T, M, package, loaded and the M copy. The
			// count matches only if RegisterUserdataMetatable leaves the stack as it found it.
			LuaDLL.lua_pop(L, 5);
		}
			// Field
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_method(IntPtr L)
		{
			// The `as` cast gives null both when slot 1 maps to nothing and when it maps to an
			// object of another type, so both cases take the error path below.
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				// lua_error raises the message that traceback left on the stack; the return value
				// only fills the C# signature.
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// The enum is sent as its underlying integer, and set_method expects the same integer
			// back.
			LuaDLL.lua_pushinteger(L, (int)obj.method);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_method(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// A C# enum cast accepts any integer, so a number with no named member is stored
			// unchanged.
			obj.method = (UITweener.Method)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_style(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushinteger(L, (int)obj.style);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_style(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Same rule as set_method: the integer is cast to UITweener.Style with no range check.
			obj.style = (UITweener.Style)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_animationCurve(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Both branches make the same call; a null curve is passed explicitly to
			// AddGameObject2Lua, which decides what Lua receives for it.
			if (obj.animationCurve == null)
				LuaStatic.AddGameObject2Lua(L, null);
			else
				LuaStatic.AddGameObject2Lua(L, obj.animationCurve);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_animationCurve(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// nil clears the curve. Any other value goes through a direct cast, which throws
			// InvalidCastException if slot 2 resolves to something other than an AnimationCurve.
			if (!LuaDLL.lua_isnil(L, 2))
				obj.animationCurve = (UnityEngine.AnimationCurve)LuaInterface.Funcs.GetObj(L, 2);
			else
				obj.animationCurve = null;
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_ignoreTimeScale(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushboolean(L, obj.ignoreTimeScale);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_ignoreTimeScale(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// lua_toboolean treats only nil and false as false, so passing 0 or an empty string
			// turns the flag on, and omitting the argument turns it off.
			obj.ignoreTimeScale = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_delay(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushnumber(L, obj.delay);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_delay(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// lua_tonumber returns 0 for a value that is not a number or numeric string, so a bad
			// argument sets the delay to 0. The double is narrowed to float.
			obj.delay = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_duration(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushnumber(L, obj.duration);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_duration(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Same conversion as set_delay; no check is made here for zero or negative durations.
			obj.duration = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_steeperCurves(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushboolean(L, obj.steeperCurves);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_steeperCurves(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Same truthiness rule as set_ignoreTimeScale.
			obj.steeperCurves = LuaDLL.lua_toboolean(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_tweenGroup(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushinteger(L, obj.tweenGroup);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_tweenGroup(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// The integer read from slot 2 is narrowed to Int32 before it is stored.
			obj.tweenGroup = (Int32)LuaDLL.lua_tointeger(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_amountPerDelta(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushnumber(L, obj.amountPerDelta);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_amountPerDelta(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Same number conversion as set_delay: a non-number becomes 0.
			obj.amountPerDelta = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_tweenFactor(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			LuaDLL.lua_pushnumber(L, obj.tweenFactor);
			return 1;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int set_tweenFactor(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// The value is written as given; nothing here clamps it to a range.
			obj.tweenFactor = (float)LuaDLL.lua_tonumber(L, 2);
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_direction(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// direction is sent as an integer and has no setter in the method table, so from Lua
			// it is read-only.
			LuaDLL.lua_pushinteger(L, (int)obj.direction);
			return 1;
		}
			// Method
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Sample(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			Single arg0 = 0;
			
			// A missing slot 2 yields 0 and a missing slot 3 yields false. For example,
			// tw:Sample(0.5, true) calls obj.Sample(0.5f, true), and tw:Sample() calls
			// obj.Sample(0f, false).
			arg0 = (float)LuaDLL.lua_tonumber(L, 2);
			Boolean arg1 = false;
			
			arg1 = LuaDLL.lua_toboolean(L, 3);
			
			obj.Sample(arg0, arg1);
			
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int PlayEx(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}

			Boolean arg0 = false;
			
			arg0 = LuaDLL.lua_toboolean(L, 2);
			
			// tw:PlayEx(false) calls Play(false); with no argument, lua_toboolean gives false, so
			// PlayEx() also calls Play(false), not the parameterless Play.
			obj.Play(arg0);
			
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Play(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Calls the parameterless overload; any arguments after slot 1 are ignored.
			obj.Play();
			
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int PlayForward(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Nothing beyond slot 1 is read, and nothing is returned to Lua.
			obj.PlayForward();
			
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int PlayReverse(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Like PlayForward, this takes only the object and pushes no result.
			obj.PlayReverse();
			
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int ResetToBeginning(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Only the object in slot 1 is used; no values are pushed back.
			obj.ResetToBeginning();
			
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Toggle(IntPtr L)
		{
			UITweener obj = LuaInterface.Funcs.GetObj(L, 1) as UITweener;

			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			
			// Forwards to Toggle on the object and returns zero results.
			obj.Toggle();
			
			return 0;
		}
		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int get_isnil(IntPtr L)
		{
			// The handle's raw userdata address is the key used by objs.
			IntPtr udata = LuaDLL.lua_touserdata(L, 1);

			UITweener self = null;
			object obj;
			// Looks the address up directly in objs instead of calling GetObj, so a missing or
			// unknown handle does not raise an error.
			if (objs.TryGetValue(udata.ToInt64(), out obj))
			{
				// The direct cast throws if the entry holds a non-UITweener. A stored null passes
				// the cast and reports true.
				self = (UITweener)obj;
				LuaDLL.lua_pushboolean(L, self == null);
			}
			else
				LuaDLL.lua_pushboolean(L, true);
			// Always pushes exactly one boolean. Unlike the other functions, it never calls
			// lua_error.
			return 1;
		}
	}
}
