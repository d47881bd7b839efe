/*
 * Exposes UnityEngine.RectTransform to Lua as static C functions. Each takes the target object as
 * Lua argument 1, reads any further arguments from the Lua stack, calls the matching Unity member
 * and pushes its results back. Register builds a table of these functions under their Lua names
 * and hands it to LuaStatic. SetMtLink then wires up metatables, a package.loaded entry and an
 * optional global, and Initialize chooses among these steps and type-name registration by phase.
 * Vectors, rects and corners cross the boundary through LuaStatic read and write helpers, and
 * get_isnil checks object identity in the dictionary shared with LuaStatic.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine {
    public class LuaRectTransform {
        /// <summary>
        /// Holds the same dictionary instance as LuaStatic.objs, not a copy, so get_isnil sees
        /// every object LuaStatic has registered, keyed by the userdata pointer value.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        /// <summary>
        /// Shared four-slot scratch array reused by GetLocalCornersForLua and GetWorldCornersForLua
        /// so those calls do not allocate; its contents are only meaningful until the next call of
        /// either method.
        /// </summary>
        private static UnityEngine.Vector3[] s_cornersBuffer = new UnityEngine.Vector3[4];

        /// <summary>
        /// Every wrapper follows the same pattern: argument 1 must resolve to a RectTransform, and
        /// the int returned is the number of values left on the Lua stack for the caller (1 for
        /// getters, 0 for setters).
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_rect(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                // A nil, missing or non-RectTransform argument 1 makes the cast yield null, so the
                // call reports a traceback and raises a Lua error instead of touching Unity.
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            // The Rect is converted by LuaStatic rather than pushed as userdata, so Lua receives a
            // value and later edits to it do not reach the RectTransform.
            LuaStatic.WriteRectToLua(L, o.rect);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_anchorMin(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            LuaStatic.WriteVector2ToLua(L, o.anchorMin);
            return 1;
        }
        /// <summary>
        /// Setters read the new value from argument 2 and assign it directly; they push nothing,
        /// which is why they return 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_anchorMin(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2 a1; 
            // How a missing or wrongly typed argument 2 is turned into a Vector2 depends entirely
            // on ReadVector2FromLua.
            a1 = LuaStatic.ReadVector2FromLua(L, 2);
            o.anchorMin = a1;
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_anchorMax(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            LuaStatic.WriteVector2ToLua(L, o.anchorMax);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_anchorMax(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2 a1; 
            a1 = LuaStatic.ReadVector2FromLua(L, 2);
            o.anchorMax = a1;
            return 0;
        }
        /// <summary>
        /// Unlike the 2D anchoredPosition pair below, this pair moves a full Vector3 across the
        /// boundary, including the z component.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_anchoredPosition3D(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            LuaStatic.WriteVector3ToLua(L, o.anchoredPosition3D);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_anchoredPosition3D(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector3 a1; 
            a1 = LuaStatic.ReadVector3FromLua(L, 2);
            o.anchoredPosition3D = a1;
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_anchoredPosition(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            LuaStatic.WriteVector2ToLua(L, o.anchoredPosition);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_anchoredPosition(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2 a1; 
            a1 = LuaStatic.ReadVector2FromLua(L, 2);
            o.anchoredPosition = a1;
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_sizeDelta(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            LuaStatic.WriteVector2ToLua(L, o.sizeDelta);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_sizeDelta(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2 a1; 
            a1 = LuaStatic.ReadVector2FromLua(L, 2);
            o.sizeDelta = a1;
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_pivot(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            LuaStatic.WriteVector2ToLua(L, o.pivot);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_pivot(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2 a1; 
            a1 = LuaStatic.ReadVector2FromLua(L, 2);
            o.pivot = a1;
            return 0;
        }
        /// <summary>
        /// The offsetMin and offsetMax pairs follow the same getter and setter pattern as the
        /// anchor and size properties above.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_offsetMin(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            LuaStatic.WriteVector2ToLua(L, o.offsetMin);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_offsetMin(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2 a1; 
            a1 = LuaStatic.ReadVector2FromLua(L, 2);
            o.offsetMin = a1;
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_offsetMax(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            LuaStatic.WriteVector2ToLua(L, o.offsetMax);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_offsetMax(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector2 a1; 
            a1 = LuaStatic.ReadVector2FromLua(L, 2);
            o.offsetMax = a1;
            return 0;
        }
        /// <summary>
        /// Copies a Lua array of vectors at argument 2 into a fresh C# array and passes it to
        /// Unity, which fills that array in place. The array is never pushed back and the method
        /// returns 0, so Lua receives no corner values from this entry point.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetLocalCorners(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector3[] a1 = null; {
                List<UnityEngine.Vector3> arr = new List<UnityEngine.Vector3>();
                // lua_objlen gives the sequence length of the table, so a table holding 4 vectors
                // runs j = 0..3 and reads Lua keys 1..4; an empty table produces a zero-length
                // array.
                for (int i = LuaDLL.lua_objlen(L, 2), j = 0; j < i; j++) {
                    UnityEngine.Vector3 item = default(UnityEngine.Vector3);
                    // Pushing the key and calling lua_gettable leaves the element on top of the
                    // stack at -1, and the pop afterwards keeps the stack balanced across
                    // iterations.
                    LuaDLL.lua_pushinteger(L, j + 1); LuaDLL.lua_gettable(L, 2); item = LuaStatic.ReadVector3FromLua(L, -1); LuaDLL.lua_pop(L, 1); 
                    arr.Add(item);
                }
                a1 = arr.ToArray();
            }
            o.GetLocalCorners(a1);
            return 0;
        }
        /// <summary>
        /// Same table-to-array conversion as GetLocalCorners, but Unity fills the array with
        /// world-space corners; again nothing is returned to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetWorldCorners(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.Vector3[] a1 = null; {
                List<UnityEngine.Vector3> arr = new List<UnityEngine.Vector3>();
                for (int i = LuaDLL.lua_objlen(L, 2), j = 0; j < i; j++) {
                    UnityEngine.Vector3 item = default(UnityEngine.Vector3);
                    LuaDLL.lua_pushinteger(L, j + 1); LuaDLL.lua_gettable(L, 2); item = LuaStatic.ReadVector3FromLua(L, -1); LuaDLL.lua_pop(L, 1); 
                    arr.Add(item);
                }
                a1 = arr.ToArray();
            }
            o.GetWorldCorners(a1);
            return 0;
        }
        /// <summary>
        /// Arguments 2 to 4 are the edge, the inset and the size, converted straight from the Lua
        /// stack with no type or range checks.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetInsetAndSizeFromParentEdge(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.RectTransform.Edge a1 = UnityEngine.RectTransform.Edge.Left;
            // lua_tointeger gives 0 for a non-number, which casts to Edge.Left; for example,
            // passing 2 gives Edge.Top in Unity's Left, Right, Top, Bottom numbering.
            a1 = (UnityEngine.RectTransform.Edge)LuaDLL.lua_tointeger(L, 2);
            System.Single a2 = 0f;
            // lua_tonumber yields 0 for a value that is not a number, so a missing inset becomes
            // 0f.
            a2 = (float)LuaDLL.lua_tonumber(L, 3);
            System.Single a3 = 0f;
            a3 = (float)LuaDLL.lua_tonumber(L, 4);
            o.SetInsetAndSizeFromParentEdge(a1, a2, a3);
            return 0;
        }
        /// <summary>
        /// Takes the axis as an integer in argument 2 and the size as a number in argument 3, and
        /// returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetSizeWithCurrentAnchors(IntPtr L) {
            UnityEngine.RectTransform o = Funcs.GetObj(L, 1) as UnityEngine.RectTransform;
            if (o == null) {
                LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1;
            }
            UnityEngine.RectTransform.Axis a1 = UnityEngine.RectTransform.Axis.Horizontal;
            // 0 selects Horizontal and 1 selects Vertical; a non-number also reads as 0 and
            // therefore as Horizontal.
            a1 = (UnityEngine.RectTransform.Axis)LuaDLL.lua_tointeger(L, 2);
            System.Single a2 = 0f;
            a2 = (float)LuaDLL.lua_tonumber(L, 3);
            o.SetSizeWithCurrentAnchors(a1, a2);
            return 0;
        }
        /// <summary>
        /// Reports whether argument 1 refers to a live RectTransform, using the raw userdata
        /// pointer as the dictionary key instead of going through Funcs.GetObj.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            IntPtr o = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.RectTransform obj = null;
            object oo = null;
            // A pointer that was never registered, or whose entry has been removed, falls through
            // to the else branch and reports true.
            if (objs.TryGetValue(o.ToInt64(), out oo)) {
                // The explicit cast throws InvalidCastException if the stored object is not a
                // RectTransform.
                obj = (UnityEngine.RectTransform)oo;
                // The comparison uses UnityEngine.Object's overloaded equality, so a destroyed
                // component still in the dictionary also reports true.
                LuaDLL.lua_pushboolean(L, obj == null);
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
        /// <summary>
        /// Each phase value runs one step: building the function table, linking metatables, or
        /// recording the type for name lookup. Any other value is ignored.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            switch(initializeType) {
                case LuaInitializeType.LUA_REGISTER: Register(L); break; 
                case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break; 
                case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.RectTransform)); break;
                default: break;
            }
        }
        /// <summary>
        /// Builds a fresh table, stores each wrapper in it under its Lua name, registers the table
        /// for this type, then pops it so the stack ends as it began.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaDLL.lua_newtable(L);
            // lua_setfield with index -2 stores the just-pushed function into the table beneath it
            // and pops the function, so the table stays on top for the next pair.
            LuaDLL.lua_pushcfunction(L, get_rect); LuaDLL.lua_setfield(L, -2, "get_rect");
            LuaDLL.lua_pushcfunction(L, get_anchorMin); LuaDLL.lua_setfield(L, -2, "get_anchorMin");
            LuaDLL.lua_pushcfunction(L, set_anchorMin); LuaDLL.lua_setfield(L, -2, "set_anchorMin");
            LuaDLL.lua_pushcfunction(L, get_anchorMax); LuaDLL.lua_setfield(L, -2, "get_anchorMax");
            LuaDLL.lua_pushcfunction(L, set_anchorMax); LuaDLL.lua_setfield(L, -2, "set_anchorMax");
            LuaDLL.lua_pushcfunction(L, get_anchoredPosition3D); LuaDLL.lua_setfield(L, -2, "get_anchoredPosition3D");
            LuaDLL.lua_pushcfunction(L, set_anchoredPosition3D); LuaDLL.lua_setfield(L, -2, "set_anchoredPosition3D");
            LuaDLL.lua_pushcfunction(L, get_anchoredPosition); LuaDLL.lua_setfield(L, -2, "get_anchoredPosition");
            LuaDLL.lua_pushcfunction(L, set_anchoredPosition); LuaDLL.lua_setfield(L, -2, "set_anchoredPosition");
            LuaDLL.lua_pushcfunction(L, get_sizeDelta); LuaDLL.lua_setfield(L, -2, "get_sizeDelta");
            LuaDLL.lua_pushcfunction(L, set_sizeDelta); LuaDLL.lua_setfield(L, -2, "set_sizeDelta");
            LuaDLL.lua_pushcfunction(L, get_pivot); LuaDLL.lua_setfield(L, -2, "get_pivot");
            LuaDLL.lua_pushcfunction(L, set_pivot); LuaDLL.lua_setfield(L, -2, "set_pivot");
            LuaDLL.lua_pushcfunction(L, get_offsetMin); LuaDLL.lua_setfield(L, -2, "get_offsetMin");
            LuaDLL.lua_pushcfunction(L, set_offsetMin); LuaDLL.lua_setfield(L, -2, "set_offsetMin");
            LuaDLL.lua_pushcfunction(L, get_offsetMax); LuaDLL.lua_setfield(L, -2, "get_offsetMax");
            LuaDLL.lua_pushcfunction(L, set_offsetMax); LuaDLL.lua_setfield(L, -2, "set_offsetMax");
            LuaDLL.lua_pushcfunction(L, GetLocalCorners); LuaDLL.lua_setfield(L, -2, "GetLocalCorners");
            LuaDLL.lua_pushcfunction(L, GetWorldCorners); LuaDLL.lua_setfield(L, -2, "GetWorldCorners");
            LuaDLL.lua_pushcfunction(L, SetInsetAndSizeFromParentEdge); LuaDLL.lua_setfield(L, -2, "SetInsetAndSizeFromParentEdge");
            LuaDLL.lua_pushcfunction(L, SetSizeWithCurrentAnchors); LuaDLL.lua_setfield(L, -2, "SetSizeWithCurrentAnchors");
            LuaDLL.lua_pushcfunction(L, get_isnil); LuaDLL.lua_setfield(L, -2, "get_isnil");
            // The name unbind is bound to LuaStatic.dummyFunction, so Lua code that calls it
            // reaches that shared helper instead of a RectTransform-specific one.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction); LuaDLL.lua_setfield(L, -2, "unbind");
            LuaDLL.lua_pushcfunction(L, GetLocalCornersForLua); LuaDLL.lua_setfield(L, -2, "GetLocalCornersForLua");
            LuaDLL.lua_pushcfunction(L, GetWorldCornersForLua); LuaDLL.lua_setfield(L, -2, "GetWorldCornersForLua");
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.RectTransform));
            // Pops the table created by lua_newtable at the start of Register.
            LuaDLL.lua_pop(L, 1);
        }
        /// <summary>
        /// Returns the four local corners as four separate Lua return values, in Unity's order:
        /// bottom-left, top-left, top-right, bottom-right.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetLocalCornersForLua(IntPtr L) {
            UnityEngine.RectTransform o = LuaStatic.CheckObj<UnityEngine.RectTransform>(L, 1);
            // Unity overwrites all four slots of the shared buffer; each slot is then passed by
            // value to the writer, so later reuse of the buffer does not alter what was pushed.
            o.GetLocalCorners(s_cornersBuffer);
            LuaStatic.WriteVector3ToLua(L, s_cornersBuffer[0]);
            LuaStatic.WriteVector3ToLua(L, s_cornersBuffer[1]);
            LuaStatic.WriteVector3ToLua(L, s_cornersBuffer[2]);
            LuaStatic.WriteVector3ToLua(L, s_cornersBuffer[3]);
            // The 4 matches the four write calls above; changing one without the other would hand
            // Lua the wrong number of results.
            return 4;
        }
        /// <summary>
        /// Same as GetLocalCornersForLua but in world space, and it shares the same buffer.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetWorldCornersForLua(IntPtr L) {
            UnityEngine.RectTransform o = LuaStatic.CheckObj<UnityEngine.RectTransform>(L, 1);
            o.GetWorldCorners(s_cornersBuffer);
            LuaStatic.WriteVector3ToLua(L, s_cornersBuffer[0]);
            LuaStatic.WriteVector3ToLua(L, s_cornersBuffer[1]);
            LuaStatic.WriteVector3ToLua(L, s_cornersBuffer[2]);
            LuaStatic.WriteVector3ToLua(L, s_cornersBuffer[3]);
            return 4;
        }
        /// <summary>
        /// The comments below assume GetClassTable leaves the class table on top of the stack;
        /// later index arithmetic depends on that. The class table (C) is given its class metatable
        /// when one exists, and a new metatable (M) is created and published.
        /// </summary>
        public static void SetMtLink(IntPtr L) {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.RectTransform));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.RectTransform))) { LuaDLL.lua_setmetatable(L, -2); }
            // M carries the type name and LuaStatic.GameObjectGC as its __gc handler.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "RectTransform");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            // Stack is now C, M, T, where T is a new empty table.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // The three pushes of -4 copy C, M and T in turn, because each push shifts the earlier
            // values one slot deeper.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // createcstable is called with (C, M, T) and no results, which leaves the stack as C,
            // M, T again.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops T and installs it as the metatable of M, leaving C, M.
            LuaDLL.lua_setmetatable(L, -2);
            // Stores M as package.loaded["UnityEngine.RectTransform"], so require by that name
            // returns M; package and loaded remain on the stack above C, M.
            LuaDLL.lua_getglobal(L, "package"); LuaDLL.lua_getfield(L, -1, "loaded"); LuaDLL.lua_pushvalue(L, -3); LuaDLL.lua_setfield(L, -2, "UnityEngine.RectTransform");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("RectTransform")) {
                // Exposing M as the global RectTransform happens only when the short name is
                // accepted by the type mapper.
                LuaDLL.lua_pushvalue(L, -3); LuaDLL.lua_setglobal(L, "RectTransform");
            }
            // Pushes another copy of M as input for RegisterUserdataMetatable.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.RectTransform));
            // Pops 5 values: C, M, package, package.loaded and the copy of M. The count is right
            // only if RegisterUserdataMetatable leaves the stack depth unchanged.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
