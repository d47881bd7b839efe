/*
 * Exposes UnityEngine.Renderer to Lua as a set of static lua_CFunction callbacks that Lua invokes
 * with the renderer userdata in stack slot 1. Getters push one value and return 1. Setters read
 * the new value from slot 2 and return 0. Register collects every callback into a method table
 * keyed by name and passes it to RegisterClassTable. SetMtLink later fetches that class table
 * again, builds the Lua-facing type table around it and publishes that table under package.loaded
 * and possibly as a global, so Register has to run before SetMtLink. The shared objs dictionary,
 * keyed by userdata address, is read only by get_isnil.
 */
namespace LuaGenerated.LuaUnityEngine {
    public class LuaRenderer {
        /// <summary>
        /// The attribute marks the static method as a native-callable lua_CFunction so it can be
        /// handed to lua_pushcfunction in Register. Every accessor in this class has the same
        /// signature and uses the return value as the count of results left on the Lua stack.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_bounds(System.IntPtr L) {
            // Slot 1 is the receiver (the colon-call self). Using `as` turns any non-Renderer
            // object into null, and casting to UnityEngine.Object in the comparison uses Unity's
            // overloaded equality, so a destroyed renderer is also treated as null.
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                // Records a traceback labelled "nullobj call" and then raises a Lua error. The
                // return after lua_error is only reached if that call comes back, and it keeps the
                // C# signature satisfied.
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // Bounds is a struct, so it is boxed to object before AddGameObject2Lua pushes it as a
            // Lua value.
            LuaInterface.LuaStatic.AddGameObject2Lua(L, (object)obj.bounds);
            // One result, the bounds value, is now on top of the stack for the Lua caller.
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_castShadows(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // Pushes the C# bool as a Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.castShadows);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_castShadows(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // lua_toboolean follows Lua truthiness: only nil and false give false. For example,
            // passing 0 or the string "no" from Lua enables shadow casting. A missing second
            // argument reads as nil and disables it.
            obj.castShadows = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            // A setter returns 0 because it leaves no results for Lua.
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_enabled(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.enabled);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_enabled(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // Uses the same truthiness rule as set_castShadows, so calling the setter with no
            // value disables the renderer.
            obj.enabled = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isPartOfStaticBatch(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // A read-only property. Register adds no matching setter, so Lua can only read it.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.isPartOfStaticBatch);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isVisible(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.isVisible);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_lightmapIndex(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // The int is pushed as a Lua integer.
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.lightmapIndex);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_lightmapIndex(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // lua_tointeger converts slot 2 as the Lua C API does. A numeric string such as "3"
            // gives 3, and a value that cannot be converted gives 0.
            obj.lightmapIndex = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_localToWorldMatrix(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // The Matrix4x4 struct is boxed and pushed the same way as bounds.
            LuaInterface.LuaStatic.AddGameObject2Lua(L, (object)obj.localToWorldMatrix);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_material(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // In Unity, reading Renderer.material gives this renderer its own material instance
            // rather than the shared asset. This method reads the property once for the null check
            // and again for the push.
            if ((UnityEngine.Object)obj.material == (UnityEngine.Object)null) {
                // A null material is pushed through AddGameObject2Lua rather than through the
                // direct stack API, so Lua sees whatever that helper produces for null.
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.material);
            }

            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_material(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // A Lua nil clears the material. Any other value is resolved by GetObj, and the
            // explicit cast throws if it is not a Material.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                obj.material = (UnityEngine.Material)LuaInterface.Funcs.GetObj(L, 2);
            }
            else {
                obj.material = (UnityEngine.Material)null;
            }

            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_materials(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // index provides 1-based Lua keys, so the C# array position cnt maps to table key cnt
            // + 1.
            int index = 0;
            // The result table is pushed first and stays just below each element pushed in the
            // loop.
            LuaInterface.LuaDLL.lua_newtable(L);
            UnityEngine.Material[] materials = obj.materials;
            for (int cnt = 0; cnt < materials.Length; cnt++) {
                if ((UnityEngine.Object)materials[cnt] == (UnityEngine.Object)null) {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
                }
                else {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, materials[cnt]);
                }

                index++;
                // Stack before this step is [table, material]. Pushing the key gives [table,
                // material, key]. lua_insert(-2) reorders it to [table, key, material], and
                // lua_settable(-3) stores table[key] = material and pops both. For two materials
                // the result is {[1]=m0, [2]=m1}, and the table is back on top.
                LuaInterface.LuaDLL.lua_pushnumber(L, index);
                LuaInterface.LuaDLL.lua_insert(L, -2);
                LuaInterface.LuaDLL.lua_settable(L, -3);
            }

            // The filled table is the single result. An empty materials array returns an empty
            // table.
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_materials(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            System.Collections.Generic.List<UnityEngine.Material> list = new System.Collections.Generic.List<UnityEngine.Material>();
            // lua_objlen gives the length of the table in slot 2, and the loop reads keys 1
            // through that length.
            int length = LuaInterface.LuaDLL.lua_objlen(L, 2);
            for (int cnt = 0; cnt < length; cnt++) {
                UnityEngine.Material material = null;
                // Pushes key cnt + 1. lua_gettable then replaces the key with table[key] from slot
                // 2, leaving the element on top.
                LuaInterface.LuaDLL.lua_pushinteger(L, cnt + 1);
                LuaInterface.LuaDLL.lua_gettable(L, 2);
                // A nil element becomes a null entry in the array. A non-Material object makes the
                // cast throw.
                if (!LuaInterface.LuaDLL.lua_isnil(L, -1)) {
                    material = (UnityEngine.Material)LuaInterface.Funcs.GetObj(L, -1);
                }
                else {
                    material = null;
                }

                // Pops the element read in this iteration so the stack does not grow by one value
                // per entry.
                LuaInterface.LuaDLL.lua_pop(L, 1);
                list.Add(material);
            }

            // The renderer receives the whole array in one assignment after all entries are
            // collected. An empty Lua table assigns an empty array.
            obj.materials = list.ToArray();
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_receiveShadows(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.receiveShadows);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_receiveShadows(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // Uses the same Lua truthiness rule as the other boolean setters.
            obj.receiveShadows = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_sharedMaterial(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // Unlike get_material, this reads sharedMaterial, the asset that other renderers using
            // it also reference, so changes made through it are not limited to this renderer.
            if ((UnityEngine.Object)obj.sharedMaterial == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.sharedMaterial);
            }

            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_sharedMaterial(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // Follows the same nil-clears, otherwise cast-to-Material rule as set_material.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                obj.sharedMaterial = (UnityEngine.Material)LuaInterface.Funcs.GetObj(L, 2);
            }
            else {
                obj.sharedMaterial = (UnityEngine.Material)null;
            }

            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_sharedMaterials(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // Builds a 1-based table exactly as get_materials does, but from sharedMaterials.
            int index = 0;
            LuaInterface.LuaDLL.lua_newtable(L);
            UnityEngine.Material[] materials = obj.sharedMaterials;
            for (int cnt = 0; cnt < materials.Length; cnt++) {
                if ((UnityEngine.Object)materials[cnt] == (UnityEngine.Object)null) {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
                }
                else {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, materials[cnt]);
                }

                index++;
                LuaInterface.LuaDLL.lua_pushnumber(L, index);
                // Uses the same insert/settable sequence as get_materials, so each shared material
                // lands at key cnt + 1.
                LuaInterface.LuaDLL.lua_insert(L, -2);
                LuaInterface.LuaDLL.lua_settable(L, -3);
            }

            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_sharedMaterials(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            System.Collections.Generic.List<UnityEngine.Material> list = new System.Collections.Generic.List<UnityEngine.Material>();
            // Reads the 1-based entries of the table in slot 2, keeping the same nil-to-null and
            // stack-pop rules as set_materials.
            int length = LuaInterface.LuaDLL.lua_objlen(L, 2);
            for (int cnt = 0; cnt < length; cnt++) {
                UnityEngine.Material material = null;
                LuaInterface.LuaDLL.lua_pushinteger(L, cnt + 1);
                LuaInterface.LuaDLL.lua_gettable(L, 2);
                if (!LuaInterface.LuaDLL.lua_isnil(L, -1)) {
                    material = (UnityEngine.Material)LuaInterface.Funcs.GetObj(L, -1);
                }
                else {
                    material = null;
                }

                LuaInterface.LuaDLL.lua_pop(L, 1);
                list.Add(material);
            }

            // All collected entries replace the renderer's shared material list in one assignment.
            obj.sharedMaterials = list.ToArray();
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_sortingLayerID(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.sortingLayerID);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_sortingLayerID(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // lua_tointeger conversion applies here as in set_lightmapIndex, so a value that
            // cannot be converted becomes 0.
            obj.sortingLayerID = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_sortingLayerName(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // The sorting layer name is pushed as a Lua string.
            LuaInterface.LuaDLL.lua_pushstring(L, obj.sortingLayerName);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_sortingLayerName(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // lua_tostring reads slot 2, and a Lua number there is converted to its string form as
            // in the Lua C API.
            obj.sortingLayerName = LuaInterface.LuaDLL.lua_tostring(L, 2);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_sortingOrder(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, obj.sortingOrder);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_sortingOrder(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // Uses the same integer conversion rule as the other int setters.
            obj.sortingOrder = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_useLightProbes(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // Pushes the C# bool as a Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.useLightProbes);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_useLightProbes(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            obj.useLightProbes = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_worldToLocalMatrix(System.IntPtr L) {
            UnityEngine.Renderer obj = LuaInterface.Funcs.GetObj(L, 1) as UnityEngine.Renderer;
            if ((UnityEngine.Object)obj == (UnityEngine.Object)null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return (1);
            }
            // Boxed and pushed like localToWorldMatrix.
            LuaInterface.LuaStatic.AddGameObject2Lua(L, (object)obj.worldToLocalMatrix);
            return (1);
        }


        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L) {
            // Unlike the other accessors, this never raises an error. It takes the raw userdata
            // address in slot 1 and looks it up in the shared objs dictionary.
            System.IntPtr ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UnityEngine.Renderer renderer = null;
            object value = null;
            // A found entry reports true when Unity's equality says the renderer is null or
            // destroyed. The cast throws if the stored object is not a Renderer.
            if (objs.TryGetValue(ptr.ToInt64(), out value)) {
                renderer = (UnityEngine.Renderer)value;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)renderer == (UnityEngine.Object)null);
            }
            else {
                // An address with no entry in objs is reported as nil (true).
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }

            return (1);
        }


        /// <summary>
        /// The field holds the same dictionary instance as LuaStatic.objs, so entries added or
        /// removed by LuaStatic are visible here. Keys are userdata addresses widened to long.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
            // Each initialization phase runs exactly one action. Any other enum value does
            // nothing.
            switch (initializeType) {

            case LuaInitializeType.LUA_REGISTER:
                Register(L);
                break;
            case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);
                break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                // Records UnityEngine.Renderer in the shared string-to-type mapper.
                LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Renderer));
                break;
            }
        }
        public static void Register(System.IntPtr L) {
            // The method table being built sits on top of the stack for the whole method.
            LuaInterface.LuaDLL.lua_newtable(L);
            // Each pair works the same way: lua_pushcfunction pushes the callback, and
            // lua_setfield(-2) stores it in the table under the quoted name and pops it, so the
            // table stays at the top.
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_bounds);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_bounds");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_castShadows);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_castShadows");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_castShadows);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_castShadows");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_enabled);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_enabled");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_enabled);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_enabled");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isPartOfStaticBatch);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isPartOfStaticBatch");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isVisible);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isVisible");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_lightmapIndex);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_lightmapIndex");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_lightmapIndex);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_lightmapIndex");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_localToWorldMatrix);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_localToWorldMatrix");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_material);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_material");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_material);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_material");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_materials);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_materials");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_materials);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_materials");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_receiveShadows);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_receiveShadows");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_receiveShadows);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_receiveShadows");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_sharedMaterial);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_sharedMaterial");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_sharedMaterial);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_sharedMaterial");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_sharedMaterials);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_sharedMaterials");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_sharedMaterials);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_sharedMaterials");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_sortingLayerID);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_sortingLayerID");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_sortingLayerID);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_sortingLayerID");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_sortingLayerName);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_sortingLayerName");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_sortingLayerName);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_sortingLayerName");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_sortingOrder);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_sortingOrder");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_sortingOrder);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_sortingOrder");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_useLightProbes);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_useLightProbes");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_useLightProbes);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_useLightProbes");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_worldToLocalMatrix);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_worldToLocalMatrix");
            // get_isnil is stored alongside the property accessors, so Lua can call it like any
            // other member.
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // The unbind entry points at LuaStatic.dummyFunction rather than at a method of this
            // class.
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            // The method table on top is registered for the Renderer type, and SetMtLink later
            // retrieves it with GetClassTable.
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Renderer));
            // Pops the one value this method pushed, the method table.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }
        public static void SetMtLink(System.IntPtr L) {
            // The stack starts as [C], where C is the class table filled by Register.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UnityEngine.Renderer));
            // When a class metatable exists for Renderer, lua_setmetatable attaches it to C and
            // pops it, so the stack returns to [C].
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Renderer))) {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            // Creates the type table M, giving [C, M]. M gets a name field and a __gc handler.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "Renderer");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // Pushes an empty table T and then the global createcstable function, giving [C, M, T,
            // f].
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue(-4) copies the value four below the top, and the top grows by one
            // each time. The three calls copy C, then M, then T, giving [C, M, T, f, C, M, T].
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // Calls createcstable(C, M, T) with no results, which pops the function and its
            // arguments and leaves [C, M, T].
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Sets T as M's metatable and pops T, leaving [C, M].
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            // Pushes package and then package.loaded, giving [C, M, package, loaded].
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // Copies M from index -3, and setfield stores it as loaded["UnityEngine.Renderer"] and
            // pops it, so require of that name returns M.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UnityEngine.Renderer");
            // M is also exposed as the global Renderer, but only if the mapper accepts the short
            // name. The copy at -3 is again M.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Renderer")) {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "Renderer");
            }

            // Pushes a fourth copy of M for RegisterUserdataMetatable, giving [C, M, package,
            // loaded, M].
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Renderer));
            // Pops exactly those five values, restoring the stack to where it stood before
            // GetClassTable.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
