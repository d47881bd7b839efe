/*
 * Exposes a LineMesh and its nested CurveInfo to Lua as static C functions. Each function takes
 * the C# object in stack slot 1, reads or writes one member, and returns the number of values it
 * pushed. Each accessor except get_isnil looks up its target with Funcs.GetObj and raises a Lua
 * error with a traceback when that gives no object of the expected type. Initialize runs one of
 * three phases. Register fills a function table for LuaStatic.RegisterClassTable, SetMtLink builds
 * and publishes the class metatable, and the type-name phase records the type with
 * LuaStringToTypeMapper. LuaCurveInfo repeats this for LineMesh.CurveInfo.
 */
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
using Object = System.Object;

namespace LuaGenerated {
/// <summary>
/// Every member Lua reaches is static, so the LineMesh instance is not stored here; it arrives in
/// stack slot 1 of each call.
/// </summary>
public class LuaLineMesh{
    static  lua_CFunction lj = null;
    static  lua_CFunction lk = null;
    static  lua_CFunction ll = null;
    static  lua_CFunction lm = null;
    static  lua_CFunction ln = null;
    static  lua_CFunction lo = null;
    static  lua_CFunction lp = null;
    static  lua_CFunction lq = null;
    static  lua_CFunction lr = null;
    static  lua_CFunction ls = null;
    static  lua_CFunction lt = null;
    static  lua_CFunction lu = null;
    static  lua_CFunction lv = null;
    static  lua_CFunction lw = null;
    static  lua_CFunction lx = null;
    static  lua_CFunction ly = null;
    static  lua_CFunction lz = null;
    static  lua_CFunction ma = null;
    static  lua_CFunction mc = null;
    static  lua_CFunction md = null;
    static  lua_CFunction me = null;
    /// <summary>
    /// This is the same dictionary instance as LuaStatic.objs, keyed by a userdata pointer
    /// converted to long. In this class only get_isnil reads it, so it can test for an object
    /// without raising an error.
    /// </summary>
    public static readonly Dictionary<long, object> objs = LuaStatic.objs;

    public LuaLineMesh() {

    }

    /// <summary>
    /// Pushes the Mesh as the single result. The `as` cast gives null both when slot 1 is nil and
    /// when it holds another type, so either case ends in traceback plus lua_error rather than a C#
    /// exception.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  get_Mesh(IntPtr L) {
        LineMesh obj_get_Mesh = Funcs.GetObj(L,1) as LineMesh;
        if (obj_get_Mesh == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        // A null Mesh is passed through as null, which lets AddGameObject2Lua decide what Lua
        // receives. The return value of 1 tells Lua to take one value from the top.
        if (obj_get_Mesh.Mesh == null) {
            LuaStatic.AddGameObject2Lua(L, null);
        } else {
            LuaStatic.AddGameObject2Lua(L, (Mesh)obj_get_Mesh.Mesh);
        }

        return 1;
    }

    /// <summary>
    /// Uses the same null handling as get_Mesh, applied to the m_material field.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  get_m_material(IntPtr L) {
        LineMesh obj_get_m_material = Funcs.GetObj(L,1) as LineMesh;
        if (obj_get_m_material == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        if (obj_get_m_material.m_material == null) {
            LuaStatic.AddGameObject2Lua(L, null);
        } else {
            LuaStatic.AddGameObject2Lua(L, (Material)obj_get_m_material.m_material);
        }

        return 1;
    }

    /// <summary>
    /// Setters follow one convention: slot 1 is the LineMesh and slot 2 is the new value. They
    /// return 0 because nothing is pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  set_m_material(IntPtr L) {
        LineMesh obj_set_m_material = Funcs.GetObj(L,1) as LineMesh;
        if (obj_set_m_material == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // Nil clears the field. Any other value is cast directly, so an object of another type
        // throws InvalidCastException instead of being ignored.
        if (!LuaDLL.lua_isnil(L, 2)) {
            Material material = (Material)Funcs.GetObj(L,2);
            obj_set_m_material.m_material = material;
        } else {
            obj_set_m_material.m_material = null;
        }
        return 0;
    }

    /// <summary>
    /// The float field is widened to a Lua number, so no precision is lost on the way out.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  get_m_uvLength(IntPtr L) {
        LineMesh obj_get_m_uvLength = Funcs.GetObj(L,1) as LineMesh;
        if (obj_get_m_uvLength == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushnumber(L, obj_get_m_uvLength.m_uvLength);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  set_m_uvLength(IntPtr L) {
        LineMesh obj_set_m_uvLength = Funcs.GetObj(L,1) as LineMesh;
        if (obj_set_m_uvLength == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // lua_tonumber gives 0 for a value that is neither a number nor a numeric string, so a bad
        // or missing argument sets the length to 0. The double is then narrowed to float; for
        // example, 0.1 is stored as 0.100000001490116.
        float m_uvLength = (float)LuaDLL.lua_tonumber(L, 2);
        obj_set_m_uvLength.m_uvLength = m_uvLength;
        return 0;
    }

    /// <summary>
    /// This getter reads m_uvOffset and mirrors get_m_uvLength.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  get_m_uvOffset(IntPtr L) {
        LineMesh obj_get_m_uvOffset = Funcs.GetObj(L,1) as LineMesh;
        if (obj_get_m_uvOffset == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushnumber(L, obj_get_m_uvOffset.m_uvOffset);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  set_m_uvOffset(IntPtr L) {
        LineMesh obj_set_m_uvOffset = Funcs.GetObj(L,1) as LineMesh;
        if (obj_set_m_uvOffset == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // The conversion is the same as in set_m_uvLength: a missing or non-numeric slot 2 stores
        // 0.
        float m_uvOffset = (float)LuaDLL.lua_tonumber(L, 2);
        obj_set_m_uvOffset.m_uvOffset = m_uvOffset;
        return 0;
    }

    /// <summary>
    /// This getter mirrors the other float getters, for m_widthModifier.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  get_m_widthModifier(IntPtr L) {
        LineMesh obj_get_m_widthModifier = Funcs.GetObj(L,1) as LineMesh;
        if (obj_get_m_widthModifier == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushnumber(L, obj_get_m_widthModifier.m_widthModifier);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  set_m_widthModifier(IntPtr L) {
        LineMesh obj_set_m_widthModifier = Funcs.GetObj(L,1) as LineMesh;
        if (obj_set_m_widthModifier == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // A nil argument stores 0 here and is not a no-op, so callers have to pass the value every
        // time.
        float m_widthModifier = (float)LuaDLL.lua_tonumber(L, 2);
        obj_set_m_widthModifier.m_widthModifier = m_widthModifier;
        return 0;
    }

    /// <summary>
    /// The flag is pushed as a real Lua boolean, so Lua scripts see true or false, not 1 or 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  get_m_fullUv(IntPtr L) {
        LineMesh obj_get_m_fullUv = Funcs.GetObj(L,1) as LineMesh;
        if (obj_get_m_fullUv == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushboolean(L, obj_get_m_fullUv.m_fullUv);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  set_m_fullUv(IntPtr L) {
        LineMesh obj_set_m_fullUv = Funcs.GetObj(L,1) as LineMesh;
        if (obj_set_m_fullUv == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // lua_toboolean treats only nil and false as false. A Lua 0 therefore turns the flag on,
        // and an omitted argument turns it off.
        bool m_fullUv = LuaDLL.lua_toboolean(L, 2);
        obj_set_m_fullUv.m_fullUv = m_fullUv;
        return 0;
    }

    /// <summary>
    /// This getter reads m_cut_length and mirrors the other float getters.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  get_m_cut_length(IntPtr L) {
        LineMesh obj_get_m_cut_length = Funcs.GetObj(L,1) as LineMesh;
        if (obj_get_m_cut_length == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }

        LuaDLL.lua_pushnumber(L, obj_get_m_cut_length.m_cut_length);

        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  set_m_cut_length(IntPtr L) {
        LineMesh obj_set_m_cut_length = Funcs.GetObj(L,1) as LineMesh;
        if (obj_set_m_cut_length == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        // A non-numeric or missing argument stores 0, and the value is narrowed to float like the
        // other float setters.
        float m_cut_length = (float)LuaDLL.lua_tonumber(L, 2);
        obj_set_m_cut_length.m_cut_length = m_cut_length;
        return 0;
    }

    /// <summary>
    /// Returns a fresh Lua array built from the list as it is at call time. Adding or removing
    /// entries on either side afterwards does not change the other side.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  get_curvePoints(IntPtr L) {
        LineMesh obj_get_curvePoints = Funcs.GetObj(L,1) as LineMesh;
        if (obj_get_curvePoints == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }


        // i2 counts up from 1 so the table follows Lua's 1-based array convention.
        int i2 = 0;
        List<LineMesh.CurveInfo> o3 = obj_get_curvePoints.curvePoints;
        LuaDLL.lua_newtable(L);
        for(int i4 = 0; i4 < o3.Count; i4++) {

            // Null elements are passed as null to AddGameObject2Lua, so that method decides what
            // occupies the slot.
            if (o3[i4] == null) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, (LineMesh.CurveInfo)o3[i4]);
            }
            i2++;
            // The stack here is table, value. Pushing the key and inserting it below the value
            // gives table, key, value, which lua_settable(-3) stores and pops, leaving only the
            // table. A two-element list becomes {[1]=first, [2]=second}.
            LuaDLL.lua_pushnumber(L, i2);
            LuaDLL.lua_insert(L, -2);
            LuaDLL.lua_settable(L, -3);
        }

        return 1;
    }

    /// <summary>
    /// Builds a new list from the Lua array in slot 2. It reads indices 1 through the length
    /// reported by lua_objlen, so an empty table produces an empty list.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  set_curvePoints(IntPtr L) {
        LineMesh obj_set_curvePoints = Funcs.GetObj(L,1) as LineMesh;
        if (obj_set_curvePoints == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        List<LineMesh.CurveInfo> curvePoints = new List<LineMesh.CurveInfo>();
        int c10 = LuaDLL.lua_objlen(L, 2);
        for (int i11 = 0; i11 < c10; i11++) {
            LineMesh.CurveInfo l12 = null;
            LuaDLL.lua_pushinteger(L, i11 + 1);
            LuaDLL.lua_gettable(L, 2);
            // Nil entries become null, which keeps list positions aligned with Lua indices. Other
            // values are cast and throw InvalidCastException if they are not CurveInfo.
            if (!LuaDLL.lua_isnil(L, -1)) {
                l12 = (LineMesh.CurveInfo)Funcs.GetObj(L, -1);
            } else {
                l12 = null;
            }
            // Pops the fetched element so slot 2 and the stack depth are the same for the next
            // iteration. Without this pop, each pass would leave one value behind.
            LuaDLL.lua_pop(L, 1);

            curvePoints.Add(l12);
        }
        // The list is assigned only after every element has been read, so an exception partway
        // through the loop leaves the previous list in place.
        obj_set_curvePoints.curvePoints = curvePoints;
        return 0;
    }

    /// <summary>
    /// Forwards slot 2 as an int. lua_tointeger gives 0 for a non-number, so a missing count calls
    /// SetCurvePointCount(0).
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  SetCurvePointCount(IntPtr L) {
        LineMesh obj_SetCurvePointCount = Funcs.GetObj(L,1) as LineMesh;
        if (obj_SetCurvePointCount == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }
        int iCount = 0;
        iCount = LuaDLL.lua_tointeger(L, 2);
        obj_SetCurvePointCount.SetCurvePointCount(iCount);
        return 0;
    }

    /// <summary>
    /// Converts the Lua array in slot 2 into a List&lt;Vector3&gt; of the same length and order,
    /// then passes it to LineMesh.SetBezierPointList in one call.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  SetBezierPointList(IntPtr L) {
        LineMesh obj_SetBezierPointList = Funcs.GetObj(L,1) as LineMesh;
        if (obj_SetBezierPointList == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }


        List<UnityEngine.Vector3> pointList = null;
        pointList = new List<UnityEngine.Vector3>();
        int c10 = LuaDLL.lua_objlen(L, 2);
        for (int i11 = 0; i11 < c10; i11++) {
            UnityEngine.Vector3 v12;
            v12 = new UnityEngine.Vector3();
            LuaDLL.lua_pushinteger(L, i11 + 1);
            LuaDLL.lua_gettable(L, 2);
            UnityEngine.Vector3 v13;
            v13 = new UnityEngine.Vector3();
            // Each element's value comes only from ReadVector3FromLua applied to the entry just
            // fetched onto the top of the stack.
            v13 = LuaStatic.ReadVector3FromLua(L,-1);v12 = v13;
            // Removes the fetched entry so lua_gettable(L, 2) still addresses the input table on
            // the next pass.
            LuaDLL.lua_pop(L, 1);

            pointList.Add(v12);
        }
        obj_SetBezierPointList.SetBezierPointList(pointList);
        return 0;
    }

    /// <summary>
    /// Takes no arguments beyond the LineMesh and returns nothing to Lua. All the work happens
    /// inside LineMesh.RepaintMesh.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  RepaintMesh(IntPtr L) {
        LineMesh obj_RepaintMesh = Funcs.GetObj(L,1) as LineMesh;
        if (obj_RepaintMesh == null) {
            LuaStatic.traceback(L, "nullobj call");
            LuaDLL.lua_error(L);
            return 1;
        }


        obj_RepaintMesh.RepaintMesh();
        return 0;
    }

    /// <summary>
    /// Unlike the accessors, this never raises an error for a missing object. It looks up the
    /// userdata pointer from slot 1 in objs and reports true when the lookup fails.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int  get_isnil(IntPtr L) {
        IntPtr p = LuaDLL.lua_touserdata(L, 1);
        LineMesh obj = null;
        Object possible_obj = null;
        // The key is the userdata address as a 64-bit integer. When an entry is found, it pushes
        // whether the stored reference equals null; the cast to LineMesh throws if the entry holds
        // another type.
        if (objs.TryGetValue(p.ToInt64(), out possible_obj)) {
            obj = (LineMesh)possible_obj;
            LuaDLL.lua_pushboolean(L, obj == null);
            return 1;
        }
        // A pointer with no entry in objs is reported to Lua as nil.
        LuaDLL.lua_pushboolean(L, true);
        return 1;
    }

    /// <summary>
    /// Dispatches one setup phase. SetMtLink fetches the class table by the same type that Register
    /// passes to RegisterClassTable, so LUA_REGISTER has to run before LUA_SET_MTLINK. Any other
    /// enum value does nothing.
    /// </summary>
    public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
        switch (initializeType) {
            case LuaInitializeType.LUA_REGISTER:
            Register(L);break;
            case LuaInitializeType.LUA_SET_MTLINK:
            SetMtLink(L);break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(LineMesh));
            break;
        }
    }

    /// <summary>
    /// Builds a table that maps each Lua-visible name to its C function. Each lua_setfield pops the
    /// pushed function, so the table stays at index -2 for every following pair.
    /// </summary>
    public static void  Register(IntPtr L) {
        LuaDLL.lua_newtable(L); // we use a table for static functions
        LuaDLL.lua_pushcfunction(L, get_Mesh);
        LuaDLL.lua_setfield(L, -2, "get_Mesh");
        LuaDLL.lua_pushcfunction(L, get_m_material);
        LuaDLL.lua_setfield(L, -2, "get_m_material");
        LuaDLL.lua_pushcfunction(L, set_m_material);
        LuaDLL.lua_setfield(L, -2, "set_m_material");
        LuaDLL.lua_pushcfunction(L, get_m_uvLength);
        LuaDLL.lua_setfield(L, -2, "get_m_uvLength");
        LuaDLL.lua_pushcfunction(L, set_m_uvLength);
        LuaDLL.lua_setfield(L, -2, "set_m_uvLength");
        LuaDLL.lua_pushcfunction(L, get_m_uvOffset);
        LuaDLL.lua_setfield(L, -2, "get_m_uvOffset");
        LuaDLL.lua_pushcfunction(L, set_m_uvOffset);
        LuaDLL.lua_setfield(L, -2, "set_m_uvOffset");
        LuaDLL.lua_pushcfunction(L, get_m_widthModifier);
        LuaDLL.lua_setfield(L, -2, "get_m_widthModifier");
        LuaDLL.lua_pushcfunction(L, set_m_widthModifier);
        LuaDLL.lua_setfield(L, -2, "set_m_widthModifier");
        LuaDLL.lua_pushcfunction(L, get_m_fullUv);
        LuaDLL.lua_setfield(L, -2, "get_m_fullUv");
        LuaDLL.lua_pushcfunction(L, set_m_fullUv);
        LuaDLL.lua_setfield(L, -2, "set_m_fullUv");
        LuaDLL.lua_pushcfunction(L, get_m_cut_length);
        LuaDLL.lua_setfield(L, -2, "get_m_cut_length");
        LuaDLL.lua_pushcfunction(L, set_m_cut_length);
        LuaDLL.lua_setfield(L, -2, "set_m_cut_length");
        LuaDLL.lua_pushcfunction(L, get_curvePoints);
        LuaDLL.lua_setfield(L, -2, "get_curvePoints");
        LuaDLL.lua_pushcfunction(L, set_curvePoints);
        LuaDLL.lua_setfield(L, -2, "set_curvePoints");
        LuaDLL.lua_pushcfunction(L, SetCurvePointCount);
        LuaDLL.lua_setfield(L, -2, "SetCurvePointCount");
        LuaDLL.lua_pushcfunction(L, SetBezierPointList);
        LuaDLL.lua_setfield(L, -2, "SetBezierPointList");
        LuaDLL.lua_pushcfunction(L, RepaintMesh);
        LuaDLL.lua_setfield(L, -2, "RepaintMesh");
        LuaDLL.lua_pushcfunction(L, get_isnil);
        LuaDLL.lua_setfield(L, -2, "get_isnil");
        // The unbind entry is bound to LuaStatic.dummyFunction rather than to a member of this
        // class.
        LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
        LuaDLL.lua_setfield(L, -2, "unbind");
        // The table is passed to RegisterClassTable while still on the stack. The following pop
        // removes it, so Register ends at the depth it started, provided RegisterClassTable leaves
        // the stack unchanged.
        LuaStatic.RegisterClassTable(L, typeof(LineMesh));
        LuaDLL.lua_pop(L, 1); //pop static table
    }

    /// <summary>
    /// Builds and publishes the Lua-side class object. The table carrying name = "LineMesh" and a
    /// __gc entry set to LuaStatic.GameObjectGC is the one later stored in package.loaded and, when
    /// allowed, as a global.
    /// </summary>
    public static void  SetMtLink(IntPtr L) {
        LuaStatic.GetClassTable(L, typeof(LineMesh));
        // Only when GetClassMetatable reports success does the value it left on top become the
        // class table's metatable; lua_setmetatable pops it.
        if (LuaStatic.GetClassMetatable(L, typeof(LineMesh))) {
            LuaDLL.lua_setmetatable(L, -2);
        }

        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushstring(L, "LineMesh");
        LuaDLL.lua_setfield(L, -2, "name");
        LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
        LuaDLL.lua_setfield(L, -2, "__gc");

        LuaDLL.lua_newtable(L);
        //In Lua, class is a table, and it can call its constructor, so we set the metatable of the global class name == createCsTable
        LuaDLL.lua_getglobal(L, "createcstable");
        // The stack ends with the class table, the named table, the new empty table, and
        // createcstable. Each pushvalue(-4) copies the next of those three tables, so the call is
        // createcstable(class table, named table, empty table). It requests no results, leaving
        // the three tables.
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        int errorcode = LuaDLL.lua_pcall(L, 3, 0, 0);

        // Pops the table that createcstable received and installs it as the metatable of the named
        // table. Whatever createcstable put into that table then governs how the class object
        // behaves.
        LuaDLL.lua_setmetatable(L, -2);
        LuaDLL.lua_getglobal(L, "package");
        LuaDLL.lua_getfield(L, -1, "loaded");
        // pushvalue(-3) reaches past package and loaded to the named table. setfield stores it as
        // package.loaded.LineMesh, so require("LineMesh") returns it.
        LuaDLL.lua_pushvalue(L, -3);
        LuaDLL.lua_setfield(L, -2, "LineMesh");
        // The global is set only if the mapper accepts the short name. Otherwise the class stays
        // reachable only through package.loaded.
        if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("LineMesh")) {
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setglobal(L, "LineMesh");
        }
        // Hands one more copy of the named table to RegisterUserdataMetatable; the pop(5) after it
        // clears the remaining setup values.
        LuaDLL.lua_pushvalue(L, -3);
        LuaStatic.RegisterUserdataMetatable(L, typeof(LineMesh));
        LuaDLL.lua_pop(L, 5); // Pop static table, class metatable, bindtype, __cnametable, _LOADED.
    }

    /// <summary>
    /// Applies the outer class's binding scheme to LineMesh.CurveInfo. Slot 1 of each function is
    /// the CurveInfo, and Vector3 members go through LuaStatic's Vector3 read and write helpers
    /// instead of object handles.
    /// </summary>
    public class LuaCurveInfo{
        static  lua_CFunction mf = null;
        static  lua_CFunction mg = null;
        static  lua_CFunction mh = null;
        static  lua_CFunction mi = null;
        static  lua_CFunction mj = null;
        static  lua_CFunction mk = null;
        static  lua_CFunction ml = null;
        static  lua_CFunction mm = null;
        static  lua_CFunction mn = null;
        static  lua_CFunction mo = null;
        static  lua_CFunction mp = null;
        static  lua_CFunction mq = null;
        static  lua_CFunction mr = null;
        static  lua_CFunction ms = null;
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        public LuaCurveInfo() {

        }

        /// <summary>
        /// np and pp have only getters. Register lists no set_np or set_pp, so Lua can read these
        /// vectors but not assign them.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  get_np(IntPtr L) {
            LineMesh.CurveInfo obj_get_np = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_get_np == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // WriteVector3ToLua leaves the vector as the single result that the return value of 1
            // declares.
            LuaStatic.WriteVector3ToLua(L, obj_get_np.np);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  get_pp(IntPtr L) {
            LineMesh.CurveInfo obj_get_pp = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_get_pp == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaStatic.WriteVector3ToLua(L, obj_get_pp.pp);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  get_position(IntPtr L) {
            LineMesh.CurveInfo obj_get_position = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_get_position == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaStatic.WriteVector3ToLua(L, obj_get_position.position);

            return 1;
        }

        /// <summary>
        /// Reads a whole Vector3 from slot 2 and assigns it, so the field cannot be changed one
        /// component at a time from here.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  set_position(IntPtr L) {
            LineMesh.CurveInfo obj_set_position = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_set_position == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 position;
            position = new UnityEngine.Vector3();
            position = LuaStatic.ReadVector3FromLua(L,2);
            obj_set_position.position = position;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  get_nextCurveOffset(IntPtr L) {
            LineMesh.CurveInfo obj_get_nextCurveOffset = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_get_nextCurveOffset == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaStatic.WriteVector3ToLua(L, obj_get_nextCurveOffset.nextCurveOffset);

            return 1;
        }

        /// <summary>
        /// Accepts whatever form ReadVector3FromLua accepts for position and assigns the whole
        /// vector.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  set_nextCurveOffset(IntPtr L) {
            LineMesh.CurveInfo obj_set_nextCurveOffset = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_set_nextCurveOffset == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 nextCurveOffset;
            nextCurveOffset = new UnityEngine.Vector3();
            nextCurveOffset = LuaStatic.ReadVector3FromLua(L,2);
            obj_set_nextCurveOffset.nextCurveOffset = nextCurveOffset;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  get_previousCurveOffset(IntPtr L) {
            LineMesh.CurveInfo obj_get_previousCurveOffset = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_get_previousCurveOffset == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaStatic.WriteVector3ToLua(L, obj_get_previousCurveOffset.previousCurveOffset);

            return 1;
        }

        /// <summary>
        /// Uses the same ReadVector3FromLua path as set_position, for previousCurveOffset.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  set_previousCurveOffset(IntPtr L) {
            LineMesh.CurveInfo obj_set_previousCurveOffset = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_set_previousCurveOffset == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 previousCurveOffset;
            previousCurveOffset = new UnityEngine.Vector3();
            previousCurveOffset = LuaStatic.ReadVector3FromLua(L,2);
            obj_set_previousCurveOffset.previousCurveOffset = previousCurveOffset;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  get_divideCount(IntPtr L) {
            LineMesh.CurveInfo obj_get_divideCount = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_get_divideCount == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, obj_get_divideCount.divideCount);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  set_divideCount(IntPtr L) {
            LineMesh.CurveInfo obj_set_divideCount = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_set_divideCount == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // A non-number becomes 0, and no range check is applied, so zero or negative counts
            // reach the field unchanged.
            int divideCount = LuaDLL.lua_tointeger(L, 2);
            obj_set_divideCount.divideCount = divideCount;
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  get_width(IntPtr L) {
            LineMesh.CurveInfo obj_get_width = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_get_width == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushnumber(L, obj_get_width.width);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int  set_width(IntPtr L) {
            LineMesh.CurveInfo obj_set_width = Funcs.GetObj(L,1) as LineMesh.CurveInfo;
            if (obj_set_width == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The double is narrowed to float, and a missing argument stores 0, as in the outer
            // class's float setters.
            float width = (float)LuaDLL.lua_tonumber(L, 2);
            obj_set_width.width = width;
            return 0;
        }
        /// <summary>
        /// Dispatches the same three phases as the outer Initialize, recording LineMesh.CurveInfo
        /// in the type-name phase.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                Register(L);break;
                case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(LineMesh.CurveInfo));
                break;
            }
        }

        /// <summary>
        /// Registers the twelve CurveInfo accessors plus unbind. Each lua_setfield pops its
        /// function and keeps the table at -2.
        /// </summary>
        public static void  Register(IntPtr L) {
            LuaDLL.lua_newtable(L); // we use a table for static functions
            LuaDLL.lua_pushcfunction(L, get_np);
            LuaDLL.lua_setfield(L, -2, "get_np");
            LuaDLL.lua_pushcfunction(L, get_pp);
            LuaDLL.lua_setfield(L, -2, "get_pp");
            LuaDLL.lua_pushcfunction(L, get_position);
            LuaDLL.lua_setfield(L, -2, "get_position");
            LuaDLL.lua_pushcfunction(L, set_position);
            LuaDLL.lua_setfield(L, -2, "set_position");
            LuaDLL.lua_pushcfunction(L, get_nextCurveOffset);
            LuaDLL.lua_setfield(L, -2, "get_nextCurveOffset");
            LuaDLL.lua_pushcfunction(L, set_nextCurveOffset);
            LuaDLL.lua_setfield(L, -2, "set_nextCurveOffset");
            LuaDLL.lua_pushcfunction(L, get_previousCurveOffset);
            LuaDLL.lua_setfield(L, -2, "get_previousCurveOffset");
            LuaDLL.lua_pushcfunction(L, set_previousCurveOffset);
            LuaDLL.lua_setfield(L, -2, "set_previousCurveOffset");
            LuaDLL.lua_pushcfunction(L, get_divideCount);
            LuaDLL.lua_setfield(L, -2, "get_divideCount");
            LuaDLL.lua_pushcfunction(L, set_divideCount);
            LuaDLL.lua_setfield(L, -2, "set_divideCount");
            LuaDLL.lua_pushcfunction(L, get_width);
            LuaDLL.lua_setfield(L, -2, "get_width");
            LuaDLL.lua_pushcfunction(L, set_width);
            LuaDLL.lua_setfield(L, -2, "set_width");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(LineMesh.CurveInfo));
            LuaDLL.lua_pop(L, 1); //pop static table
        }

        /// <summary>
        /// Follows the same stack sequence as the outer SetMtLink. Only the name field, the
        /// package.loaded key, and the global name differ.
        /// </summary>
        public static void  SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(LineMesh.CurveInfo));
            if (LuaStatic.GetClassMetatable(L, typeof(LineMesh.CurveInfo))) {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "CurveInfo");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            LuaDLL.lua_newtable(L);
            //Class is a table, and it can call its constructor, so we set the metatable of the global class name == createCsTable
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            int errorcode = LuaDLL.lua_pcall(L, 3, 0, 0);

            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // The table is stored in package.loaded under the qualified key "LineMesh.CurveInfo",
            // while the optional global below uses the short name "CurveInfo".
            LuaDLL.lua_setfield(L, -2, "LineMesh.CurveInfo");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("CurveInfo")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "CurveInfo");
            }
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(LineMesh.CurveInfo));
            // Clears the remaining setup values, as at the end of the outer SetMtLink.
            LuaDLL.lua_pop(L, 5); // Pop static table, class metatable, bindtype, __cnametable, _LOADED.
        }
    }


}
}
