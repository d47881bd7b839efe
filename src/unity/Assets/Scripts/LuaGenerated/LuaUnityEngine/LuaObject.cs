/*
 * Exposes UnityEngine.Object to Lua: name and hideFlags accessors, instance ID, string form,
 * destroy and instantiate helpers, and a reference-equality check. Instance callbacks resolve Lua
 * slot 1 to the wrapped object through Funcs.GetObj and raise a Lua error when that fails.
 * Static-style callbacks accept nil in slot 1 and forward null to Unity. New objects go back to
 * Lua through LuaStatic.AddGameObject2Lua, and Destroy drops the caller's userdata mapping.
 * Initialize, Register and SetMtLink build the method table, metatable and package.loaded entry
 * for scripts.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
public class LuaObject
{
    /// <summary>
    /// Static fields keep every delegate reachable while native Lua holds its function pointer.
    /// IsEq is held in fnp.
    /// </summary>
    static lua_CFunction fne = get_name;
    static lua_CFunction fnf = set_name;
    static lua_CFunction fng = get_hideFlags;
    static lua_CFunction fnh = set_hideFlags;
    static lua_CFunction fni = GetInstanceID;
    static lua_CFunction fnj = ToString;
    static lua_CFunction fnk = Destroy;
    static lua_CFunction fnl = DestroyImmediate;
    static lua_CFunction fnm = DontDestroyOnLoad;
    static lua_CFunction fnn = Instantiate;
    static lua_CFunction fno = InstantiateEx;
    static lua_CFunction fnp = IsEq;

    /// <summary>
    /// This is the same address-keyed object map as LuaStatic.objs, which IsEq reads directly.
    /// </summary>
    public static readonly Dictionary<long, object> objs = LuaStatic.objs;

    public LuaObject()
    {
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int get_name(IntPtr L)
    {
        // A failed lookup or a non-Object value gives null. That path traces "nullobj call" and
        // raises a Lua error, and the same guard repeats in each instance callback.
        UnityEngine.Object obj = Funcs.GetObj(L, 1) as UnityEngine.Object;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushstring(L, obj.name);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int set_name(IntPtr L)
    {
        UnityEngine.Object obj = Funcs.GetObj(L, 1) as UnityEngine.Object;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        // Lua passes the object in slot 1 and the new value in slot 2. A setter pushes nothing, so
        // it returns 0.
        string arg0 = LuaDLL.lua_tostring(L, 2);
        obj.name = arg0;
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int get_hideFlags(IntPtr L)
    {
        UnityEngine.Object obj = Funcs.GetObj(L, 1) as UnityEngine.Object;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        // HideFlags crosses to Lua as its integer value, so combined flags arrive as one number.
        LuaDLL.lua_pushinteger(L, (int)obj.hideFlags);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int set_hideFlags(IntPtr L)
    {
        UnityEngine.Object obj = Funcs.GetObj(L, 1) as UnityEngine.Object;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        // The reverse of get_hideFlags: any integer from Lua is cast straight to the enum.
        UnityEngine.HideFlags arg0 = (UnityEngine.HideFlags)LuaDLL.lua_tointeger(L, 2);
        obj.hideFlags = arg0;
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int GetInstanceID(IntPtr L)
    {
        UnityEngine.Object obj = Funcs.GetObj(L, 1) as UnityEngine.Object;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        // Pushes Unity's instance ID as a Lua integer.
        int ret = obj.GetInstanceID();
        LuaDLL.lua_pushinteger(L, ret);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int ToString(IntPtr L)
    {
        UnityEngine.Object obj = Funcs.GetObj(L, 1) as UnityEngine.Object;

        if (obj == null)
        {
            LuaStatic.traceback(L, "nullobj call" );
            LuaDLL.lua_error(L);
            return 1;
        }

        string ret = obj.ToString();
        LuaDLL.lua_pushstring(L, ret);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int Destroy(IntPtr L)
    {
        UnityEngine.Object arg0 = null;

        // A nil slot 1 sends null to Unity instead of a failed lookup.
        if (LuaDLL.lua_isnil(L, 1))
        {
            arg0 = null;
        }
        else
        {
            arg0 = (UnityEngine.Object)Funcs.GetObj(L, 1);
        }

        float arg1 = 0.0f;
        // A missing second argument reads as 0, so the delay defaults to zero seconds.
        arg1 = (float)LuaDLL.lua_tonumber(L, 2);
        UnityEngine.Object.Destroy(arg0, arg1);
        IntPtr userdataLua = LuaDLL.lua_touserdata(L, 1);
        // After Unity schedules the destroy, the caller's userdata is removed from LuaStatic's
        // tracking by its address.
        LuaStatic.RemoveGameObject(userdataLua);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int DestroyImmediate(IntPtr L)
    {
        UnityEngine.Object arg0 = null;

        if (LuaDLL.lua_isnil(L, 1))
        {
            arg0 = null;
        }
        else
        {
            arg0 = (UnityEngine.Object)Funcs.GetObj(L, 1);
        }

        Boolean arg1 = false;
        
        // A missing second argument reads as false.
        arg1 = LuaDLL.lua_toboolean(L, 2);
        
        UnityEngine.Object.DestroyImmediate(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int DontDestroyOnLoad(IntPtr L)
    {
        UnityEngine.Object arg0 = null;

        if (LuaDLL.lua_isnil(L, 1))
        {
            arg0 = null;
        }
        else
        {
            arg0 = (UnityEngine.Object)Funcs.GetObj(L, 1);
        }

        UnityEngine.Object.DontDestroyOnLoad(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int Instantiate(IntPtr L)
    {
        UnityEngine.Object arg0 = null;

        if (LuaDLL.lua_isnil(L, 1))
        {
            arg0 = null;
        }
        else
        {
            arg0 = (UnityEngine.Object)Funcs.GetObj(L, 1);
        }

        // Clones the object and pushes the copy as one result. A null clone is still pushed
        // through AddGameObject2Lua.
        UnityEngine.Object ret = UnityEngine.Object.Instantiate(arg0);
        
        if (ret == null)
        {
            LuaStatic.AddGameObject2Lua(L, null);        
        }
        else
        {
            LuaStatic.AddGameObject2Lua(L, ret);
        }
        
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int InstantiateEx(IntPtr L)
    {
        UnityEngine.Object arg0 = null;

        if (LuaDLL.lua_isnil(L, 1))
        {
            arg0 = null;
        }
        else
        {
            arg0 = (UnityEngine.Object)Funcs.GetObj(L, 1);
        }

        UnityEngine.Vector3 arg1;
        arg1 = new UnityEngine.Vector3();
        UnityEngine.Vector3 arg11;
        arg11 = new UnityEngine.Vector3();
        // Slot 2 holds the position in LuaStatic's Vector3 form. The earlier zero vectors are
        // overwritten.
        arg11 = LuaStatic.ReadVector3FromLua(L, 2);
        arg1 = arg11;
        UnityEngine.Quaternion arg2;
        arg2 = new UnityEngine.Quaternion();
        
        // A nil slot 3 leaves the rotation as a default struct with all four components zero.
        if (LuaDLL.lua_isnil(L, 3))
        {
            arg2 = new UnityEngine.Quaternion();
        }
        else
        {
            arg2 = (UnityEngine.Quaternion)Funcs.GetObj(L, 3);
        }
        
        // Clones at the given position and rotation and returns one result, as Instantiate does.
        UnityEngine.Object ret = UnityEngine.Object.Instantiate(arg0, arg1, arg2);
        
        if (ret == null)
        {
            LuaStatic.AddGameObject2Lua(L, null);        
        }
        else
        {
            LuaStatic.AddGameObject2Lua(L, ret);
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
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Object));
                break;
        }
    }

    public static void Register(IntPtr L)
    {
        // The table stays at -1 while each pair sets one field on it at -2. "unbind" maps to
        // LuaStatic.dummyFunction.
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushcfunction(L, fne);
        LuaDLL.lua_setfield(L, -2, "get_name");
        LuaDLL.lua_pushcfunction(L, fnf);
        LuaDLL.lua_setfield(L, -2, "set_name");
        LuaDLL.lua_pushcfunction(L, fng);
        LuaDLL.lua_setfield(L, -2, "get_hideFlags");
        LuaDLL.lua_pushcfunction(L, fnh);
        LuaDLL.lua_setfield(L, -2, "set_hideFlags");
        LuaDLL.lua_pushcfunction(L, fni);
        LuaDLL.lua_setfield(L, -2, "GetInstanceID");
        LuaDLL.lua_pushcfunction(L, fnj);
        LuaDLL.lua_setfield(L, -2, "ToString");
        LuaDLL.lua_pushcfunction(L, fnk);
        LuaDLL.lua_setfield(L, -2, "Destroy");
        LuaDLL.lua_pushcfunction(L, fnl);
        LuaDLL.lua_setfield(L, -2, "DestroyImmediate");
        LuaDLL.lua_pushcfunction(L, fnm);
        LuaDLL.lua_setfield(L, -2, "DontDestroyOnLoad");
        LuaDLL.lua_pushcfunction(L, fnn);
        LuaDLL.lua_setfield(L, -2, "Instantiate");
        LuaDLL.lua_pushcfunction(L, fno);
        LuaDLL.lua_setfield(L, -2, "InstantiateEx");
        LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
        LuaDLL.lua_setfield(L, -2, "unbind");
        LuaDLL.lua_pushcfunction(L, fnp);
        LuaDLL.lua_setfield(L, -2, "IsEq");
        // LuaStatic receives the filled table under UnityEngine.Object's type, and the pop
        // rebalances the stack.
        LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Object));
        LuaDLL.lua_pop(L,1);
    }

    public static void SetMtLink(IntPtr L)
    {
        // The class table is looked up by the type Register stored it under. If a class metatable
        // exists, it is attached to the class table.
        LuaStatic.GetClassTable(L,typeof(UnityEngine.Object));
        if(LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Object)))
        {
            LuaDLL.lua_setmetatable(L, -2);
        }

        //set metatable
        LuaDLL.lua_newtable(L);
        // Lua sees "Object" as the name, and LuaStatic.GameObjectGC runs when a wrapped userdata
        // is collected.
        LuaDLL.lua_pushstring(L, "Object");
        LuaDLL.lua_setfield(L, -2, "name");
        LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
        LuaDLL.lua_setfield(L, -2, "__gc");

        //create table and set metatable
        LuaDLL.lua_newtable(L);
        // With class table, metatable, new table and the function on the stack, three
        // pushvalue(-4) calls copy those tables in order. pcall passes them as three arguments and
        // keeps no results.
        LuaDLL.lua_getglobal(L, "createcstable");
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pcall(L, 3, 0, 0);
        // Sets the new table as the metatable's own metatable and pops it.
        LuaDLL.lua_setmetatable(L, -2);
        LuaDLL.lua_getglobal(L, "package");
        LuaDLL.lua_getfield(L, -1, "loaded");
        LuaDLL.lua_pushvalue(L, -3);
        // require "UnityEngine.Object" then yields this metatable.
        LuaDLL.lua_setfield(L, -2, "UnityEngine.Object");
        // The bare global "Object" is set only when the mapper accepts that short name.
        if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Object"))
        {
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setglobal(L, "Object");
        }
        //delay register metatable to when push:x, avoidning miss -3
        LuaDLL.lua_pushvalue(L, -3);
        // It receives a copy of the metatable.
        LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Object));
        // Five pops remove class table, metatable, package, package.loaded and the copy. Any
        // change to the pushes above must keep this count in step.
        LuaDLL.lua_pop(L, 5);
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    static public int IsEq(IntPtr L)
    {
        try
        {
            object obj1 = null;

            // Nil compares as null, so IsEq(nil, nil) is true.
            if (LuaDLL.lua_isnil(L, 1))
            {
                obj1 = null;
            }
            else
            {
                IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
                // The userdata address must be a key in objs. An unknown address raises a Lua
                // error with "Lua traceback:", and a key mapped to null raises "nullobj call".
                if (objs.TryGetValue(ptr.ToInt64(), out obj1))
                {
                    if (obj1 == null)
                    {
                        LuaStatic.traceback(L, "nullobj call" );
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
            }

            object obj2 = null;

            if (LuaDLL.lua_isnil(L, 2))
            {
                obj2 = null;
            }
            else
            {
                IntPtr ptr = LuaDLL.lua_touserdata(L, 2);
                if (objs.TryGetValue(ptr.ToInt64(), out obj2))
                {
                    if (obj2 == null)
                    {
                        LuaStatic.traceback(L, "nullobj call" );
                        LuaDLL.lua_error(L);
                        return 1;
                    }
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
            }

            // Both operands are typed object, so this is reference equality, not
            // UnityEngine.Object's overloaded ==. Two userdata mapped to the same C# instance give
            // true, while a destroyed object still differs from nil.
            bool result = obj1 == obj2;

            LuaDLL.lua_pushboolean(L, result);
            return 1;
        }
        catch(Exception e)
        {
            // Any exception from the lookups is turned into a Lua error carrying the exception's
            // full text.
            string error = e.ToString();
            LuaStatic.traceback(L, error);
            LuaDLL.lua_error(L);
            return 1;
        }
    }
}
}
