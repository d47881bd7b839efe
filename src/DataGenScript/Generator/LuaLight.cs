/*
 * Exposes UnityEngine.Light to Lua through static lua_CFunction callbacks that read their
 * arguments from the Lua stack and push their results back onto it. Each instance callback
 * resolves slot 1 to a Light through Funcs.GetObj and raises a Lua error if that fails, then reads
 * or writes one property or forwards one method call; static members such as pixelLightCount and
 * GetLights read their arguments from slot 1 upward. Setup runs in phases through Initialize:
 * Register collects the callbacks into one table keyed by method name and hands it to
 * RegisterClassTable, SetMtLink builds the metatable chain and publishes the class under
 * package.loaded and, when allowed, as the global Light, and LUA_ADD_TYPE_NAME records the type
 * with LuaStringToTypeMapper. get_isnil uses the objs dictionary it shares with LuaStatic to tell
 * whether a userdata still maps to a live Light.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
/// <summary>
/// The only state this class holds is the shared objs reference. Every callback is static, so each
/// one can be handed to native Lua as a plain function.
/// </summary>
public class LuaLight
{
	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback for ahead-of-time compiled Mono
	/// and IL2CPP builds, which accept only static methods there. Every callback below carries the
	/// same attribute. Each one returns the number of values it pushed, as lua_CFunction requires.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_type(IntPtr L)
	{
		// Slot 1 holds the receiver, which is the userdata from a colon call. The as-cast gives
		// null both when GetObj returns null and when it returns something that is not a Light,
		// and both cases take the error branch.
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			// Every instance callback opens with the same guard. It reports "nullobj call" with a
			// traceback and raises a Lua error. The return after it is there because C# needs a
			// value on every path.
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// LightType is pushed as its integer value, so Lua code compares against numbers, not enum
		// names. The same holds for shadows, shadowResolution and renderMode.
		LuaInterface.LuaDLL.lua_pushinteger(L, (int)o.type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_type(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// Slot 2 holds the new value. The integer is cast to LightType without a range check, so a
		// number that names no member is stored as it is. As in the Lua C API, an argument that is
		// not a number reads as 0.
		o.type = (UnityEngine.LightType)LuaInterface.LuaDLL.lua_tointeger(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_color(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// Color is a struct, so the getter returns a copy. Changing the value on the Lua side has
		// no effect on the light until it is passed back through set_color.
		LuaInterface.LuaStatic.AddGameObject2Lua(L, o.color);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_color(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// A nil value resets the colour to default(Color), with all four channels at 0, which is
		// transparent black. Any other value must be something GetObj maps to a boxed Color, or
		// the unboxing cast throws InvalidCastException.
		if(!LuaInterface.LuaDLL.lua_isnil(L,2))
		{
			o.color = (UnityEngine.Color)LuaInterface.Funcs.GetObj(L,2);
		}
		else
		{
			o.color = default(UnityEngine.Color);
		}
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_colorTemperature(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// The float widens to double exactly, so Lua sees the precise stored value.
		LuaInterface.LuaDLL.lua_pushnumber(L, o.colorTemperature);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_colorTemperature(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// The Lua number is a double and is narrowed to float, which loses precision. For example,
		// 0.1 is stored as 0.100000001490116, and that is what get_colorTemperature later returns.
		// Every float setter in this class narrows the same way.
		o.colorTemperature = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_intensity(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.intensity);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_intensity(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// This binding neither clamps nor checks the value. Any range rule for intensity is left
		// to the Unity property itself.
		o.intensity = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_bounceIntensity(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.bounceIntensity);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_bounceIntensity(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		o.bounceIntensity = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_shadows(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// LightShadows goes out as an integer, so a value read here can be passed straight back to
		// set_shadows.
		LuaInterface.LuaDLL.lua_pushinteger(L, (int)o.shadows);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_shadows(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// This is the same unchecked enum cast as in set_type, here to LightShadows.
		o.shadows = (UnityEngine.LightShadows)LuaInterface.LuaDLL.lua_tointeger(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_shadowStrength(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.shadowStrength);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_shadowStrength(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// shadowStrength is narrowed from double to float like every float setter, and no clamping
		// happens in this binding.
		o.shadowStrength = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_shadowResolution(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushinteger(L, (int)o.shadowResolution);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_shadowResolution(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// Unlike LightType and LightShadows, this enum lives in UnityEngine.Rendering. The integer
		// is cast straight to LightShadowResolution.
		o.shadowResolution = (UnityEngine.Rendering.LightShadowResolution)LuaInterface.LuaDLL.lua_tointeger(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_shadowCustomResolution(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// shadowCustomResolution is a plain int, so it is pushed without the cast that the
		// enum-backed getters need.
		LuaInterface.LuaDLL.lua_pushinteger(L, o.shadowCustomResolution);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_shadowCustomResolution(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// lua_tointeger yields an integer, so a fractional Lua number is not stored as a fraction
		// here.
		o.shadowCustomResolution = LuaInterface.LuaDLL.lua_tointeger(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_shadowBias(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.shadowBias);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_shadowBias(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		o.shadowBias = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_shadowNormalBias(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.shadowNormalBias);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_shadowNormalBias(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		o.shadowNormalBias = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_shadowNearPlane(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.shadowNearPlane);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_shadowNearPlane(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		o.shadowNearPlane = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_shadowSoftness(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.shadowSoftness);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_shadowSoftness(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		o.shadowSoftness = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_shadowSoftnessFade(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.shadowSoftnessFade);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_shadowSoftnessFade(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		o.shadowSoftnessFade = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_range(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.range);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_range(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// Nothing checks that the range is positive. The value goes straight to Unity after the
		// float narrowing.
		o.range = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_spotAngle(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.spotAngle);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_spotAngle(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		o.spotAngle = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_cookieSize(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushnumber(L, o.cookieSize);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_cookieSize(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		o.cookieSize = (float)LuaInterface.LuaDLL.lua_tonumber(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_cookie(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// Casting to UnityEngine.Object makes == use Unity's overloaded equality, which also
		// treats a destroyed texture as null. Lua then gets the null push rather than a wrapper
		// around a dead texture.
		if(((UnityEngine.Object)(o.cookie)) == null)
		{
			LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
		}
		else
		{
			LuaInterface.LuaStatic.AddGameObject2Lua(L, o.cookie);
		}
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_cookie(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// A nil value clears the cookie, since the default of a reference type is null. A non-nil
		// value must be something GetObj maps to a Texture, or the cast throws
		// InvalidCastException.
		if(!LuaInterface.LuaDLL.lua_isnil(L,2))
		{
			o.cookie = (UnityEngine.Texture)LuaInterface.Funcs.GetObj(L,2);
		}
		else
		{
			o.cookie = default(UnityEngine.Texture);
		}
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_flare(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// This is the same destroyed-object check as in get_cookie, applied to the flare asset.
		if(((UnityEngine.Object)(o.flare)) == null)
		{
			LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
		}
		else
		{
			LuaInterface.LuaStatic.AddGameObject2Lua(L, o.flare);
		}
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_flare(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// This mirrors set_cookie: nil clears the flare, and anything else must resolve to a Flare
		// or the cast throws.
		if(!LuaInterface.LuaDLL.lua_isnil(L,2))
		{
			o.flare = (UnityEngine.Flare)LuaInterface.Funcs.GetObj(L,2);
		}
		else
		{
			o.flare = default(UnityEngine.Flare);
		}
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_renderMode(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// renderMode round-trips as its integer value through get_renderMode and set_renderMode.
		LuaInterface.LuaDLL.lua_pushinteger(L, (int)o.renderMode);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_renderMode(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		o.renderMode = (UnityEngine.LightRenderMode)LuaInterface.LuaDLL.lua_tointeger(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_alreadyLightmapped(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// The C# bool becomes a real Lua boolean, not a number.
		LuaInterface.LuaDLL.lua_pushboolean(L, o.alreadyLightmapped);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_alreadyLightmapped(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// lua_toboolean follows Lua truth rules, where only nil and false count as false. Passing
		// the number 0 therefore sets alreadyLightmapped to true.
		o.alreadyLightmapped = LuaInterface.LuaDLL.lua_toboolean(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_bakedIndex(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		LuaInterface.LuaDLL.lua_pushinteger(L, o.bakedIndex);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_bakedIndex(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// bakedIndex takes whatever integer Lua passes, with no validation.
		o.bakedIndex = LuaInterface.LuaDLL.lua_tointeger(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_isBaked(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// isBaked has only a getter here. Register adds no set_isBaked entry, so Lua cannot assign
		// it.
		LuaInterface.LuaDLL.lua_pushboolean(L, o.isBaked);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_cullingMask(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// cullingMask is a layer bitmask. A light that affects layers 0 and 3 reads 1|8 = 9, and
		// one that affects every layer reads -1 because all 32 bits are set.
		LuaInterface.LuaDLL.lua_pushinteger(L, o.cullingMask);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_cullingMask(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// Any 32-bit pattern is stored as given, with no masking against layers that actually
		// exist.
		o.cullingMask = LuaInterface.LuaDLL.lua_tointeger(L,2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_commandBufferCount(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// This is a read-only count, and no setter is registered for it.
		LuaInterface.LuaDLL.lua_pushinteger(L, o.commandBufferCount);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int get_pixelLightCount(IntPtr L)
	{
		// pixelLightCount is a static property, so no receiver is read and no null guard runs.
		LuaInterface.LuaDLL.lua_pushinteger(L, UnityEngine.Light.pixelLightCount);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int set_pixelLightCount(IntPtr L)
	{
		// The value comes from slot 1 because there is no receiver. A colon-syntax call would put
		// the class table in slot 1, and since lua_tointeger returns 0 for non-numbers,
		// pixelLightCount would be set to 0.
		UnityEngine.Light.pixelLightCount = LuaInterface.LuaDLL.lua_tointeger(L,1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int AddCommandBuffer(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// Arguments start at slot 2, which holds the LightEvent as an unchecked integer cast. The
		// command buffer follows in slot 3.
		UnityEngine.Rendering.LightEvent arg0 = (UnityEngine.Rendering.LightEvent)(LuaInterface.LuaDLL.lua_tointeger(L,2));
		UnityEngine.Rendering.CommandBuffer arg1;

		// A nil in slot 3 is passed on as a null CommandBuffer. Otherwise GetObj's result must be
		// a CommandBuffer, or the cast throws.
		if(!LuaInterface.LuaDLL.lua_isnil(L,3))
		{
			arg1 = (UnityEngine.Rendering.CommandBuffer)LuaInterface.Funcs.GetObj(L,3);
		}
		else
		{
			arg1 = default(UnityEngine.Rendering.CommandBuffer);
		}
		o.AddCommandBuffer(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Lua has no overloading, so the three-argument AddCommandBuffer overload is registered under
	/// the separate name AddCommandBuffer_2. It reads slots 2 and 3 exactly as AddCommandBuffer
	/// does, plus a ShadowMapPass integer from slot 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int AddCommandBuffer_2(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		UnityEngine.Rendering.LightEvent arg0 = (UnityEngine.Rendering.LightEvent)(LuaInterface.LuaDLL.lua_tointeger(L,2));
		UnityEngine.Rendering.CommandBuffer arg1;

		if(!LuaInterface.LuaDLL.lua_isnil(L,3))
		{
			arg1 = (UnityEngine.Rendering.CommandBuffer)LuaInterface.Funcs.GetObj(L,3);
		}
		else
		{
			arg1 = default(UnityEngine.Rendering.CommandBuffer);
		}
		// Slot 4 is cast to ShadowMapPass unchecked. A missing fourth argument reads as 0.
		UnityEngine.Rendering.ShadowMapPass arg2 = (UnityEngine.Rendering.ShadowMapPass)(LuaInterface.LuaDLL.lua_tointeger(L,4));
		o.AddCommandBuffer(arg0,arg1,arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int RemoveCommandBuffer(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		UnityEngine.Rendering.LightEvent arg0 = (UnityEngine.Rendering.LightEvent)(LuaInterface.LuaDLL.lua_tointeger(L,2));
		UnityEngine.Rendering.CommandBuffer arg1;

		if(!LuaInterface.LuaDLL.lua_isnil(L,3))
		{
			arg1 = (UnityEngine.Rendering.CommandBuffer)LuaInterface.Funcs.GetObj(L,3);
		}
		else
		{
			arg1 = default(UnityEngine.Rendering.CommandBuffer);
		}
		// RemoveCommandBuffer reads the same event and buffer slots as AddCommandBuffer, so Lua
		// code can pass identical arguments to undo an add.
		o.RemoveCommandBuffer(arg0,arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int RemoveCommandBuffers(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		UnityEngine.Rendering.LightEvent arg0 = (UnityEngine.Rendering.LightEvent)(LuaInterface.LuaDLL.lua_tointeger(L,2));
		// Only the event in slot 2 is used, and Unity removes every buffer attached to that event.
		o.RemoveCommandBuffers(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int RemoveAllCommandBuffers(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		// This call takes no arguments beyond the receiver.
		o.RemoveAllCommandBuffers();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int GetCommandBuffers(IntPtr L)
	{
		UnityEngine.Light o = LuaInterface.Funcs.GetObj(L,1) as UnityEngine.Light;
		if(o == null)
		{
			LuaInterface.LuaStatic.traceback(L, "nullobj call");
			LuaInterface.LuaDLL.lua_error(L);
			return 1;
		}
		UnityEngine.Rendering.LightEvent arg0 = (UnityEngine.Rendering.LightEvent)(LuaInterface.LuaDLL.lua_tointeger(L,2));
		// Unity returns a C# array, and the code below converts it into a 1-based Lua table.
		UnityEngine.Rendering.CommandBuffer[] ret = o.GetCommandBuffers(arg0);
		int num = 0;
		// The result table is pushed first and stays beneath each element as it is added. It is
		// the single value returned.
		LuaInterface.LuaDLL.lua_newtable(L);
		for(int i=0; i<ret.Length; ++i)
		{
			// CommandBuffer is not a UnityEngine.Object, so this is a plain reference check,
			// unlike the cast-to-Object checks used for Light, Texture and Flare.
			if(ret[i] == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, ret[i]);
			}

			// num counts from 1, so the table forms a Lua sequence. For example, three buffers end
			// up at keys 1, 2 and 3.
			num = num + 1;
			LuaInterface.LuaDLL.lua_pushnumber(L, num);
			// After the pushes the stack ends with table, element, key. lua_insert moves the key
			// below the element, so lua_settable(-3) sees table, key, value. It stores table[key]
			// = value and pops both, which leaves the table on top for the next pass.
			LuaInterface.LuaDLL.lua_insert(L, -2);
			LuaInterface.LuaDLL.lua_settable(L, -3);
		}

		// An empty array still returns one value, the empty table.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	public static int GetLights(IntPtr L)
	{
		// GetLights is static, so its arguments start at slot 1 with the LightType integer,
		// followed by the layer integer in slot 2.
		UnityEngine.LightType arg0 = (UnityEngine.LightType)(LuaInterface.LuaDLL.lua_tointeger(L,1));
		int arg1 = 0;
		arg1 = LuaInterface.LuaDLL.lua_tointeger(L,2);
		UnityEngine.Light[] ret = UnityEngine.Light.GetLights(arg0,arg1);
		int num = 0;
		LuaInterface.LuaDLL.lua_newtable(L);
		for(int i=0; i<ret.Length; ++i)
		{
			// The Object cast makes == use Unity's equality, so destroyed lights take the null
			// push.
			if(((UnityEngine.Object)(ret[i])) == null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, ret[i]);
			}

			// This uses the same key-then-insert sequence as GetCommandBuffers and yields keys 1
			// through n.
			num = num + 1;
			LuaInterface.LuaDLL.lua_pushnumber(L, num);
			LuaInterface.LuaDLL.lua_insert(L, -2);
			LuaInterface.LuaDLL.lua_settable(L, -3);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
	static public int get_isnil(IntPtr L)
	{
		// The userdata address in slot 1 is the key into objs. ToInt64 widens the pointer to long
		// to match the dictionary's key type.
		IntPtr p = LuaInterface.LuaDLL.lua_touserdata(L, 1);
		IntPtr p1 = p;
		UnityEngine.Light ret = null;
		object o = null;
		// An address with no entry reports true. An entry that is found is cast to Light and
		// compared with Unity's overloaded ==, so an entry whose Light was destroyed also reports
		// true.
		if (objs.TryGetValue(p1.ToInt64(), out o))
		{
			ret = (UnityEngine.Light)o;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret == null);
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, true);
		}

		return 1;
	}

	/// <summary>
	/// This field refers to the same dictionary instance as LuaStatic.objs, not a copy. Entries
	/// added or removed there are visible to get_isnil at once.
	/// </summary>
	public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

	/// <summary>
	/// Initialize runs one setup phase per call, and a value not in the switch does nothing.
	/// SetMtLink starts from the class table fetched by type, and Register is where this class
	/// passes its table to RegisterClassTable, so LUA_REGISTER belongs before LUA_SET_MTLINK.
	/// </summary>
	public static void Initialize(IntPtr L, LuaInitializeType initializeType)
	{
		switch (initializeType)
		{
			case LuaInitializeType.LUA_REGISTER:
				Register(L);
				break;
			case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink(L);
				break;
			case LuaInitializeType.LUA_ADD_TYPE_NAME:
				// This records the type with the string-to-type mapper. SetMtLink later asks the
				// same mapper whether the short name Light may become a global.
				LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Light));
				break;
		}
	}

	public static void Register(System.IntPtr L)
	{
		// Each pushcfunction/setfield pair pushes a callback and stores it into the table at -2,
		// which pops the callback. The table is back on top after every pair, so -2 always refers
		// to it. The field names are the exact keys Lua code indexes, so renaming a key changes
		// what Lua must call.
		LuaInterface.LuaDLL.lua_newtable(L);
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_type));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_type");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_type));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_type");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_color));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_color");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_color));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_color");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_colorTemperature));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_colorTemperature");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_colorTemperature));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_colorTemperature");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_intensity));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_intensity");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_intensity));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_intensity");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_bounceIntensity));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_bounceIntensity");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_bounceIntensity));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_bounceIntensity");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shadows));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shadows");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_shadows));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_shadows");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shadowStrength));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shadowStrength");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_shadowStrength));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_shadowStrength");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shadowResolution));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shadowResolution");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_shadowResolution));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_shadowResolution");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shadowCustomResolution));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shadowCustomResolution");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_shadowCustomResolution));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_shadowCustomResolution");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shadowBias));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shadowBias");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_shadowBias));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_shadowBias");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shadowNormalBias));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shadowNormalBias");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_shadowNormalBias));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_shadowNormalBias");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shadowNearPlane));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shadowNearPlane");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_shadowNearPlane));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_shadowNearPlane");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shadowSoftness));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shadowSoftness");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_shadowSoftness));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_shadowSoftness");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shadowSoftnessFade));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shadowSoftnessFade");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_shadowSoftnessFade));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_shadowSoftnessFade");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_range));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_range");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_range));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_range");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_spotAngle));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_spotAngle");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_spotAngle));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_spotAngle");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_cookieSize));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cookieSize");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_cookieSize));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_cookieSize");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_cookie));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cookie");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_cookie));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_cookie");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_flare));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_flare");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_flare));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_flare");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_renderMode));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_renderMode");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_renderMode));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_renderMode");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_alreadyLightmapped));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_alreadyLightmapped");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_alreadyLightmapped));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_alreadyLightmapped");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_bakedIndex));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_bakedIndex");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_bakedIndex));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_bakedIndex");
		// isBaked and commandBufferCount get only get_ entries, matching their getter-only
		// callbacks.
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isBaked));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isBaked");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_cullingMask));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cullingMask");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_cullingMask));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_cullingMask");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_commandBufferCount));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_commandBufferCount");
		// pixelLightCount is static but sits in the same table as the instance accessors, so it
		// must be called without a receiver.
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_pixelLightCount));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_pixelLightCount");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_pixelLightCount));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "set_pixelLightCount");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(AddCommandBuffer));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "AddCommandBuffer");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(AddCommandBuffer_2));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "AddCommandBuffer_2");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(RemoveCommandBuffer));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "RemoveCommandBuffer");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(RemoveCommandBuffers));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "RemoveCommandBuffers");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(RemoveAllCommandBuffers));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "RemoveAllCommandBuffers");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(GetCommandBuffers));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "GetCommandBuffers");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(GetLights));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "GetLights");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isnil));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
		// The unbind key is bound to LuaStatic.dummyFunction, not to a method of this class.
		LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
		// The filled table is handed to RegisterClassTable under the Light type. The pop then
		// removes one slot, matching the one value this method pushed itself.
		LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Light));
		LuaInterface.LuaDLL.lua_pop(L, 1);
	}

	public static void SetMtLink(System.IntPtr L)
	{
		// The stack offsets below are relative. Starting from whatever GetClassTable leaves on
		// top, the code builds a named table and an empty table above it and reaches each by
		// position.
		LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.Light));

		// When GetClassMetatable returns true, the value it supplies becomes the metatable of the
		// slot just below it, and setmetatable pops it.
		if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Light)))
		{
			LuaInterface.LuaDLL.lua_setmetatable(L, -2);
		}

		// This table carries name = "Light" and __gc = GameObjectGC, the hook Lua calls when
		// collecting a value whose metatable has it. A copy of this table is later given to
		// RegisterUserdataMetatable.
		LuaInterface.LuaDLL.lua_newtable(L);
		LuaInterface.LuaDLL.lua_pushstring(L, "Light");
		LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
		LuaInterface.LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
		LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");

		LuaInterface.LuaDLL.lua_newtable(L);
		// The stack now ends with the slot below, the named table, the empty table and
		// createcstable. Each pushvalue(-4) copies the entry four down, and every push shifts the
		// window by one. The three copies are therefore the slot below the named table, the named
		// table and the empty table, in that order.
		LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
		LuaInterface.LuaDLL.lua_pushvalue(L, -4);
		LuaInterface.LuaDLL.lua_pushvalue(L, -4);
		LuaInterface.LuaDLL.lua_pushvalue(L, -4);
		// createcstable runs with those three arguments and keeps no results. pcall pops the
		// function and its arguments, which leaves the empty table on top.
		LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
		// The empty table, as prepared by createcstable, becomes the metatable of the named table
		// and is popped.
		LuaInterface.LuaDLL.lua_setmetatable(L, -2);

		LuaInterface.LuaDLL.lua_getglobal(L, "package");
		// Storing the named table in package.loaded["UnityEngine.Light"] makes
		// require("UnityEngine.Light") return it without loading anything.
		LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
		LuaInterface.LuaDLL.lua_pushvalue(L, -3);
		LuaInterface.LuaDLL.lua_setfield(L, -2, "UnityEngine.Light");
		// The short global Light is set only when the mapper accepts that name. Otherwise the
		// table is reachable only through package.loaded.
		if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Light"))
		{
			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaDLL.lua_setglobal(L, "Light");
		}

		// A copy of the named table is handed to RegisterUserdataMetatable for UnityEngine.Light.
		LuaInterface.LuaDLL.lua_pushvalue(L, -3);
		LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Light));
		// Five slots are popped: the copy just pushed, package.loaded, package, the named table
		// and the slot beneath it. This count balances the stack only if GetClassTable left
		// exactly one value and RegisterUserdataMetatable leaves its argument in place. Any push
		// added to this method changes the count.
		LuaInterface.LuaDLL.lua_pop(L, 5);
	}
}
}
