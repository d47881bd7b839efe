/*
 * Exposes UnityEngine AnimationClip properties and methods to Lua through static callbacks that
 * each receive a Lua state pointer. Every instance callback reads the clip from stack slot 1
 * through Funcs.GetObj, raises a Lua error with a traceback when that is not a live clip, reads
 * any further arguments from slots 2 and up, and returns how many values it pushed. Initialize is
 * called once per phase. Register builds a table of the callbacks and hands it to LuaStatic as the
 * class table. SetMtLink later fetches that table, builds a metatable chain, calls the Lua global
 * createcstable and publishes the result under package.loaded. The objs dictionary is shared with
 * LuaStatic and maps userdata addresses to C# objects for get_isnil.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LuaGenerated.LuaUnityEngine {
  public class LuaAnimationClip {

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int get_length(IntPtr L) {
      // The as cast yields null both for a missing argument and for a value of another type, so
      // both cases fall into the error branch below.
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      // Casting both sides to UnityEngine.Object selects Unity's overloaded equality, so a clip
      // that has been destroyed also compares equal to null, not only a null reference.
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      LuaInterface.LuaDLL.lua_pushnumber(L, obj.length);
      return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int get_frameRate(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      LuaInterface.LuaDLL.lua_pushnumber(L, obj.frameRate);
      return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int set_frameRate(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      // lua_tonumber returns a double that is narrowed to float; under standard Lua rules a
      // non-numeric argument converts to 0, which would set the frame rate to 0.
      obj.frameRate = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
      return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int get_wrapMode(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      // The enum crosses to Lua as its integer value, and set_wrapMode casts an integer back, so
      // Lua scripts compare wrap modes as plain numbers.
      LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.wrapMode);
      return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int set_wrapMode(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      // Any integer is cast without a range check, so the clip can receive a WrapMode value that
      // names no enum member.
      obj.wrapMode = (UnityEngine.WrapMode)LuaInterface.LuaDLL.lua_tointeger(L, 2);
      return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int get_localBounds(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      // Bounds is a struct, so it is boxed into an object when it is passed here.
      LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.localBounds);
      return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int set_localBounds(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }

      // A nil argument resets the bounds to a default Bounds (zero center, zero size). Any other
      // value must unbox to Bounds, or the cast throws InvalidCastException.
      if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
        obj.localBounds = (UnityEngine.Bounds)LuaInterface.Funcs.GetObj(L, 2);
      } else {
        obj.localBounds = new UnityEngine.Bounds();
      }
      return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int get_legacy(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      LuaInterface.LuaDLL.lua_pushboolean(L, obj.legacy);
      return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int set_legacy(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      // lua_toboolean follows Lua truthiness: only nil and false give false, so a Lua 0 or an
      // empty string turns legacy on.
      obj.legacy = LuaInterface.LuaDLL.lua_toboolean(L, 2);
      return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int get_humanMotion(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      // humanMotion is read-only here; Register adds no setter for it.
      LuaInterface.LuaDLL.lua_pushboolean(L, obj.humanMotion);
      return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int get_events(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      // The events are returned as a new Lua array with indices starting at 1. For events A and B,
      // the first pass pushes A and then key 1, and lua_insert moves the key below the value.
      // lua_settable then stores t[1] = A and pops both, so only the table remains on the stack
      // after each pass.
      int index = 0;
      LuaInterface.LuaDLL.lua_newtable(L);
      AnimationEvent[] objs_events = obj.events;
      for (int i = 0; i < objs_events.Length; i++) {
        // Null entries are still pushed and still take an index, so the Lua array keeps the same
        // positions as the C# array.
        if (objs_events[i] == null) {
          LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
        } else {
          LuaInterface.LuaStatic.AddGameObject2Lua(L, objs_events[i]);
        }
        index++;
        LuaInterface.LuaDLL.lua_pushnumber(L, index);
        LuaInterface.LuaDLL.lua_insert(L, -2);
        LuaInterface.LuaDLL.lua_settable(L, -3);
      }
      return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int set_events(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      List<AnimationEvent> objs_events = new List<AnimationEvent>();
      // lua_objlen gives the array length of the table in slot 2; an empty table leads to an empty
      // events array, which clears all events on the clip.
      int num = LuaInterface.LuaDLL.lua_objlen(L, 2);
      for (int i = 0; i < num; i++) {
        AnimationEvent objs_event = null;
        // lua_gettable replaces the pushed key i+1 with t[i+1]. The pop below restores the stack
        // depth, so slot 2 keeps addressing the table on every pass.
        LuaInterface.LuaDLL.lua_pushinteger(L, i + 1);
        LuaInterface.LuaDLL.lua_gettable(L, 2);
        if (!LuaInterface.LuaDLL.lua_isnil(L, -1)) {
          objs_event = (UnityEngine.AnimationEvent)LuaInterface.Funcs.GetObj(L, -1);
        } else {
          objs_event = null;
        }
        LuaInterface.LuaDLL.lua_pop(L, 1);
        objs_events.Add(objs_event);
      }
      // The whole events array is replaced rather than appended to, and nil entries from Lua are
      // stored as null elements.
      obj.events = objs_events.ToArray();
      return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int SampleAnimation(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      UnityEngine.GameObject arg1;
      // A nil target passes null through to SampleAnimation; any other value must cast to
      // GameObject, or the cast throws.
      if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
        arg1 = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
      } else {
        arg1 = null;
      }
      float arg2 = 0;
      // The sample time is read as a Lua number and narrowed to float.
      arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
      obj.SampleAnimation(arg1, arg2);
      return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int SetCurve(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      // The four arguments are read in the order SetCurve takes them: path string, component Type,
      // property name string, and curve. Slot 3 must hold a System.Type object that was pushed
      // from C#, not a Lua string.
      string arg1 = null;
      arg1 = LuaInterface.LuaDLL.lua_tostring(L, 2);
      System.Type arg2;
      if (!LuaInterface.LuaDLL.lua_isnil(L, 3)) {
        arg2 = (System.Type)LuaInterface.Funcs.GetObj(L, 3);
      } else {
        arg2 = null;
      }
      string arg3 = null;
      arg3 = LuaInterface.LuaDLL.lua_tostring(L, 4);
      UnityEngine.AnimationCurve arg4;
      if (!LuaInterface.LuaDLL.lua_isnil(L, 5)) {
        arg4 = (UnityEngine.AnimationCurve)LuaInterface.Funcs.GetObj(L, 5);
      } else {
        arg4 = null;
      }
      obj.SetCurve(arg1, arg2, arg3, arg4);
      return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int EnsureQuaternionContinuity(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      obj.EnsureQuaternionContinuity();
      return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int ClearCurves(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      obj.ClearCurves();
      return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int AddEvent(IntPtr L) {
      AnimationClip obj = LuaInterface.Funcs.GetObj(L, 1) as AnimationClip;
      if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
        LuaInterface.LuaStatic.traceback(L, "nullobj call");
        LuaInterface.LuaDLL.lua_error(L);
        return 1;
      }
      UnityEngine.AnimationEvent arg1;
      if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
        arg1 = (UnityEngine.AnimationEvent)LuaInterface.Funcs.GetObj(L, 2);
      } else {
        arg1 = null;
      }
      // AddEvent adds to the clip's existing events, unlike set_events, which replaces them all.
      obj.AddEvent(arg1);
      return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int AnimationClip(IntPtr L) {
      // The constructor callback reads no stack slots, creates an empty clip and pushes it as the
      // single result.
      AnimationClip obj = new AnimationClip();
      LuaInterface.LuaStatic.AddGameObject2Lua(L, obj);
      return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
    public static int get_isnil(IntPtr L) {
      // get_isnil does not use GetObj. It takes the raw userdata address in slot 1 as the key into
      // objs.
      long this_ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1).ToInt64();
      AnimationClip selfObj = null;
      object eobj = null;
      // It pushes true when the address is not in objs, or when the stored clip has been
      // destroyed, because of Unity's null equality. It pushes false only for a live clip. A
      // stored entry of another type makes the cast throw.
      if (objs.TryGetValue(this_ptr, out eobj)) {
        selfObj = (AnimationClip)eobj;
        LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)selfObj == (UnityEngine.Object)null);
      } else {
        LuaInterface.LuaDLL.lua_pushboolean(L, true);
      }
      return 1;
    }

    /// <summary>
    /// SetMtLink reads the class table back through GetClassTable, so the LUA_REGISTER phase, which
    /// stores it through RegisterClassTable, has to run before LUA_SET_MTLINK.
    /// </summary>
    public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
      switch (initializeType) {
      case LuaInitializeType.LUA_REGISTER:
        Register(L);
        break;

      case LuaInitializeType.LUA_SET_MTLINK:
        SetMtLink(L);
        break;

      case LuaInitializeType.LUA_ADD_TYPE_NAME:
        // This phase adds the type to the mapper. SetMtLink later asks the mapper, through
        // IsValidTypeShortName, whether the short global name AnimationClip may be set.
        LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.AnimationClip));
        break;
      }
    }

    public static void Register(IntPtr L) {
      // Each pushcfunction/setfield pair stores one callback in the new table at index -2 under
      // its Lua name, and the setfield pops the function again, so the table stays on top.
      LuaInterface.LuaDLL.lua_newtable(L);
      LuaInterface.LuaDLL.lua_pushcfunction(L, get_length);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "get_length");
      LuaInterface.LuaDLL.lua_pushcfunction(L, get_frameRate);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "get_frameRate");
      LuaInterface.LuaDLL.lua_pushcfunction(L, set_frameRate);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "set_frameRate");
      LuaInterface.LuaDLL.lua_pushcfunction(L, get_wrapMode);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "get_wrapMode");
      LuaInterface.LuaDLL.lua_pushcfunction(L, set_wrapMode);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "set_wrapMode");
      LuaInterface.LuaDLL.lua_pushcfunction(L, get_localBounds);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "get_localBounds");
      LuaInterface.LuaDLL.lua_pushcfunction(L, set_localBounds);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "set_localBounds");
      LuaInterface.LuaDLL.lua_pushcfunction(L, get_legacy);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "get_legacy");
      LuaInterface.LuaDLL.lua_pushcfunction(L, set_legacy);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "set_legacy");
      LuaInterface.LuaDLL.lua_pushcfunction(L, get_humanMotion);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "get_humanMotion");
      LuaInterface.LuaDLL.lua_pushcfunction(L, get_events);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "get_events");
      LuaInterface.LuaDLL.lua_pushcfunction(L, set_events);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "set_events");
      LuaInterface.LuaDLL.lua_pushcfunction(L, SampleAnimation);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "SampleAnimation");
      LuaInterface.LuaDLL.lua_pushcfunction(L, SetCurve);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "SetCurve");
      LuaInterface.LuaDLL.lua_pushcfunction(L, EnsureQuaternionContinuity);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "EnsureQuaternionContinuity");
      LuaInterface.LuaDLL.lua_pushcfunction(L, ClearCurves);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "ClearCurves");
      LuaInterface.LuaDLL.lua_pushcfunction(L, AddEvent);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "AddEvent");
      LuaInterface.LuaDLL.lua_pushcfunction(L, AnimationClip);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "AnimationClip");
      LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
      // unbind is mapped to LuaStatic.dummyFunction rather than to a callback of this class.
      LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
      LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.AnimationClip));
      // The pop removes the method table after RegisterClassTable has used it, leaving the stack
      // as it was on entry.
      LuaInterface.LuaDLL.lua_pop(L, 1);
    }

    public static void SetMtLink(IntPtr L) {
      // The stack after this call is [C], where C is the class table. When GetClassMetatable
      // returns true, lua_setmetatable pops the value it left on top and makes it C's metatable.
      LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.AnimationClip));
      if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.AnimationClip))) {
        LuaInterface.LuaDLL.lua_setmetatable(L, -2);
      }
      // The stack is now [C, M]: M gets a name field and a __gc field, so Lua collection of a
      // userdata runs GameObjectGC.
      LuaInterface.LuaDLL.lua_newtable(L);
      LuaInterface.LuaDLL.lua_pushstring(L, "AnimationClip");
      LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
      LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
      // This pushes table T, then the function createcstable. Each pushvalue(-4) copies the next
      // of C, M and T in turn, so the function is called with (C, M, T), and lua_pcall with no
      // results leaves [C, M, T].
      LuaInterface.LuaDLL.lua_newtable(L);
      LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
      LuaInterface.LuaDLL.lua_pushvalue(L, -4);
      LuaInterface.LuaDLL.lua_pushvalue(L, -4);
      LuaInterface.LuaDLL.lua_pushvalue(L, -4);
      LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
      // This makes T the metatable of M, leaving [C, M].
      LuaInterface.LuaDLL.lua_setmetatable(L, -2);
      LuaInterface.LuaDLL.lua_getglobal(L, "package");
      LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
      // After package and package.loaded are pushed, index -3 is M. So the module key
      // UnityEngine.AnimationClip, and the global below, hold M rather than the class table C.
      LuaInterface.LuaDLL.lua_pushvalue(L, -3);
      LuaInterface.LuaDLL.lua_setfield(L, -2, "UnityEngine.AnimationClip");
      if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AnimationClip")) {
        LuaInterface.LuaDLL.lua_pushvalue(L, -3);
        LuaInterface.LuaDLL.lua_setglobal(L, "AnimationClip");
      }
      // The stack is [C, M, package, loaded, M copy]. The pop of five only returns the stack to
      // its entry depth if RegisterUserdataMetatable leaves the stack depth unchanged.
      LuaInterface.LuaDLL.lua_pushvalue(L, -3);
      LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.AnimationClip));
      LuaInterface.LuaDLL.lua_pop(L, 5);
    }

    /// <summary>
    /// This field refers to the same dictionary instance as LuaStatic.objs, so entries added or
    /// removed there are seen here, keyed by userdata address.
    /// </summary>
    public readonly static Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
  }
}
