/*
 * Binds a Unity SkinnedMeshRenderer to Lua through static functions that Lua calls with the
 * renderer in stack slot 1 and any argument in slot 2 or 3. Getters and GetBlendShapeWeight push
 * one value and return 1, while setters, BakeMesh and SetBlendShapeWeight return 0. Initialize
 * runs one phase per call. Register stores every function by name in a class table. SetMtLink
 * later builds a named table with a __gc handler, hands it to the Lua global createcstable, and
 * publishes it in package.loaded. get_isnil reads the objs dictionary shared with LuaStatic.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine {
    public class LuaSkinnedMeshRenderer {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_bones(IntPtr L) {
            // The `as` cast turns both a missing object and an object of another type into null,
            // so both take the "nullobj call" error path below.
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Lua arrays are 1-based, so i is incremented before use and the first bone lands at
            // key 1.
            int i = 0;

            // The result table stays below each key/value pair, which is why it is addressed as -3
            // further down.
            LuaDLL.lua_newtable(L);

            UnityEngine.Transform[] bones = obj.bones;

            for (int i2 = 0; i2 < bones.Length; i2++) {
                // A destroyed Transform compares equal to null through Unity's overloaded ==, so
                // such bones are passed on as a plain null.
                if (null == bones[i2]) {
                    LuaStatic.AddGameObject2Lua(L, null);
                } else {
                    LuaStatic.AddGameObject2Lua(L, bones[i2]);
                }

                i++;
                // Trace: the stack is [table, bone]; pushing i gives [table, bone, i];
                // lua_insert(-2) gives [table, i, bone]; lua_settable(-3) stores table[i] = bone
                // and pops both. For the third bone, this sets table[3].
                LuaDLL.lua_pushnumber(L, i);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_settable(L, -3);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_bones(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            System.Collections.Generic.List<UnityEngine.Transform> list = new System.Collections.Generic.List<UnityEngine.Transform>();

            // The length of the table in slot 2 fixes how many entries are read, so an empty table
            // yields an empty bones array.
            int count = LuaDLL.lua_objlen(L, 2);

            for (int j = 0; j < count; j++) {
                UnityEngine.Transform item = null;

                // lua_gettable replaces the pushed key j+1 with t[j+1], leaving that element on
                // top.
                LuaDLL.lua_pushinteger(L, j + 1);
                LuaDLL.lua_gettable(L, 2);

                // A nil element becomes a null Transform in the list, so positions keep their
                // order.
                if (!LuaDLL.lua_isnil(L, -1)) {
                    item = (UnityEngine.Transform)Funcs.GetObj(L, -1);
                } else {
                    item = null;
                }

                // Popping each element keeps the stack at its starting height, however many
                // entries are read.
                LuaDLL.lua_pop(L, 1);
                list.Add(item);
            }

            // The array is assigned once, after every entry has been read.
            obj.bones = list.ToArray();

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_localBounds(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Bounds is a struct, so a boxed copy is handed over and later Lua changes do not
            // reach the renderer.
            LuaStatic.AddGameObject2Lua(L, obj.localBounds);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_localBounds(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Passing nil resets the bounds to a default Bounds, with zero center and zero size.
            if (!LuaDLL.lua_isnil(L, 2)) {
                obj.localBounds = (UnityEngine.Bounds)Funcs.GetObj(L, 2);
            } else {
                obj.localBounds = new UnityEngine.Bounds();
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_quality(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The enum crosses to Lua as its underlying integer, and set_quality converts it back
            // the same way.
            LuaDLL.lua_pushinteger(L, (int)obj.quality);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_quality(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Any integer is cast to SkinQuality as it is, with no check against the defined
            // members.
            obj.quality = (UnityEngine.SkinQuality)LuaDLL.lua_tointeger(L, 2);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_sharedMesh(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A destroyed mesh also compares equal to null here through Unity's ==, so Lua gets
            // the explicit null form.
            if (null == obj.sharedMesh) {
                LuaStatic.AddGameObject2Lua(L, null);
            } else {
                LuaStatic.AddGameObject2Lua(L, obj.sharedMesh);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_sharedMesh(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Passing nil clears the shared mesh.
            if (!LuaDLL.lua_isnil(L, 2)) {
                obj.sharedMesh = (UnityEngine.Mesh)Funcs.GetObj(L, 2);
            } else {
                obj.sharedMesh = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_updateWhenOffscreen(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushboolean(L, obj.updateWhenOffscreen);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_updateWhenOffscreen(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // lua_toboolean follows Lua truth rules, so only nil and false turn the flag off; 0
            // turns it on.
            obj.updateWhenOffscreen = LuaDLL.lua_toboolean(L, 2);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int BakeMesh(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            UnityEngine.Mesh mesh = null;

            // A nil argument is passed to Unity's BakeMesh as null.
            if (!LuaDLL.lua_isnil(L, 2)) {
                mesh = (UnityEngine.Mesh)Funcs.GetObj(L, 2);
            } else {
                mesh = null;
            }

            obj.BakeMesh(mesh);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetBlendShapeWeight(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            int index = 0;
            // The index goes to Unity unchanged, with no range check on this side.
            index = LuaDLL.lua_tointeger(L, 2);

            float ret = obj.GetBlendShapeWeight(index);

            LuaDLL.lua_pushnumber(L, ret);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetBlendShapeWeight(IntPtr L) {
            UnityEngine.SkinnedMeshRenderer obj = Funcs.GetObj(L, 1) as UnityEngine.SkinnedMeshRenderer;

            if (null == obj) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            int index = 0;
            index = LuaDLL.lua_tointeger(L, 2);
            float value = 0f;
            // lua_tonumber yields a double that is narrowed to float, so a value such as 0.1 is
            // rounded to float precision.
            value = (float)LuaDLL.lua_tonumber(L, 3);

            obj.SetBlendShapeWeight(index, value);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L) {
            // The userdata address is the key the object was stored under in objs.
            IntPtr ud = LuaDLL.lua_touserdata(L, 1);
            object temp = null;
            UnityEngine.SkinnedMeshRenderer obj = null;

            // An address with no entry counts as nil. A present entry is compared through the
            // typed variable, so Unity's == also reports a destroyed renderer as nil.
            if (objs.TryGetValue(ud.ToInt64(), out temp)) {
                obj = (UnityEngine.SkinnedMeshRenderer)temp;
                LuaDLL.lua_pushboolean(L, null == obj);
            } else {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// The same dictionary instance as LuaStatic.objs, so entries added or removed there are
        /// seen here.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        /// <summary>
        /// The caller drives the phases in turn. Any other value of initializeType does nothing.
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.SkinnedMeshRenderer));
                    break;
            }
        }

        public static void Register(IntPtr L) {
            // Each pushcfunction/setfield pair pops the function into the new table under the
            // given name.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_bones));
            LuaDLL.lua_setfield(L, -2, "get_bones");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_bones));
            LuaDLL.lua_setfield(L, -2, "set_bones");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_localBounds));
            LuaDLL.lua_setfield(L, -2, "get_localBounds");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_localBounds));
            LuaDLL.lua_setfield(L, -2, "set_localBounds");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_quality));
            LuaDLL.lua_setfield(L, -2, "get_quality");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_quality));
            LuaDLL.lua_setfield(L, -2, "set_quality");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_sharedMesh));
            LuaDLL.lua_setfield(L, -2, "get_sharedMesh");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_sharedMesh));
            LuaDLL.lua_setfield(L, -2, "set_sharedMesh");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_updateWhenOffscreen));
            LuaDLL.lua_setfield(L, -2, "get_updateWhenOffscreen");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(set_updateWhenOffscreen));
            LuaDLL.lua_setfield(L, -2, "set_updateWhenOffscreen");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(BakeMesh));
            LuaDLL.lua_setfield(L, -2, "BakeMesh");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(GetBlendShapeWeight));
            LuaDLL.lua_setfield(L, -2, "GetBlendShapeWeight");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(SetBlendShapeWeight));
            LuaDLL.lua_setfield(L, -2, "SetBlendShapeWeight");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(get_isnil));
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            // unbind is mapped to LuaStatic.dummyFunction.
            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.dummyFunction));
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.SkinnedMeshRenderer));
            // Pops the table pushed at the start of Register.
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L) {
            // Leaves the class table C on the stack. When GetClassMetatable returns true, the
            // value it left on top is popped and becomes C's metatable.
            LuaStatic.GetClassTable(L, typeof(UnityEngine.SkinnedMeshRenderer));

            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.SkinnedMeshRenderer))) {
                LuaDLL.lua_setmetatable(L, -2);
            }

            // The table M built here carries the type name and the __gc handler that runs when Lua
            // collects a wrapped object.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "SkinnedMeshRenderer");
            LuaDLL.lua_setfield(L, -2, "name");

            LuaDLL.lua_pushcfunction(L, new lua_CFunction(LuaStatic.GameObjectGC));
            LuaDLL.lua_setfield(L, -2, "__gc");

            // Trace: the stack is [C, M, N, createcstable]. Each pushvalue(-4) picks the next of
            // C, M and N as the slots shift, so the call is createcstable(C, M, N). lua_pcall with
            // no results pops the function and arguments, leaving [C, M, N].
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);

            // Pops N and sets it as M's metatable, leaving [C, M].
            LuaDLL.lua_setmetatable(L, -2);

            // With package and loaded pushed, index -3 is M, so
            // package.loaded["UnityEngine.SkinnedMeshRenderer"] is set to M.
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.SkinnedMeshRenderer");

            // The global short name is set only when the type mapper accepts "SkinnedMeshRenderer"
            // as a valid short name; -3 again refers to M.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("SkinnedMeshRenderer")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "SkinnedMeshRenderer");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.SkinnedMeshRenderer));
            // Removes C, M, package, loaded and the copy of M pushed for
            // RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }
    }
}
