/*
 * Exposes SoundOne to Lua as static callbacks that read their arguments from the Lua stack L, with
 * the target object at index 1 resolved through Funcs.GetObj. Getters push one value and return 1,
 * while setters, Play and Stop consume their arguments and return 0. Each of these raises a Lua
 * error when index 1 does not resolve to a SoundOne. Initialize drives three setup phases:
 * Register gathers the callbacks into a table keyed by name, SetMtLink builds the type's table and
 * publishes it under package.loaded and possibly a global, and the third phase records SoundOne
 * with LuaStringToTypeMapper.
 */
using System;
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;
namespace LuaGenerated
{
/// <summary>
/// Holds only static members; the constructor does no work and no instance state is kept here.
/// </summary>
public class LuaSoundOne
{
    public LuaSoundOne()
    {
    }
    /// <summary>
    /// Pushes IsPlaying as a Lua boolean and returns 1, the number of results Lua takes from the
    /// top of the stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_IsPlaying(IntPtr L)
    {
        // The as cast turns both a missing object and an object of another type into null, so a
        // wrong argument at index 1, such as a plain table, takes the error path below instead of
        // throwing a cast exception.
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            // After the traceback call, lua_error raises the error in Lua for the failed call;
            // every callback here except get_isnil opens with this same guard.
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        LuaDLL.lua_pushboolean(L, o.IsPlaying);
        return 1;
    }
    /// <summary>
    /// Reads the new value from index 2 and returns 0 results. lua_toboolean follows Lua
    /// truthiness, so only nil and false give false: passing 0 sets IsPlaying to true.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int set_IsPlaying(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        o.IsPlaying = LuaDLL.lua_toboolean(L, 2);
        return 0;
    }
    /// <summary>
    /// The float is widened to a double for Lua, so a stored 0.1f reaches Lua as
    /// 0.100000001490116..., not 0.1.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_volume(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        LuaDLL.lua_pushnumber(L, o.volume);
        return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int set_volume(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // lua_tonumber yields a double that is narrowed to float here; a value at index 2 that is
        // neither a number nor a numeric string reads as 0, so the volume becomes 0 rather than
        // raising an error.
        o.volume = (float)LuaDLL.lua_tonumber(L, 2);
        return 0;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_currentVolume(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        LuaDLL.lua_pushnumber(L, o.currentVolume);
        return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int set_currentVolume(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // Narrowed from double to float as in set_volume, with the same 0 result for non-numeric
        // input.
        o.currentVolume = (float)LuaDLL.lua_tonumber(L, 2);
        return 0;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_mute(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        LuaDLL.lua_pushboolean(L, o.mute);
        return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int set_mute(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // Same truthiness rule as set_IsPlaying: any number, including 0, sets mute to true.
        o.mute = LuaDLL.lua_toboolean(L, 2);
        return 0;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_minDistance(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        LuaDLL.lua_pushnumber(L, o.minDistance);
        return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int set_minDistance(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // Values pass through without range checks, so how minDistance relates to maxDistance is
        // left to SoundOne.
        o.minDistance = (float)LuaDLL.lua_tonumber(L, 2);
        return 0;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_maxDistance(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        LuaDLL.lua_pushnumber(L, o.maxDistance);
        return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int set_maxDistance(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // A Lua number beyond the float range, such as 1e300, becomes positive infinity when cast
        // here.
        o.maxDistance = (float)LuaDLL.lua_tonumber(L, 2);
        return 0;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_SpatialBlend(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        LuaDLL.lua_pushnumber(L, o.SpatialBlend);
        return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int set_SpatialBlend(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // Same float narrowing; 0.3 from Lua is stored as the nearest float, 0.300000011920929.
        o.SpatialBlend = (float)LuaDLL.lua_tonumber(L, 2);
        return 0;
    }
    /// <summary>
    /// m_playing has its own getter and setter, separate from the IsPlaying pair.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_m_playing(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        LuaDLL.lua_pushboolean(L, o.m_playing);
        return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int set_m_playing(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        o.m_playing = LuaDLL.lua_toboolean(L, 2);
        return 0;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_m_type(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        LuaDLL.lua_pushstring(L, o.m_type);
        return 1;
    }
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int set_m_type(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // By standard Lua rules, lua_tostring also accepts a number at index 2 and converts it to
        // its string form.
        o.m_type = LuaDLL.lua_tostring(L, 2);
        return 0;
    }
    /// <summary>
    /// Lua arguments are (object, number, boolean, optional function). A missing number reads as 0,
    /// a missing boolean reads as false, and anything at index 4 other than a function leaves the
    /// callback argument null.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Play(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
        bool arg1 = LuaDLL.lua_toboolean(L, 3);
        LuaRegistryRef arg2 = null;
        if (LuaDLL.lua_isfunction(L, 4))
        {
            // pushvalue puts a copy of the function on top of the stack for CreateRef, leaving the
            // original argument at index 4 in place.
            LuaDLL.lua_pushvalue(L, 4);
            arg2 = LuaRegistryRef.CreateRef(L);
        }
        o.Play(arg0,arg1,arg2);
        return 0;
    }
    /// <summary>
    /// Takes one number at index 2; if it is omitted, it reads as 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Stop(IntPtr L)
    {
        SoundOne o = Funcs.GetObj(L, 1) as SoundOne;
        if (o == null)
        {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        float arg0 = (float)LuaDLL.lua_tonumber(L, 2);
        o.Stop(arg0);
        return 0;
    }
    /// <summary>
    /// Works from the raw userdata address rather than Funcs.GetObj, so it never raises the
    /// null-object error. It returns true when the address has no entry in objs or when the entry
    /// is null.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_isnil(IntPtr L)
    {
        IntPtr p = LuaDLL.lua_touserdata(L, 1);
        SoundOne ret = null;
        object org_ret;
        // The key is the userdata pointer widened to long, matching the key type of objs.
        if (objs.TryGetValue(p.ToInt64(), out org_ret))
        {
            // The cast requires the stored entry to be a SoundOne or null.
            ret = (SoundOne)org_ret;
            LuaDLL.lua_pushboolean(L, ret == null);
        }
        else
        {
            LuaDLL.lua_pushboolean(L, true);
        }
        return 1;
    }

	/// <summary>
	/// Runs one setup phase per call, and any other initializeType does nothing. SetMtLink fetches
	/// by type, through GetClassTable, the class table that Register hands to RegisterClassTable,
	/// so the register phase comes before the metatable link.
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
			LuaStringToTypeMapper.Instance.AddClassType(typeof(SoundOne));
			break;
		}
	}

    /// <summary>
    /// Builds a fresh table, pushes each callback and stores it under its own name with
    /// lua_setfield at -2. Each lua_setfield pops the function and leaves the table on top for the
    /// next pair.
    /// </summary>
    public static void Register(IntPtr L)
    {
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushcfunction(L, get_IsPlaying);
        LuaDLL.lua_setfield(L, -2, "get_IsPlaying");
        LuaDLL.lua_pushcfunction(L, set_IsPlaying);
        LuaDLL.lua_setfield(L, -2, "set_IsPlaying");
        LuaDLL.lua_pushcfunction(L, get_volume);
        LuaDLL.lua_setfield(L, -2, "get_volume");
        LuaDLL.lua_pushcfunction(L, set_volume);
        LuaDLL.lua_setfield(L, -2, "set_volume");
        LuaDLL.lua_pushcfunction(L, get_currentVolume);
        LuaDLL.lua_setfield(L, -2, "get_currentVolume");
        LuaDLL.lua_pushcfunction(L, set_currentVolume);
        LuaDLL.lua_setfield(L, -2, "set_currentVolume");
        LuaDLL.lua_pushcfunction(L, get_mute);
        LuaDLL.lua_setfield(L, -2, "get_mute");
        LuaDLL.lua_pushcfunction(L, set_mute);
        LuaDLL.lua_setfield(L, -2, "set_mute");
        LuaDLL.lua_pushcfunction(L, get_minDistance);
        LuaDLL.lua_setfield(L, -2, "get_minDistance");
        LuaDLL.lua_pushcfunction(L, set_minDistance);
        LuaDLL.lua_setfield(L, -2, "set_minDistance");
        LuaDLL.lua_pushcfunction(L, get_maxDistance);
        LuaDLL.lua_setfield(L, -2, "get_maxDistance");
        LuaDLL.lua_pushcfunction(L, set_maxDistance);
        LuaDLL.lua_setfield(L, -2, "set_maxDistance");
        LuaDLL.lua_pushcfunction(L, get_SpatialBlend);
        LuaDLL.lua_setfield(L, -2, "get_SpatialBlend");
        LuaDLL.lua_pushcfunction(L, set_SpatialBlend);
        LuaDLL.lua_setfield(L, -2, "set_SpatialBlend");
        LuaDLL.lua_pushcfunction(L, get_m_playing);
        LuaDLL.lua_setfield(L, -2, "get_m_playing");
        LuaDLL.lua_pushcfunction(L, set_m_playing);
        LuaDLL.lua_setfield(L, -2, "set_m_playing");
        LuaDLL.lua_pushcfunction(L, get_m_type);
        LuaDLL.lua_setfield(L, -2, "get_m_type");
        LuaDLL.lua_pushcfunction(L, set_m_type);
        LuaDLL.lua_setfield(L, -2, "set_m_type");
        LuaDLL.lua_pushcfunction(L, Play);
        LuaDLL.lua_setfield(L, -2, "Play");
        LuaDLL.lua_pushcfunction(L, Stop);
        LuaDLL.lua_setfield(L, -2, "Stop");
        LuaDLL.lua_pushcfunction(L, get_isnil);
        LuaDLL.lua_setfield(L, -2, "get_isnil");
        // unbind is bound to LuaStatic.dummyFunction rather than to a SoundOne member.
        LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
        LuaDLL.lua_setfield(L, -2, "unbind");
        LuaStatic.RegisterClassTable(L, typeof(SoundOne));
        // Pops the table created at the start, so Register leaves the stack as it found it,
        // provided RegisterClassTable does the same.
        LuaDLL.lua_pop(L, 1);
    }
    /// <summary>
    /// Refers to the same dictionary instance as LuaStatic.objs, so get_isnil sees every entry held
    /// there, keyed by userdata address.
    /// </summary>
    static public readonly Dictionary<long, object> objs = LuaStatic.objs;
    
    /// <summary>
    /// Works on three tables: the class table, a new table T holding the type name and __gc, and an
    /// empty table M. All three are passed to the Lua global createcstable; M then becomes T's
    /// metatable, and T is published as package.loaded.SoundOne.
    /// </summary>
    public static void SetMtLink(IntPtr L)
    {
        LuaStatic.GetClassTable(L, typeof(SoundOne));
        // When GetClassMetatable reports true, lua_setmetatable pops the top value and makes it
        // the metatable of the class table below it.
        if (LuaStatic.GetClassMetatable(L, typeof(SoundOne)))
        {
            LuaDLL.lua_setmetatable(L, -2);
        }
        // This is T; it carries the type name and the GameObjectGC finalizer, leaving the stack as
        // class table, T.
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushstring(L, "SoundOne");
        LuaDLL.lua_setfield(L, -2, "name");
        LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
        LuaDLL.lua_setfield(L, -2, "__gc");
        // This is M, which becomes T's metatable once createcstable has run.
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_getglobal(L, "createcstable");
        // Each push at -4 reaches the next slot up because the previous push shifted the stack, so
        // the three copies are the class table, T and M, in that order, after the createcstable
        // function.
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        // pcall removes the function and its three arguments and keeps no results, leaving class
        // table, T, M.
        LuaDLL.lua_pcall(L, 3, 0, 0);
        // Sets M as T's metatable and pops M.
        LuaDLL.lua_setmetatable(L, -2);
        LuaDLL.lua_getglobal(L, "package");
        LuaDLL.lua_getfield(L, -1, "loaded");
        // Index -3 is T here, below package and loaded, so package.loaded.SoundOne becomes T and a
        // Lua require of SoundOne returns it.
        LuaDLL.lua_pushvalue(L, -3);
        LuaDLL.lua_setfield(L, -2, "SoundOne");
		// Also exposes T as the global SoundOne when the mapper accepts the short name; setglobal
		// pops the pushed copy, so the stack depth is the same on both branches.
		if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("SoundOne"))
		{
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setglobal(L, "SoundOne");
		}
        LuaDLL.lua_pushvalue(L, -3);
        LuaStatic.RegisterUserdataMetatable(L, typeof(SoundOne));
        // Removes the class table, T, package, loaded and the copy of T pushed for
        // RegisterUserdataMetatable, assuming GetClassTable pushed one value and
        // RegisterUserdataMetatable leaves the stack as it found it.
        LuaDLL.lua_pop(L, 5);
    }
}
}
