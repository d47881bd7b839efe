/*
 * Exposes a SoundCacheMan object and its static fields to Lua through static callbacks that follow
 * the Lua C function convention: they read arguments from stack index 1 upward and return how many
 * results they pushed. Instance callbacks expect the SoundCacheMan at index 1 and raise a Lua
 * error with a traceback when it cannot be resolved, while the goPrefab and audioMixer accessors
 * take no receiver. Initialize runs setup in phases: Register builds a table of the callbacks
 * under their Lua names and stores it as the class table, and SetMtLink later fetches that class
 * table and wires metatables, package.loaded and an optional global, so Register must run first.
 * get_isnil resolves userdata through the objs map shared with LuaStatic.
 */
namespace LuaGenerated
{
	using System;
	using LuaInterface;
	using System.Collections.Generic;

public class LuaSoundCacheMan
{
	static LuaInterface.lua_CFunction cachedFunction1;
	static LuaInterface.lua_CFunction cachedFunction2;
	static LuaInterface.lua_CFunction cachedFunction3;
	static LuaInterface.lua_CFunction cachedFunction4;
	static LuaInterface.lua_CFunction cachedFunction5;
	static LuaInterface.lua_CFunction cachedFunction6;
	static LuaInterface.lua_CFunction cachedFunction7;
	static LuaInterface.lua_CFunction cachedFunction8;
	static LuaInterface.lua_CFunction cachedFunction9;
	static LuaInterface.lua_CFunction cachedFunction10;
	static LuaInterface.lua_CFunction cachedFunction11;
	static LuaInterface.lua_CFunction cachedFunction12;
	static LuaInterface.lua_CFunction cachedFunction13;
	static LuaInterface.lua_CFunction cachedFunction14;
	static LuaInterface.lua_CFunction cachedFunction15;
	static LuaInterface.lua_CFunction cachedFunction16;
	static LuaInterface.lua_CFunction cachedFunction17;
	static LuaInterface.lua_CFunction cachedFunction18;
	static LuaInterface.lua_CFunction cachedFunction19;
	static LuaInterface.lua_CFunction cachedFunction20;

	public LuaSoundCacheMan()
	{
	}

	/// <summary>
	/// Static getter: both branches push exactly one value, so the return of 1 holds whether or not
	/// Instance is set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int get_Instance(System.IntPtr L)
	{
		if (SoundCacheMan.Instance == null)
		{
			LuaStatic.AddGameObject2Lua(L,null);
		}
		else
		{
			LuaStatic.AddGameObject2Lua(L,SoundCacheMan.Instance);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int get_maxUnusedSoundCount(System.IntPtr L)
	{
		// The `as` cast yields null when the value at index 1 is missing or is not a
		// SoundCacheMan, which sends the call down the error path.
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		LuaDLL.lua_pushinteger(L,self.maxUnusedSoundCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int set_maxUnusedSoundCount(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		// lua_tointeger reads a non-numeric argument as 0, so set_maxUnusedSoundCount(obj, "x")
		// stores 0.
		self.maxUnusedSoundCount = (int)LuaDLL.lua_tointeger(L,2);
		// Setters push nothing, hence 0 results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int get_goPrefab(System.IntPtr L)
	{
		if (SoundCacheMan.goPrefab == null)
		{
			LuaStatic.AddGameObject2Lua(L,null);
		}
		else
		{
			LuaStatic.AddGameObject2Lua(L,SoundCacheMan.goPrefab);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int set_goPrefab(System.IntPtr L)
	{
		// With no receiver the new value sits at index 1. Nil clears the field. Any other value
		// goes through a direct cast, so a non-null object of another type throws instead of being
		// stored.
		if (!LuaDLL.lua_isnil(L,1))
		{
			SoundCacheMan.goPrefab = (UnityEngine.GameObject)Funcs.GetObj(L,1);
		}
		else
		{
			SoundCacheMan.goPrefab = null;
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int get_audioMixer(System.IntPtr L)
	{
		if (SoundCacheMan.audioMixer == null)
		{
			LuaStatic.AddGameObject2Lua(L,null);
		}
		else
		{
			LuaStatic.AddGameObject2Lua(L,SoundCacheMan.audioMixer);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int set_audioMixer(System.IntPtr L)
	{
		// Same pattern as set_goPrefab, but the cast is to AudioMixer.
		if (!LuaDLL.lua_isnil(L,1))
		{
			SoundCacheMan.audioMixer = (UnityEngine.Audio.AudioMixer)Funcs.GetObj(L,1);
		}
		else
		{
			SoundCacheMan.audioMixer = null;
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int PlayUISound(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		float arg3;
		float arg4;
		UnityEngine.AudioClip arg2;
	
		// A nil clip reaches PlayUISound as null.
		if (!LuaDLL.lua_isnil(L,2))
		{
			arg2 = (UnityEngine.AudioClip)Funcs.GetObj(L,2);
		}
		else
		{
			arg2 = null;
		}
		arg3 = 0;
	
		// lua_tonumber reads a missing or non-numeric argument as 0, so PlayUISound(obj, clip)
		// passes 0 for both floats.
		arg3 = (float)LuaDLL.lua_tonumber(L,3);
		arg4 = 0;
	
		arg4 = (float)LuaDLL.lua_tonumber(L,4);
		self.PlayUISound(arg2,arg3,arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int RequestSound(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		string arg2;
		string arg3;
		int arg4;
	
		arg2 = null;
		arg2 = LuaDLL.lua_tostring(L,2);
		arg3 = null;
		arg3 = LuaDLL.lua_tostring(L,3);
		arg4 = 0;
	
		arg4 = (int)LuaDLL.lua_tointeger(L,4);
		// The returned SoundOne, or the null case, is pushed as the single result.
		SoundOne sound = self.RequestSound(arg2,arg3,arg4);
		if (sound == null)
		{
			LuaStatic.AddGameObject2Lua(L,null);
		}
		else
		{
			LuaStatic.AddGameObject2Lua(L,sound);
		}
		return 1;
	}

	/// <summary>
	/// Lua has no overloading, so the RequestSound overload taking an AudioClip is exposed under
	/// this second name. The static type of arg2 makes C# pick that overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int RequestSound_2(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		UnityEngine.AudioClip arg2;
		string arg3;
		int arg4;
	
		if (!LuaDLL.lua_isnil(L,2))
		{
			arg2 = (UnityEngine.AudioClip)Funcs.GetObj(L,2);
		}
		else
		{
			arg2 = null;
		}
		arg3 = null;
		arg3 = LuaDLL.lua_tostring(L,3);
		arg4 = 0;
	
		arg4 = (int)LuaDLL.lua_tointeger(L,4);
		SoundOne sound = self.RequestSound(arg2,arg3,arg4);
		if (sound == null)
		{
			LuaStatic.AddGameObject2Lua(L,null);
		}
		else
		{
			LuaStatic.AddGameObject2Lua(L,sound);
		}
		return 1;
	}

	/// <summary>
	/// Argument layout: string at 2, clip at 3 (nil becomes null), string at 4, int at 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int RequestSoundInner(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		string arg2;
		UnityEngine.AudioClip arg3;
		string arg4;
		int arg5;
	
		arg2 = null;
		arg2 = LuaDLL.lua_tostring(L,2);
		if (!LuaDLL.lua_isnil(L,3))
		{
			arg3 = (UnityEngine.AudioClip)Funcs.GetObj(L,3);
		}
		else
		{
			arg3 = null;
		}
		arg4 = null;
		arg4 = LuaDLL.lua_tostring(L,4);
		arg5 = 0;
	
		arg5 = (int)LuaDLL.lua_tointeger(L,5);
		SoundOne sound = self.RequestSoundInner(arg2,arg3,arg4,arg5);
		if (sound == null)
		{
			LuaStatic.AddGameObject2Lua(L,null);
		}
		else
		{
			LuaStatic.AddGameObject2Lua(L,sound);
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int GiveBack(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		SoundOne sound = null;
		// Nil becomes a null SoundOne passed to GiveBack. A non-null value of another type makes
		// the cast throw.
		if (!LuaDLL.lua_isnil(L,2))
		{
			sound = (SoundOne)Funcs.GetObj(L,2);
		}
		else
		{
			sound = null;
		}
		self.GiveBack(sound);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int RemoveSound(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		string arg2 = null;
		arg2 = LuaDLL.lua_tostring(L,2);
		self.RemoveSound(arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int GetMute(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		string arg2 = null;
		arg2 = LuaDLL.lua_tostring(L,2);
		bool muted = self.GetMute(arg2);
		// The mute state goes back to Lua as a boolean, one result.
		LuaDLL.lua_pushboolean(L,muted);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int SetMute(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		string arg2;
		bool arg3;
		bool arg4;
	
		arg2 = null;
		arg2 = LuaDLL.lua_tostring(L,2);
		arg3 = false;
	
		// lua_toboolean gives false only for nil and false, so omitted flags are false while 0 or
		// "" count as true.
		arg3 = LuaDLL.lua_toboolean(L,3);
		arg4 = false;
	
		arg4 = LuaDLL.lua_toboolean(L,4);
		self.SetMute(arg2,arg3,arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int SetVolumeMaxCount(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		string arg2;
		int arg3;
	
		arg2 = null;
		arg2 = LuaDLL.lua_tostring(L,2);
		arg3 = 0;
	
		// A missing count reads as 0 through lua_tointeger.
		arg3 = (int)LuaDLL.lua_tointeger(L,3);
		self.SetVolumeMaxCount(arg2,arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int InitSoundType(System.IntPtr L)
	{
		SoundCacheMan self = Funcs.GetObj(L,1) as SoundCacheMan;
		if (self == null)
		{
			LuaStatic.traceback(L,"nullobj call");
			LuaDLL.lua_error(L);
			return 1;
		}
		string arg2;
		string arg3;
		int arg4;
	
		arg2 = null;
		arg2 = LuaDLL.lua_tostring(L,2);
		arg3 = null;
		arg3 = LuaDLL.lua_tostring(L,3);
		arg4 = 0;
	
		// A missing or non-numeric fourth argument reaches InitSoundType as 0.
		arg4 = (int)LuaDLL.lua_tointeger(L,4);
		self.InitSoundType(arg2,arg3,arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
	public static int get_isnil(System.IntPtr L)
	{
		// The userdata address, as a long, is the key into objs. An address with no entry, or an
		// entry holding null, makes the result true.
		IntPtr userdata = LuaDLL.lua_touserdata(L, 1);
		SoundCacheMan self = null;
		object found = null;
		if (objs.TryGetValue(userdata.ToInt64(), out found))
		{
			self = (SoundCacheMan)found;
			LuaDLL.lua_pushboolean(L, self == null);
		}
		else
		{
			LuaDLL.lua_pushboolean(L, true);
		}
		return 1;
	}

	public static void Initialize(IntPtr L, LuaInitializeType initializeType)
	{
	    // Each phase is a separate call. A value outside these three cases does nothing.
	    switch (initializeType)
	    {
	        case LuaInitializeType.LUA_REGISTER:
	            Register(L);
	            break;
	        case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink(L);
	            break;
	        case LuaInitializeType.LUA_ADD_TYPE_NAME:
	            // SetMtLink later asks this same mapper instance whether the short name
	            // "SoundCacheMan" is valid before setting the global.
	            LuaStringToTypeMapper.Instance.AddClassType(typeof(SoundCacheMan));
	            break;
	    }
	}

	public static void Register(System.IntPtr L)
	{
		// Each pushcfunction/setfield pair stores a callback in the table at -2 and pops the
		// function, so the new table stays on top throughout.
		LuaDLL.lua_newtable(L);
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)get_Instance);
		LuaDLL.lua_setfield(L,-2,"get_Instance");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)get_maxUnusedSoundCount);
		LuaDLL.lua_setfield(L,-2,"get_maxUnusedSoundCount");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)set_maxUnusedSoundCount);
		LuaDLL.lua_setfield(L,-2,"set_maxUnusedSoundCount");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)get_goPrefab);
		LuaDLL.lua_setfield(L,-2,"get_goPrefab");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)set_goPrefab);
		LuaDLL.lua_setfield(L,-2,"set_goPrefab");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)get_audioMixer);
		LuaDLL.lua_setfield(L,-2,"get_audioMixer");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)set_audioMixer);
		LuaDLL.lua_setfield(L,-2,"set_audioMixer");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)PlayUISound);
		LuaDLL.lua_setfield(L,-2,"PlayUISound");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)RequestSound);
		LuaDLL.lua_setfield(L,-2,"RequestSound");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)RequestSound_2);
		LuaDLL.lua_setfield(L,-2,"RequestSound_2");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)RequestSoundInner);
		LuaDLL.lua_setfield(L,-2,"RequestSoundInner");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)GiveBack);
		LuaDLL.lua_setfield(L,-2,"GiveBack");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)RemoveSound);
		LuaDLL.lua_setfield(L,-2,"RemoveSound");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)GetMute);
		LuaDLL.lua_setfield(L,-2,"GetMute");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)SetMute);
		LuaDLL.lua_setfield(L,-2,"SetMute");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)SetVolumeMaxCount);
		LuaDLL.lua_setfield(L,-2,"SetVolumeMaxCount");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)InitSoundType);
		LuaDLL.lua_setfield(L,-2,"InitSoundType");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)get_isnil);
		LuaDLL.lua_setfield(L,-2,"get_isnil");
		// "unbind" is bound to LuaStatic.dummyFunction rather than to a SoundCacheMan member.
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)LuaStatic.dummyFunction);
		LuaDLL.lua_setfield(L,-2,"unbind");
		LuaStatic.RegisterClassTable(L,typeof(SoundCacheMan));
		// Pops the table once RegisterClassTable has it, restoring the stack to how it was on
		// entry.
		LuaDLL.lua_pop(L, 1);
	}

	public static void SetMtLink(System.IntPtr L)
	{
		// Pushes the class table. When GetClassMetatable returns true, the value it leaves on top
		// becomes the class table's metatable and is popped.
		LuaStatic.GetClassTable(L,typeof(SoundCacheMan));
		if(LuaStatic.GetClassMetatable(L,typeof(SoundCacheMan)))
		{
			LuaDLL.lua_setmetatable(L,-2);
		}
		// A second table M carrying a name field and a __gc handler.
		LuaDLL.lua_newtable(L);
		LuaDLL.lua_pushstring(L,"SoundCacheMan");
		LuaDLL.lua_setfield(L,-2,"name");
		LuaDLL.lua_pushcfunction(L,(LuaInterface.lua_CFunction)LuaStatic.GameObjectGC);
		LuaDLL.lua_setfield(L,-2,"__gc");
		LuaDLL.lua_newtable(L);
		// get global table createcstable
		LuaDLL.lua_getglobal(L,"createcstable");
		// push param
		LuaDLL.lua_pushvalue(L,-4);
		// The stack is class table, M, new table, createcstable. Each push shifts indices by one,
		// so three pushes of -4 copy the class table, M and the new table, in that order.
		LuaDLL.lua_pushvalue(L,-4);
		LuaDLL.lua_pushvalue(L,-4);
		// Calls createcstable(classTable, M, newTable) with no results kept, leaving class table,
		// M and new table.
		LuaDLL.lua_pcall(L,3,0,0);
		// Pops the new table and makes it M's metatable, leaving class table and M.
		LuaDLL.lua_setmetatable(L,-2);
		LuaDLL.lua_getglobal(L,"package");
		LuaDLL.lua_getfield(L,-1,"loaded");
		LuaDLL.lua_pushvalue(L, -3);
		// package.loaded.SoundCacheMan now holds M, not the class table.
		LuaDLL.lua_setfield(L,-2,"SoundCacheMan");
		if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("SoundCacheMan"))
		{
			// set global table SoundCacheMan
			LuaDLL.lua_pushvalue(L,-3);
			// Only a short name the mapper accepts gets the global. The pushed copy of M is
			// consumed by setglobal.
			LuaDLL.lua_setglobal(L,"SoundCacheMan");
		}
		// Five values are now on the stack: class table, M, package, loaded and this copy of M.
		// The pop of five clears them if RegisterUserdataMetatable leaves the stack as it found
		// it.
		LuaDLL.lua_pushvalue(L,-3);
		LuaStatic.RegisterUserdataMetatable(L,typeof(SoundCacheMan));
		LuaDLL.lua_pop(L,5);
	}

	/// <summary>
	/// This refers to the same dictionary as LuaStatic.objs, so get_isnil sees every entry recorded
	/// there.
	/// </summary>
	public static readonly Dictionary<long, object> objs = LuaStatic.objs;
}
}
