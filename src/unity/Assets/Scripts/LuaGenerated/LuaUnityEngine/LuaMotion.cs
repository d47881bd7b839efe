/*
 * Exposes the read-only properties of UnityEngine.Motion to Lua, along with a constructor and a
 * nil check. Each callback takes the wrapped object from Lua stack slot 1, reads one property,
 * pushes the converted value and returns how many results it pushed. Initialize runs one of three
 * setup phases chosen by its argument. Register builds a method table and hands it to LuaStatic.
 * SetMtLink builds the metatable and proxy table that scripts reach through package.loaded and an
 * optional global, wiring both to the class table.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
public class LuaMotion
{
    /// <summary>
    /// Keeping each delegate in a static field keeps it reachable for as long as native Lua holds
    /// its function pointer.
    /// </summary>
    static lua_CFunction fmt = get_averageDuration;
    static lua_CFunction fmu = get_averageAngularSpeed;
    static lua_CFunction fmv = get_averageSpeed;
    static lua_CFunction fmw = get_apparentSpeed;
    static lua_CFunction fmx = get_isLooping;
    static lua_CFunction fmy = get_legacy;
    static lua_CFunction fmz = get_isHumanMotion;
    static lua_CFunction fna = Motion;
    static lua_CFunction fnb = get_isnil;

    /// <summary>
    /// Shares LuaStatic's map from a userdata's address, as a long, to the C# object behind it.
    /// </summary>
    public static readonly Dictionary<long, object> objs = LuaStatic.objs;

    public LuaMotion()
    {
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int get_averageDuration(IntPtr L)
    {
        // The `as` cast gives null when slot 1 does not resolve to a Motion. That branch reports
        // "nullobj call" with a traceback and raises a Lua error.
        UnityEngine.Motion obj = Funcs.GetObj(L, 1) as UnityEngine.Motion;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushnumber(L, obj.averageDuration);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int get_averageAngularSpeed(IntPtr L)
    {
        UnityEngine.Motion obj = Funcs.GetObj(L, 1) as UnityEngine.Motion;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushnumber(L, obj.averageAngularSpeed);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int get_averageSpeed(IntPtr L)
    {
        UnityEngine.Motion obj = Funcs.GetObj(L, 1) as UnityEngine.Motion;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        // A Vector3 has no single Lua number, so LuaStatic writes it in its own Vector3 form.
        LuaStatic.WriteVector3ToLua(L, obj.averageSpeed);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int get_apparentSpeed(IntPtr L)
    {
        UnityEngine.Motion obj = Funcs.GetObj(L, 1) as UnityEngine.Motion;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushnumber(L, obj.apparentSpeed);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int get_isLooping(IntPtr L)
    {
        UnityEngine.Motion obj = Funcs.GetObj(L, 1) as UnityEngine.Motion;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushboolean(L, obj.isLooping);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int get_legacy(IntPtr L)
    {
        UnityEngine.Motion obj = Funcs.GetObj(L, 1) as UnityEngine.Motion;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushboolean(L, obj.legacy);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int get_isHumanMotion(IntPtr L)
    {
        UnityEngine.Motion obj = Funcs.GetObj(L, 1) as UnityEngine.Motion;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushboolean(L, obj.isHumanMotion);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int Motion(IntPtr L)
    {
        // Builds a fresh Motion and pushes it to Lua as one result.
        UnityEngine.Motion ret = new UnityEngine.Motion();
        LuaStatic.AddGameObject2Lua(L, ret);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int get_isnil(IntPtr L)
    {
        // The userdata's address is the key into objs, so an address with no entry counts as nil.
        IntPtr p = LuaDLL.lua_touserdata(L, 1);
        UnityEngine.Motion obj = null;
        object objValue = null;

        if (objs.TryGetValue(p.ToInt64(), out objValue))
        {
            obj = (UnityEngine.Motion)objValue;
            // Motion derives from UnityEngine.Object, whose overloaded == also reports destroyed
            // objects as null. A destroyed Motion therefore reads as nil here.
            LuaDLL.lua_pushboolean(L, obj == null);
        }
        else
        {
            LuaDLL.lua_pushboolean(L, true);
        }

        return 1;
    }

    public static void Initialize(IntPtr L, LuaInitializeType initializeType)
    {
        // Enum values other than these three do nothing.
        switch (initializeType)
        {
            case LuaInitializeType.LUA_REGISTER:
                Register(L);
                break;
            case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);
                break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Motion));
                break;
        }
    }

    public static void Register(IntPtr L)
    {
        // The new table sits at -1 while each lua_pushcfunction and lua_setfield pair adds one
        // entry, so every setfield targets it at -2.
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushcfunction(L, fmt);
        LuaDLL.lua_setfield(L, -2, "get_averageDuration");
        LuaDLL.lua_pushcfunction(L, fmu);
        LuaDLL.lua_setfield(L, -2, "get_averageAngularSpeed");
        LuaDLL.lua_pushcfunction(L, fmv);
        LuaDLL.lua_setfield(L, -2, "get_averageSpeed");
        LuaDLL.lua_pushcfunction(L, fmw);
        LuaDLL.lua_setfield(L, -2, "get_apparentSpeed");
        LuaDLL.lua_pushcfunction(L, fmx);
        LuaDLL.lua_setfield(L, -2, "get_isLooping");
        LuaDLL.lua_pushcfunction(L, fmy);
        LuaDLL.lua_setfield(L, -2, "get_legacy");
        LuaDLL.lua_pushcfunction(L, fmz);
        LuaDLL.lua_setfield(L, -2, "get_isHumanMotion");
        LuaDLL.lua_pushcfunction(L, fna);
        LuaDLL.lua_setfield(L, -2, "Motion");
        LuaDLL.lua_pushcfunction(L, fnb);
        LuaDLL.lua_setfield(L, -2, "get_isnil");
        // "unbind" maps to LuaStatic.dummyFunction.
        LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
        LuaDLL.lua_setfield(L, -2, "unbind");
        // RegisterClassTable receives the finished table at the top of the stack under Motion's
        // type. The pop then clears it, leaving the stack as it was.
        LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Motion));
        LuaDLL.lua_pop(L,1);
    }

    public static void SetMtLink(IntPtr L)
    {
        // The class table is looked up by the same type Register used. If a class metatable
        // exists, it is attached to the class table.
        LuaStatic.GetClassTable(L,typeof(UnityEngine.Motion));
        if(LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Motion)))
        {
            LuaDLL.lua_setmetatable(L, -2);
        }

        //set metatable
        LuaDLL.lua_newtable(L);
        // The metatable carries the short type name and LuaStatic.GameObjectGC as its __gc
        // handler.
        LuaDLL.lua_pushstring(L, "Motion");
        LuaDLL.lua_setfield(L, -2, "name");
        LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
        LuaDLL.lua_setfield(L, -2, "__gc");

        //create table and set metatable
        LuaDLL.lua_newtable(L);
        // Stack is class table, metatable, new table, then createcstable. Each pushvalue(-4)
        // copies the next of those three, so the function gets (class table, metatable, table) and
        // pcall consumes all four.
        LuaDLL.lua_getglobal(L, "createcstable");
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pcall(L, 3, 0, 0);
        // Makes the new table the metatable of the metatable built above, leaving class table and
        // metatable on the stack.
        LuaDLL.lua_setmetatable(L, -2);
        LuaDLL.lua_getglobal(L, "package");
        LuaDLL.lua_getfield(L, -1, "loaded");
        LuaDLL.lua_pushvalue(L, -3);
        // package.loaded["UnityEngine.Motion"] now holds the metatable, so require of that name
        // returns it.
        LuaDLL.lua_setfield(L, -2, "UnityEngine.Motion");
        // The short global is set only when LuaStringToTypeMapper accepts "Motion" as a short
        // name.
        if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Motion"))
        {
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setglobal(L, "Motion");
        }
        //delay register metatable to when push:x, avoidning miss -3
        LuaDLL.lua_pushvalue(L, -3);
        // It receives a copy of the metatable on top.
        LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Motion));
        // Pops five slots: class table, metatable, package, package.loaded and the extra copy.
        // This relies on each call above leaving exactly those on the stack.
        LuaDLL.lua_pop(L, 5);
    }
}
}
