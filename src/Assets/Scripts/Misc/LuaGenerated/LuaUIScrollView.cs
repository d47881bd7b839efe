/*
 * Exposes the fields, properties and methods of UIScrollView to Lua as plain C functions, each
 * built on the same pattern. An instance wrapper takes the UIScrollView from Lua stack slot 1
 * through Funcs.GetObj. If that object is missing it reports a traceback and raises a Lua error.
 * Otherwise it converts further arguments from slots 2 and up, calls the member and pushes any
 * result, returning how many values it left for Lua. Initialize is driven in separate phases:
 * Register fills the function table, SetMtLink wires metatables and publishes the module table,
 * and the type-name phase records the class with LuaStringToTypeMapper. The static
 * UIScrollView.list and the shared objs map are the only state reached outside a single call.
 */
namespace LuaGenerated {
    /// <summary>
    /// Holds nothing but static callbacks, so creating an instance has no effect. Every callback
    /// follows the Lua C-function convention. It receives the state pointer, reads arguments at
    /// positive stack indices and returns how many values it pushed as results. Getters return 1
    /// and setters and void methods return 0.
    /// </summary>
    public class LuaUIScrollView {
        public LuaUIScrollView() {
        }
        /// <summary>
        /// MonoPInvokeCallback lets ahead-of-time compiled builds call this static method from
        /// native Lua code, and every wrapper carries it. The getter pushes one object: the panel
        /// reference, or whatever AddGameObject2Lua produces for null.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_panel(System.IntPtr L) {
            // The "as" cast yields null in two cases: slot 1 holds no mapped object, or it holds
            // an object of another type. Either case falls into the error branch below, so a wrong
            // receiver is reported the same way as a missing one.
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                // The "nullobj call" text with the Lua call stack is produced first, and lua_error
                // then raises it in the running Lua state; every instance wrapper in this class
                // repeats this pair.
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Both branches call the same routine, and the null branch passes a literal null, so
            // how Lua sees a missing panel is decided entirely inside AddGameObject2Lua.
            if (obj.panel == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.panel);
            }
            return 1;
        }

        /// <summary>
        /// Pushes the dragging flag as a Lua boolean; Register gives it no setter, so Lua can only
        /// read it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isDragging(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.isDragging);
            return 1;
        }

        /// <summary>
        /// Unlike the reference getters there is no null branch here: the bounds value goes
        /// straight to AddGameObject2Lua, the same routine GetClipBounds uses for its Bounds
        /// result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_bounds(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.bounds);
            return 1;
        }

        /// <summary>
        /// Read-only from Lua, as Register adds no set_canMoveHorizontally entry; the value is
        /// pushed as a boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_canMoveHorizontally(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.canMoveHorizontally);
            return 1;
        }

        /// <summary>
        /// Same read-only boolean getter for the vertical direction; no setter is registered.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_canMoveVertically(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.canMoveVertically);
            return 1;
        }

        /// <summary>
        /// Pushes the shouldMoveHorizontally value as a boolean; Lua has no way to assign it
        /// through this class.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_shouldMoveHorizontally(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.shouldMoveHorizontally);
            return 1;
        }

        /// <summary>
        /// Vertical counterpart of the getter above, also without a registered setter.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_shouldMoveVertically(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.shouldMoveVertically);
            return 1;
        }

        /// <summary>
        /// The momentum vector is written with WriteVector3ToLua, so its Lua form (table or
        /// userdata) is whatever that helper produces. The setter below reads it back with the
        /// matching ReadVector3FromLua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_currentMomentum(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.WriteVector3ToLua(L, obj.currentMomentum);
            return 1;
        }

        /// <summary>
        /// Takes the new momentum from slot 2 and assigns it, pushing nothing, so the wrapper
        /// returns 0 results.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_currentMomentum(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 result;
            // The default value is only a starting point; it is overwritten on the next line by
            // the converted Lua value.
            result = default(UnityEngine.Vector3);
            result = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            obj.currentMomentum = result;
            return 0;
        }

        /// <summary>
        /// Reads the static UIScrollView.list, so no receiver in slot 1 is read or checked and the
        /// call works without an instance. It returns a new Lua array whose keys start at 1. For a
        /// list of two scroll views a and b the result is {[1]=a, [2]=b}.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_list(System.IntPtr L) {
            int _index;
            _index = 0;
            // The new table sits on top of the stack, and the loop keeps it there by balancing
            // every push with the settable below.
            LuaInterface.LuaDLL.lua_newtable(L);
            var list = UIScrollView.list;
            // The loop bound is the list's size field, so only the filled slots are copied and an
            // empty list yields an empty table.
            for (int i = 0; i < list.size; i++) {
                // A null entry is still handed to AddGameObject2Lua and still consumes an index,
                // so positions in the Lua table match positions in the list.
                if (list[i] == null) {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
                } else {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, list[i]);
                }
                // Trace for the first entry. The stack is [table, value]. Pushing 1 gives [table,
                // value, 1], and lua_insert moves the key under the value to give [table, 1,
                // value]. lua_settable at -3 then stores table[1] = value and pops both, leaving
                // [table] for the next pass.
                _index++;
                LuaInterface.LuaDLL.lua_pushnumber(L, _index);
                LuaInterface.LuaDLL.lua_insert(L, -2);
                LuaInterface.LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }

        /// <summary>
        /// Replaces the static UIScrollView.list with the contents of the Lua array in slot 1.
        /// Because the list is static, slot 1 is the array itself and not a receiver, and there is
        /// no null check on it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_list(System.IntPtr L) {
            // The fresh list is assigned before any element is read, so the old contents are
            // dropped even if the array turns out empty. While the loop runs, the static field
            // holds only the entries read so far.
            UIScrollView.list = new BetterList<UIScrollView>();
            int _loopMax;
            // lua_objlen gives the array length by Lua's border rule. For an array with nil holes
            // that length may stop at any border, so entries after a hole may not be copied.
            _loopMax = LuaInterface.LuaDLL.lua_objlen(L, 1);
            for (int i = 0; i < _loopMax; i++) {
                UIScrollView _ListValue;
                _ListValue = null;
                // Lua arrays start at 1, so C# index i reads key i + 1. lua_gettable pops that key
                // and pushes the element found under it in the table at slot 1.
                LuaInterface.LuaDLL.lua_pushinteger(L, i + 1);
                LuaInterface.LuaDLL.lua_gettable(L, 1);
                // A nil element becomes a null list entry rather than being skipped, so the list
                // keeps the Lua positions up to the length read above.
                if (!LuaInterface.LuaDLL.lua_isnil(L, -1)) {
                    // The hard cast throws InvalidCastException if the stored object is not a
                    // UIScrollView, unlike the "as" cast used for receivers elsewhere.
                    _ListValue = (UIScrollView)LuaInterface.Funcs.GetObj(L, -1);
                } else {
                    _ListValue = null;
                }
                // Popping the element restores the stack, so slot 1 still names the source array
                // and -1 refers to the new element on the next pass.
                LuaInterface.LuaDLL.lua_pop(L, 1);
                UIScrollView.list.Add(_ListValue);
            }
            return 0;
        }

        /// <summary>
        /// The enum is pushed as its underlying integer, so Lua compares it with numbers, not
        /// names.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_movement(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.movement);
            return 1;
        }

        /// <summary>
        /// Converts slot 2 with lua_tointeger and casts it straight to the enum with no range
        /// check. Lua must pass a number that matches a Movement member. A non-number gives 0 from
        /// lua_tointeger and so the member whose value is 0.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_movement(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.movement = (UIScrollView.Movement)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// Same integer encoding as movement: the DragEffect value leaves as its underlying number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_dragEffect(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.dragEffect);
            return 1;
        }

        /// <summary>
        /// The integer from slot 2 is cast to DragEffect as is; the C# cast accepts any integer, so
        /// the stored value can be one that names no member.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_dragEffect(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.dragEffect = (UIScrollView.DragEffect)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// Pushes the flag as a Lua boolean for the getter side of the restrictWithinPanel pair.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_restrictWithinPanel(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.restrictWithinPanel);
            return 1;
        }

        /// <summary>
        /// lua_toboolean follows Lua truthiness: only nil and false give false. Passing 0 or an
        /// empty string therefore sets the flag to true, and leaving slot 2 out sets it to false.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_restrictWithinPanel(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.restrictWithinPanel = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /// <summary>
        /// Boolean getter for constrainOnDrag, one result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_constrainOnDrag(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.constrainOnDrag);
            return 1;
        }

        /// <summary>
        /// Same truthiness rule as the other boolean setters: any value except nil or false turns
        /// constrainOnDrag on.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_constrainOnDrag(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.constrainOnDrag = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /// <summary>
        /// Boolean getter for disableDragIfFits.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_disableDragIfFits(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.disableDragIfFits);
            return 1;
        }

        /// <summary>
        /// Assigns disableDragIfFits from the truthiness of slot 2; a missing argument reads as
        /// false.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_disableDragIfFits(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.disableDragIfFits = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /// <summary>
        /// Boolean getter for smoothDragStart.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_smoothDragStart(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.smoothDragStart);
            return 1;
        }

        /// <summary>
        /// Assigns smoothDragStart from slot 2 by Lua truthiness.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_smoothDragStart(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.smoothDragStart = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /// <summary>
        /// Boolean getter for iOSDragEmulation.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_iOSDragEmulation(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.iOSDragEmulation);
            return 1;
        }

        /// <summary>
        /// Assigns iOSDragEmulation from slot 2 by Lua truthiness; a Lua number 0 counts as true.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_iOSDragEmulation(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.iOSDragEmulation = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /// <summary>
        /// The float is widened to a Lua number on push, so a value read back after a set may show
        /// extra digits from float rounding.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_scrollWheelFactor(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushnumber(L, obj.scrollWheelFactor);
            return 1;
        }

        /// <summary>
        /// lua_tonumber returns 0 when slot 2 is not convertible, so a bad argument stores 0. The
        /// double is narrowed to float, so 0.1 is stored as the nearest float, not exactly 0.1.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_scrollWheelFactor(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.scrollWheelFactor = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        /// <summary>
        /// Number getter for momentumAmount, widened from float on push.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_momentumAmount(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushnumber(L, obj.momentumAmount);
            return 1;
        }

        /// <summary>
        /// Stores slot 2 as a float; non-numeric input becomes 0 as in the other numeric setters.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_momentumAmount(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.momentumAmount = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        /// <summary>
        /// Number getter for dampenStrength.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_dampenStrength(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushnumber(L, obj.dampenStrength);
            return 1;
        }

        /// <summary>
        /// Stores slot 2 as a float; an absent argument gives 0.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_dampenStrength(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.dampenStrength = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        /// <summary>
        /// Returns the horizontal UIProgressBar, with the null case passed on to AddGameObject2Lua
        /// as in get_panel.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_horizontalScrollBar(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.horizontalScrollBar == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.horizontalScrollBar);
            }
            return 1;
        }

        /// <summary>
        /// A nil in slot 2 clears the reference. Any other value goes through Funcs.GetObj and a
        /// hard cast, so an object of another type throws InvalidCastException rather than being
        /// stored.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_horizontalScrollBar(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                obj.horizontalScrollBar = null;
            } else {
                obj.horizontalScrollBar = (UIProgressBar)LuaInterface.Funcs.GetObj(L, 2);
            }
            return 0;
        }

        /// <summary>
        /// Vertical counterpart of get_horizontalScrollBar.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_verticalScrollBar(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.verticalScrollBar == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.verticalScrollBar);
            }
            return 1;
        }

        /// <summary>
        /// Nil clears the vertical bar; otherwise the object from slot 2 must cast to
        /// UIProgressBar.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_verticalScrollBar(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                obj.verticalScrollBar = null;
            } else {
                obj.verticalScrollBar = (UIProgressBar)LuaInterface.Funcs.GetObj(L, 2);
            }
            return 0;
        }

        /// <summary>
        /// The ShowCondition value leaves as its underlying integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_showScrollBars(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.showScrollBars);
            return 1;
        }

        /// <summary>
        /// Casts the integer from slot 2 to ShowCondition without checking that a member has that
        /// value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_showScrollBars(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.showScrollBars = (UIScrollView.ShowCondition)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// The Vector2 is written with WriteVector2ToLua, the counterpart of the reader the setter
        /// uses.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_customMovement(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.WriteVector2ToLua(L, obj.customMovement);
            return 1;
        }

        /// <summary>
        /// Reads slot 2 with ReadVector2FromLua and assigns it; the default set just before is
        /// replaced at once.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_customMovement(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector2 result;
            result = default(UnityEngine.Vector2);
            result = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
            obj.customMovement = result;
            return 0;
        }

        /// <summary>
        /// Pushes the UIWidget.Pivot value as an integer.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_contentPivot(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)obj.contentPivot);
            return 1;
        }

        /// <summary>
        /// Casts the integer from slot 2 to UIWidget.Pivot as is.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_contentPivot(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.contentPivot = (UIWidget.Pivot)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        /// <summary>
        /// Returns the GameObject stored as verticalTipTop, with null handled by AddGameObject2Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_verticalTipTop(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.verticalTipTop == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.verticalTipTop);
            }
            return 1;
        }

        /// <summary>
        /// Nil clears the reference; other values must cast to UnityEngine.GameObject.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_verticalTipTop(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                obj.verticalTipTop = null;
            } else {
                obj.verticalTipTop = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            return 0;
        }

        /// <summary>
        /// Getter for the verticalTipBottom GameObject.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_verticalTipBottom(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.verticalTipBottom == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.verticalTipBottom);
            }
            return 1;
        }

        /// <summary>
        /// Nil clears verticalTipBottom; otherwise the slot 2 object is cast to GameObject.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_verticalTipBottom(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                obj.verticalTipBottom = null;
            } else {
                obj.verticalTipBottom = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            return 0;
        }

        /// <summary>
        /// Getter for the horizontalTipLeft GameObject.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_horizontalTipLeft(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.horizontalTipLeft == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.horizontalTipLeft);
            }
            return 1;
        }

        /// <summary>
        /// Nil clears horizontalTipLeft; otherwise the slot 2 object is cast to GameObject.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_horizontalTipLeft(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                obj.horizontalTipLeft = null;
            } else {
                obj.horizontalTipLeft = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            return 0;
        }

        /// <summary>
        /// Getter for the horizontalTipRight GameObject.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_horizontalTipRight(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.horizontalTipRight == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.horizontalTipRight);
            }
            return 1;
        }

        /// <summary>
        /// Nil clears horizontalTipRight; otherwise the slot 2 object is cast to GameObject.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_horizontalTipRight(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                obj.horizontalTipRight = null;
            } else {
                obj.horizontalTipRight = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            return 0;
        }

        /// <summary>
        /// Returns the attached UICenterOnChild, passing null on to AddGameObject2Lua when none is
        /// set.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_centerOnChild(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (obj.centerOnChild == null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.centerOnChild);
            }
            return 1;
        }

        /// <summary>
        /// Nil detaches the component; otherwise the object must cast to UICenterOnChild.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_centerOnChild(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if (LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                obj.centerOnChild = null;
            } else {
                obj.centerOnChild = (UICenterOnChild)LuaInterface.Funcs.GetObj(L, 2);
            }
            return 0;
        }

        /// <summary>
        /// Wraps the one-argument RestrictWithinBounds and pushes its boolean result. With slot 2
        /// absent, instant reads as false.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int RestrictWithinBounds(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            bool instant;
            instant = false;
            instant = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            bool _result;
            _result = obj.RestrictWithinBounds(instant);
            LuaInterface.LuaDLL.lua_pushboolean(L, _result);
            return 1;
        }

        /// <summary>
        /// Wraps the three-argument overload. Lua table keys must be unique, so Register lists it
        /// under the separate name RestrictWithinBounds_2. Slots 2, 3 and 4 hold instant,
        /// horizontal and vertical, each read by truthiness.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int RestrictWithinBounds_2(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            bool instant;
            instant = false;
            instant = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            bool horizontal;
            horizontal = false;
            horizontal = LuaInterface.LuaDLL.lua_toboolean(L, 3);
            bool vertical;
            vertical = false;
            vertical = LuaInterface.LuaDLL.lua_toboolean(L, 4);
            bool _result;
            _result = obj.RestrictWithinBounds(instant, horizontal, vertical);
            LuaInterface.LuaDLL.lua_pushboolean(L, _result);
            return 1;
        }

        /// <summary>
        /// Calls DisableSpring on the receiver; it takes no arguments and returns none.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int DisableSpring(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.DisableSpring();
            return 0;
        }

        /// <summary>
        /// Calls the parameterless UpdateScrollbars; the overload with a flag is exposed as
        /// UpdateScrollbars_2.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int UpdateScrollbars(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.UpdateScrollbars();
            return 0;
        }

        /// <summary>
        /// The overload taking recalculateBounds, read from slot 2 by truthiness; registered as
        /// UpdateScrollbars_2 to keep it apart from the parameterless form.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int UpdateScrollbars_2(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            bool recalculateBounds;
            recalculateBounds = false;
            recalculateBounds = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            obj.UpdateScrollbars(recalculateBounds);
            return 0;
        }

        /// <summary>
        /// Reads x and y from slots 2 and 3 and updateScrollbars from slot 4 before the call. A
        /// missing number becomes 0 and a missing flag false.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetDragAmount(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            float x;
            x = (float)0;
            x = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            float y;
            y = (float)0;
            y = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
            bool updateScrollbars;
            updateScrollbars = false;
            updateScrollbars = LuaInterface.LuaDLL.lua_toboolean(L, 4);
            obj.SetDragAmount(x, y, updateScrollbars);
            return 0;
        }

        /// <summary>
        /// Same x and y reading as SetDragAmount, but returns the Vector3 computed by
        /// CalcPosByDragAmount instead of moving anything.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int CalcPosByDragAmount(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            float x;
            x = (float)0;
            x = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            float y;
            y = (float)0;
            y = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
            UnityEngine.Vector3 _result;
            _result = obj.CalcPosByDragAmount(x, y);
            LuaInterface.LuaStatic.WriteVector3ToLua(L, _result);
            return 1;
        }

        /// <summary>
        /// Argument layout matches SetDragAmount: x, y, then the updateScrollbars flag in slot 4.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetDragDistance(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            float x;
            x = (float)0;
            x = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            float y;
            y = (float)0;
            y = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
            bool updateScrollbars;
            updateScrollbars = false;
            updateScrollbars = LuaInterface.LuaDLL.lua_toboolean(L, 4);
            obj.SetDragDistance(x, y, updateScrollbars);
            return 0;
        }

        /// <summary>
        /// Returns the Vector3 from CalcPosByDragDistance for the x and y in slots 2 and 3.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int CalcPosByDragDistance(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            float x;
            x = (float)0;
            x = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            float y;
            y = (float)0;
            y = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
            UnityEngine.Vector3 _result;
            _result = obj.CalcPosByDragDistance(x, y);
            LuaInterface.LuaStatic.WriteVector3ToLua(L, _result);
            return 1;
        }

        /// <summary>
        /// A nil in slot 2 passes a null child to DragToMakeVisible; any other value must cast to
        /// UnityEngine.Transform. Padding comes from slot 3 and is 0 when absent.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int DragToMakeVisible(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Transform child;
            child = null;
            if (LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                child = null;
            } else {
                child = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
            }
            float padding;
            padding = (float)0;
            padding = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
            obj.DragToMakeVisible(child, padding);
            return 0;
        }

        /// <summary>
        /// The Bounds struct from GetClipBounds is pushed through AddGameObject2Lua, the same path
        /// get_bounds uses.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int GetClipBounds(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Bounds _result;
            _result = obj.GetClipBounds();
            LuaInterface.LuaStatic.AddGameObject2Lua(L, _result);
            return 1;
        }

        /// <summary>
        /// Calls InvalidateBounds on the receiver with no arguments.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int InvalidateBounds(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.InvalidateBounds();
            return 0;
        }

        /// <summary>
        /// Calls ResetPosition on the receiver with no arguments.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ResetPosition(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.ResetPosition();
            return 0;
        }

        /// <summary>
        /// Calls UpdatePosition on the receiver with no arguments.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int UpdatePosition(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.UpdatePosition();
            return 0;
        }

        /// <summary>
        /// Calls OnScrollBar on the receiver with no arguments.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int OnScrollBar(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.OnScrollBar();
            return 0;
        }

        /// <summary>
        /// Reads the offset vector from slot 2 into a temporary and copies it into relative before
        /// calling MoveRelative.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int MoveRelative(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 relative;
            relative = default(UnityEngine.Vector3);
            UnityEngine.Vector3 _elf;
            _elf = default(UnityEngine.Vector3);
            _elf = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            relative = _elf;
            obj.MoveRelative(relative);
            return 0;
        }

        /// <summary>
        /// Reads the target vector from slot 2 and passes it to MoveAbsolute.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int MoveAbsolute(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 absolute;
            absolute = default(UnityEngine.Vector3);
            UnityEngine.Vector3 _elf;
            _elf = default(UnityEngine.Vector3);
            _elf = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            absolute = _elf;
            obj.MoveAbsolute(absolute);
            return 0;
        }

        /// <summary>
        /// The pressed state comes from slot 2 by truthiness, so nil or a missing argument means
        /// not pressed.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Press(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            bool pressed;
            pressed = false;
            pressed = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            obj.Press(pressed);
            return 0;
        }

        /// <summary>
        /// Calls Drag on the receiver; nothing else is read from the stack.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Drag(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.Drag();
            return 0;
        }

        /// <summary>
        /// The scroll amount comes from slot 2; a non-number becomes 0.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Scroll(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            float y;
            y = (float)0;
            y = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            obj.Scroll(y);
            return 0;
        }

        /// <summary>
        /// The first vector, read from slot 2, becomes min, and the second, read from slot 3,
        /// becomes max. Lua must pass them in that order.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetOuterBounds(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector3 min;
            min = default(UnityEngine.Vector3);
            UnityEngine.Vector3 _elf;
            _elf = default(UnityEngine.Vector3);
            _elf = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2);
            min = _elf;
            UnityEngine.Vector3 max;
            max = default(UnityEngine.Vector3);
            UnityEngine.Vector3 _elf_2;
            _elf_2 = default(UnityEngine.Vector3);
            _elf_2 = LuaInterface.LuaStatic.ReadVector3FromLua(L, 3);
            max = _elf_2;
            obj.SetOuterBounds(min, max);
            return 0;
        }

        /// <summary>
        /// Calls ResetOuterBounds on the receiver with no arguments.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int ResetOuterBounds(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.ResetOuterBounds();
            return 0;
        }

        /// <summary>
        /// Reads a Vector2 pan delta from slot 2 and forwards it to OnPan.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int OnPan(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            UnityEngine.Vector2 delta;
            delta = default(UnityEngine.Vector2);
            UnityEngine.Vector2 _elf;
            _elf = default(UnityEngine.Vector2);
            _elf = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
            delta = _elf;
            obj.OnPan(delta);
            return 0;
        }

        /// <summary>
        /// Calls stopScroll on the receiver with no arguments.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int stopScroll(System.IntPtr L) {
            UIScrollView obj = LuaInterface.Funcs.GetObj(L, 1) as UIScrollView;
            if (obj == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            obj.stopScroll();
            return 0;
        }
        /// <summary>
        /// Tells Lua whether the userdata in slot 1 no longer maps to a live object. It pushes true
        /// when the shared objs map has no entry for the userdata's address, or when the stored
        /// object compares equal to null.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L) {
            System.IntPtr source;
            // lua_touserdata returns a null pointer when slot 1 is not userdata, so the lookup
            // then uses key 0.
            source = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIScrollView target;
            target = null;
            object result;
            // The map is keyed by the userdata address as a long, the same dictionary exposed as
            // LuaStatic.objs.
            if (objs.TryGetValue(source.ToInt64(), out result)) {
                // The hard cast throws if the entry holds an object of another type; the
                // comparison that follows uses UIScrollView's own equality.
                target = (UIScrollView)result;
                LuaInterface.LuaDLL.lua_pushboolean(L, target == null);
            } else {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
        /// <summary>
        /// The caller picks one setup phase per call. Register must run before SetMtLink, because
        /// SetMtLink fetches the class table that Register records. Values outside the three
        /// handled cases do nothing.
        /// </summary>
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    // Records typeof(UIScrollView) with the type-name mapper. SetMtLink later asks
                    // that mapper whether "UIScrollView" may be published as a global.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIScrollView));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Builds the table of wrapper functions that Lua sees for UIScrollView, keyed by the names
        /// given here. A Lua-side call must use these names, such as RestrictWithinBounds_2, and
        /// not the C# method names.
        /// </summary>
        public static void Register(System.IntPtr L) {
            // The new table stays at -1 throughout; each function is pushed above it and consumed
            // by the matching setfield.
            LuaInterface.LuaDLL.lua_newtable(L);
            // lua_setfield at -2 stores the function just pushed under the given key and pops it,
            // so the table returns to the top for the next pair.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_panel));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_panel");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isDragging));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isDragging");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_bounds));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_bounds");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_canMoveHorizontally));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_canMoveHorizontally");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_canMoveVertically));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_canMoveVertically");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shouldMoveHorizontally));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shouldMoveHorizontally");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_shouldMoveVertically));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_shouldMoveVertically");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_currentMomentum));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_currentMomentum");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_currentMomentum));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_currentMomentum");
            // get_list and set_list act on the static list and are still stored in the same table
            // as the instance wrappers.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_list));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_list");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_list));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_list");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_movement));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_movement");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_movement));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_movement");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_dragEffect));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_dragEffect");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_dragEffect));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_dragEffect");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_restrictWithinPanel));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_restrictWithinPanel");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_restrictWithinPanel));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_restrictWithinPanel");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_constrainOnDrag));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_constrainOnDrag");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_constrainOnDrag));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_constrainOnDrag");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_disableDragIfFits));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_disableDragIfFits");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_disableDragIfFits));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_disableDragIfFits");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_smoothDragStart));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_smoothDragStart");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_smoothDragStart));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_smoothDragStart");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_iOSDragEmulation));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_iOSDragEmulation");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_iOSDragEmulation));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_iOSDragEmulation");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_scrollWheelFactor));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_scrollWheelFactor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_scrollWheelFactor));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_scrollWheelFactor");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_momentumAmount));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_momentumAmount");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_momentumAmount));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_momentumAmount");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_dampenStrength));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_dampenStrength");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_dampenStrength));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_dampenStrength");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_horizontalScrollBar));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_horizontalScrollBar");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_horizontalScrollBar));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_horizontalScrollBar");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_verticalScrollBar));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_verticalScrollBar");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_verticalScrollBar));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_verticalScrollBar");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_showScrollBars));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_showScrollBars");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_showScrollBars));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_showScrollBars");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_customMovement));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_customMovement");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_customMovement));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_customMovement");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_contentPivot));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_contentPivot");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_contentPivot));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_contentPivot");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_verticalTipTop));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_verticalTipTop");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_verticalTipTop));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_verticalTipTop");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_verticalTipBottom));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_verticalTipBottom");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_verticalTipBottom));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_verticalTipBottom");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_horizontalTipLeft));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_horizontalTipLeft");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_horizontalTipLeft));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_horizontalTipLeft");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_horizontalTipRight));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_horizontalTipRight");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_horizontalTipRight));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_horizontalTipRight");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_centerOnChild));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_centerOnChild");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_centerOnChild));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_centerOnChild");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(RestrictWithinBounds));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "RestrictWithinBounds");
            // Overloads share one C# name but need distinct Lua keys, hence the _2 suffix here and
            // for UpdateScrollbars.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(RestrictWithinBounds_2));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "RestrictWithinBounds_2");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(DisableSpring));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "DisableSpring");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(UpdateScrollbars));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UpdateScrollbars");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(UpdateScrollbars_2));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UpdateScrollbars_2");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(SetDragAmount));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetDragAmount");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(CalcPosByDragAmount));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "CalcPosByDragAmount");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(SetDragDistance));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetDragDistance");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(CalcPosByDragDistance));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "CalcPosByDragDistance");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(DragToMakeVisible));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "DragToMakeVisible");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(GetClipBounds));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "GetClipBounds");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(InvalidateBounds));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "InvalidateBounds");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(ResetPosition));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ResetPosition");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(UpdatePosition));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UpdatePosition");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(OnScrollBar));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "OnScrollBar");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(MoveRelative));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "MoveRelative");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(MoveAbsolute));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "MoveAbsolute");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(Press));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Press");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(Drag));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Drag");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(Scroll));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Scroll");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(SetOuterBounds));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetOuterBounds");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(ResetOuterBounds));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ResetOuterBounds");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(OnPan));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "OnPan");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(stopScroll));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "stopScroll");
            // Stored under get_isnil so Lua can test whether a userdata still maps to a live
            // object.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isnil));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // "unbind" is bound to LuaStatic.dummyFunction instead of a wrapper from this class.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            // Registers the finished table for the type. The pop after it removes the table pushed
            // at the start, which leaves the stack as on entry, provided RegisterClassTable itself
            // leaves the stack balanced.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIScrollView));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }
        /// <summary>
        /// Wires metatables and publishes the module table, working entirely by stack position.
        /// After the first block the stack is [C], the class table. A new table T1 gets a name
        /// field and a __gc handler. createcstable is then called with C, T1 and a second new table
        /// T2, and T2 becomes T1's metatable. T1 is stored in package.loaded, so
        /// require("UIScrollView") returns it, and is set as a global when the mapper allows. The
        /// final pop of five clears C, T1, package, loaded and the last copy of T1, provided
        /// RegisterUserdataMetatable leaves the stack as it found it.
        /// </summary>
        public static void SetMtLink(System.IntPtr L) {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIScrollView));
            // When a class metatable exists it is pushed above C, and lua_setmetatable at -2 pops
            // it and attaches it to C. The later negative indices assume C is again alone on top.
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIScrollView))) {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIScrollView");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            // __gc is the field Lua consults when a table serves as the metatable of userdata; T1
            // is handed to RegisterUserdataMetatable at the end for that role.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            // Stack here is [C, T1, T2, createcstable]. Each pushvalue at -4 reaches one slot
            // deeper as the stack grows, so the three pushes copy C, T1 and T2 in that order as
            // the arguments.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // lua_pcall with 3 arguments and 0 results pops the function and its arguments,
            // leaving [C, T1, T2] on success.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops T2 and makes it the metatable of T1, leaving [C, T1].
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // Stack is [C, T1, package, loaded], so -3 is T1, and setfield stores it as
            // loaded.UIScrollView.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIScrollView");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIScrollView")) {
                // The same -3 still names T1 because setfield popped the copy; setglobal pops this
                // second copy again.
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIScrollView");
            }
            // Pushes a final copy of T1 for RegisterUserdataMetatable, making five values above
            // the entry level for the pop that follows.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIScrollView));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
        /// <summary>
        /// Holds a reference to the same dictionary instance as LuaStatic.objs, taken when the
        /// class is initialized, so get_isnil sees entries added anywhere through LuaStatic.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
    }
}
