/*
 * Lets Lua scripts read and write UIModel fields through static callbacks that take arguments from
 * the Lua stack and push results back. Initialize is called with a phase value. The register phase
 * builds a table of named getters and setters. The metatable phase builds a per-type table and
 * publishes it as a module, and possibly as a global. The type-name phase records UIModel with
 * LuaStringToTypeMapper. Instance accessors expect the UIModel at stack index 1 and any new value
 * at index 2; static accessors take their value at index 1. get_isnil looks objects up in the objs
 * dictionary shared with LuaStatic.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    /// <summary>
    /// Holds only static members: one lua_CFunction per exposed field plus the setup routines.
    /// Getters return 1 to tell Lua that one result was pushed; setters return 0.
    /// </summary>
    public class LuaUIModel
    {

        /// <summary>
        /// Each phase does one step, so the caller invokes this once per phase. A value matching no
        /// case falls through without doing anything.
        /// </summary>
        static public void Initialize(IntPtr L, LuaInitializeType initializeType)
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
                    // The same mapper is asked about the short name "UIModel" in SetMtLink before
                    // the global is set.
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIModel));
                    break;
            }

        }


        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_IsLayerChanglable(IntPtr L)
        {
            // Funcs.GetObj maps the userdata at index 1 to its C# object. Because of the `as`
            // cast, both a missing object and an object of another type give null and take the
            // error branch.
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                // The traceback records where the bad call came from before lua_error raises the
                // Lua error.
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // IsLayerChanglable is only read here; Register adds no setter for it.
            LuaDLL.lua_pushboolean(L, ret.IsLayerChanglable);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_cameraDepth(IntPtr L)
        {
            // Static field, so no instance argument is read. The explicit int cast gives
            // lua_pushinteger an int whatever numeric type the field has.
            LuaDLL.lua_pushinteger(L, (int)(UIModel.cameraDepth));
            return 1;
        }

        //UIModel.cameraDepth = xx;
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_cameraDepth(IntPtr L)
        {

            // With no instance on the stack, the new value is at index 1. Under standard Lua
            // rules, a value that cannot convert to an integer reads as 0.
            UIModel.cameraDepth = LuaDLL.lua_tointeger(L, 1);
            return 0;
        }

        /// <summary>
        /// Static field, so no instance argument is read; only a getter is registered for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_root2attachCamera(IntPtr L)
        {
            // If the field's type is a UnityEngine.Object, Unity's overloaded == counts a
            // destroyed object as null, so Lua receives null instead of the dead reference.
            if (UIModel.root2attachCamera == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, UIModel.root2attachCamera);
            }
            return 1;
        }

        //UIModel.texture
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_texture(IntPtr L)
        {
            // Same instance lookup and error path as the other instance getters; the field value
            // is then pushed through AddGameObject2Lua, including when it is null.
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            if (ret.texture == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, ret.texture);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mOffsetY(IntPtr L)
        {
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // The float widens to a Lua double, so 0.1f reaches Lua as about 0.100000001490116
            // rather than exactly 0.1.
            LuaDLL.lua_pushnumber(L, ret.mOffsetY);
            return 1;
        }

        // Update Set obj.mOffsetY
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mOffsetY(IntPtr L)
        {
            UIModel obj = Funcs.GetObj(L, 1) as UIModel;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tonumber gives a double, which is narrowed to float here. A non-numeric argument
            // reads as 0 under standard Lua rules.
            obj.mOffsetY = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mOffsetX(IntPtr L)
        {
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Same float-to-double push as mOffsetY; the X, Y and Z offsets are independent fields
            // with matching accessors.
            LuaDLL.lua_pushnumber(L, ret.mOffsetX);
            return 1;
        }

        // Update Set obj.mOffsetX
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mOffsetX(IntPtr L)
        {
            UIModel obj = Funcs.GetObj(L, 1) as UIModel;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Same narrowing as the other float setters: 1.23456789 from Lua is stored as the
            // nearest float, about 1.2345679.
            obj.mOffsetX = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mOffsetZ(IntPtr L)
        {
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushnumber(L, ret.mOffsetZ);
            return 1;
        }

        // Update Set obj.mOffsetZ
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mOffsetZ(IntPtr L)
        {
            UIModel obj = Funcs.GetObj(L, 1) as UIModel;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Reads index 2, since index 1 holds the instance.
            obj.mOffsetZ = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mFov(IntPtr L)
        {
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // mFov goes through the same float-to-double push as the offsets.
            LuaDLL.lua_pushnumber(L, ret.mFov);
            return 1;
        }

        // Update Set obj.mFov
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mFov(IntPtr L)
        {
            UIModel obj = Funcs.GetObj(L, 1) as UIModel;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // No range check is made here, so any number from Lua, including a negative one, is
            // stored as given.
            obj.mFov = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mFarClipPlane(IntPtr L)
        {
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushnumber(L, ret.mFarClipPlane);
            return 1;
        }

        // Update Set obj.mFarClipPlane
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mFarClipPlane(IntPtr L)
        {
            UIModel obj = Funcs.GetObj(L, 1) as UIModel;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Like mFov, the value is stored without any range check.
            obj.mFarClipPlane = (float)LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mOrthographic(IntPtr L)
        {
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // lua_pushboolean turns the C# bool into a Lua true or false.
            LuaDLL.lua_pushboolean(L, ret.mOrthographic);
            return 1;
        }

        // Update Set obj.mOrthographic
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mOrthographic(IntPtr L)
        {
            UIModel obj = Funcs.GetObj(L, 1) as UIModel;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness: nil and false give false, and anything else,
            // including 0 and an empty string, gives true.
            obj.mOrthographic = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mPositionInitOnce(IntPtr L)
        {
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushboolean(L, ret.mPositionInitOnce);
            return 1;
        }

        // Update Set obj.mPositionInitOnce
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mPositionInitOnce(IntPtr L)
        {
            UIModel obj = Funcs.GetObj(L, 1) as UIModel;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The same truthiness rule applies: passing 0 sets the flag to true.
            obj.mPositionInitOnce = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_hasPositionInit(IntPtr L)
        {
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushboolean(L, ret.hasPositionInit);
            return 1;
        }

        // Update Set obj.hasPositionInit
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_hasPositionInit(IntPtr L)
        {
            UIModel obj = Funcs.GetObj(L, 1) as UIModel;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // The flag is written directly, with no check against mPositionInitOnce.
            obj.hasPositionInit = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        //obj.fx
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_fx(IntPtr L)
        {
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Null and non-null values both go through AddGameObject2Lua; the branch only makes
            // the null case explicit.
            if (ret.fx == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, ret.fx);
            }
            return 1;
        }

        // Update Set obj.fx
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_fx(IntPtr L)
        {
            UIModel obj = Funcs.GetObj(L, 1) as UIModel;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // A nil argument clears the field. Any other value is resolved through Funcs.GetObj
            // and cast directly, so an object that is not a GameObject throws InvalidCastException
            // instead of yielding null.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                obj.fx = (GameObject)Funcs.GetObj(L, 2);
            }
            else
            {
                obj.fx = null;
            }
            return 0;
        }

        //obj.modelCamera
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_modelCamera(IntPtr L)
        {
            UIModel ret = Funcs.GetObj(L, 1) as UIModel;

            if (ret == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // Same pattern as get_fx, for the Camera field.
            if (ret.modelCamera == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, ret.modelCamera);
            }
            return 1;
        }

        // Update Set obj.modelCamera
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_modelCamera(IntPtr L)
        {
            UIModel obj = Funcs.GetObj(L, 1) as UIModel;

            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            // A nil argument clears the field. Otherwise the object is cast directly to Camera, so
            // a different type throws rather than being ignored.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                obj.modelCamera = (Camera)Funcs.GetObj(L, 2);
            }
            else
            {
                obj.modelCamera = null;
            }
            return 0;
        }

        //UIModel.uiCamera
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_uiCamera(IntPtr L)
        {
            // Static field, so nothing is read from the stack before the push.
            if (UIModel.uiCamera == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, UIModel.uiCamera);
            }
            return 1;
        }

        // UIModel.uiCamera = xxx;
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_uiCamera(IntPtr L)
        {

            // Static setter, so the value is at index 1. Nil clears the shared camera; other
            // values must resolve to a Camera or the cast throws.
            if (!LuaDLL.lua_isnil(L, 1))
            {
                UIModel.uiCamera = (Camera)Funcs.GetObj(L, 1);
            }
            else
            {
                UIModel.uiCamera = null;
            }
            return 0;
        }

        //是否是空对象
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Reads the raw userdata address at index 1 instead of calling Funcs.GetObj, so an
            // unknown or freed handle can be reported without raising an error.
            IntPtr user_data = LuaDLL.lua_touserdata(L, 1);

            UIModel obj = null;
            object o = null;

            // The address is widened with ToInt64 to match the long keys of objs. An address with
            // no entry yields true, meaning nil.
            if (objs.TryGetValue(user_data.ToInt64(), out o))
            {
                // A stored object that is not a UIModel makes this cast throw. If UIModel derives
                // from UnityEngine.Object, the null test below also counts a destroyed object as
                // nil.
                obj = (UIModel)o;
                LuaDLL.lua_pushboolean(L, (obj == null) ? true : false);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }



        public static void Register(IntPtr L)
        {

            // The new table stays at index -1 throughout. Each pushcfunction puts a function above
            // it, and setfield(-2) stores that function in the table under the given name and pops
            // it, so the pairs can appear in any order.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_IsLayerChanglable);
            LuaDLL.lua_setfield(L, -2, "get_IsLayerChanglable");
            LuaDLL.lua_pushcfunction(L, get_cameraDepth);
            LuaDLL.lua_setfield(L, -2, "get_cameraDepth");

            LuaDLL.lua_pushcfunction(L, set_cameraDepth);
            LuaDLL.lua_setfield(L, -2, "set_cameraDepth");
            LuaDLL.lua_pushcfunction(L, get_root2attachCamera);
            LuaDLL.lua_setfield(L, -2, "get_root2attachCamera");
            LuaDLL.lua_pushcfunction(L, get_texture);
            LuaDLL.lua_setfield(L, -2, "get_texture");
            LuaDLL.lua_pushcfunction(L, get_mOffsetY);
            LuaDLL.lua_setfield(L, -2, "get_mOffsetY");
            LuaDLL.lua_pushcfunction(L, set_mOffsetY);
            LuaDLL.lua_setfield(L, -2, "set_mOffsetY");
            LuaDLL.lua_pushcfunction(L, get_mOffsetX);
            LuaDLL.lua_setfield(L, -2, "get_mOffsetX");
            LuaDLL.lua_pushcfunction(L, set_mOffsetX);
            LuaDLL.lua_setfield(L, -2, "set_mOffsetX");
            LuaDLL.lua_pushcfunction(L, get_mOffsetZ);
            LuaDLL.lua_setfield(L, -2, "get_mOffsetZ");
            LuaDLL.lua_pushcfunction(L, set_mOffsetZ);
            LuaDLL.lua_setfield(L, -2, "set_mOffsetZ");
            LuaDLL.lua_pushcfunction(L, get_mFov);
            LuaDLL.lua_setfield(L, -2, "get_mFov");
            LuaDLL.lua_pushcfunction(L, set_mFov);
            LuaDLL.lua_setfield(L, -2, "set_mFov");
            LuaDLL.lua_pushcfunction(L, get_mFarClipPlane);
            LuaDLL.lua_setfield(L, -2, "get_mFarClipPlane");
            LuaDLL.lua_pushcfunction(L, set_mFarClipPlane);
            LuaDLL.lua_setfield(L, -2, "set_mFarClipPlane");
            LuaDLL.lua_pushcfunction(L, get_mOrthographic);
            LuaDLL.lua_setfield(L, -2, "get_mOrthographic");
            LuaDLL.lua_pushcfunction(L, set_mOrthographic);
            LuaDLL.lua_setfield(L, -2, "set_mOrthographic");
            LuaDLL.lua_pushcfunction(L, get_mPositionInitOnce);
            LuaDLL.lua_setfield(L, -2, "get_mPositionInitOnce");
            LuaDLL.lua_pushcfunction(L, set_mPositionInitOnce);
            LuaDLL.lua_setfield(L, -2, "set_mPositionInitOnce");
            LuaDLL.lua_pushcfunction(L, get_hasPositionInit);
            LuaDLL.lua_setfield(L, -2, "get_hasPositionInit");
            LuaDLL.lua_pushcfunction(L, set_hasPositionInit);
            LuaDLL.lua_setfield(L, -2, "set_hasPositionInit");
            LuaDLL.lua_pushcfunction(L, get_fx);
            LuaDLL.lua_setfield(L, -2, "get_fx");
            LuaDLL.lua_pushcfunction(L, set_fx);
            LuaDLL.lua_setfield(L, -2, "set_fx");
            LuaDLL.lua_pushcfunction(L, get_modelCamera);
            LuaDLL.lua_setfield(L, -2, "get_modelCamera");
            LuaDLL.lua_pushcfunction(L, set_modelCamera);
            LuaDLL.lua_setfield(L, -2, "set_modelCamera");
            LuaDLL.lua_pushcfunction(L, get_uiCamera);
            LuaDLL.lua_setfield(L, -2, "get_uiCamera");
            LuaDLL.lua_pushcfunction(L, set_uiCamera);
            LuaDLL.lua_setfield(L, -2, "set_uiCamera");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // "unbind" is mapped to LuaStatic.dummyFunction, so Lua code that calls it gets that
            // shared function and nothing specific to UIModel.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // The filled table is handed over under the UIModel type. SetMtLink later fetches it
            // with GetClassTable.
            LuaStatic.RegisterClassTable(L, typeof(UIModel));
            // Pops the table pushed by lua_newtable, which balances the stack provided
            // RegisterClassTable leaves it as it found it.
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Aliases the same dictionary instance as LuaStatic.objs; readonly stops reassignment of
        /// the field, not changes to the entries.
        /// </summary>
        public readonly static Dictionary<long, object> objs = LuaStatic.objs;

        /// <summary>
        /// Stack trace, bottom to top, for the code below. The class table C is fetched first, then
        /// a new table M gets a name and an __gc handler. A third table T receives entries from the
        /// Lua function createcstable(C, M, T) and becomes M's metatable. M is then stored as
        /// package.loaded.UIModel, and possibly as the global UIModel. At the end, C, M, package,
        /// loaded and one more copy of M are popped together.
        /// </summary>
        public static void SetMtLink(IntPtr L)
        {
            //set public metatable

            LuaStatic.GetClassTable(L, typeof(UIModel));
            // The class metatable is only pushed and then set on C when GetClassMetatable returns
            // true; otherwise C is left unchanged.
            if (LuaStatic.GetClassMetatable(L, typeof(UIModel)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }



            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "UIModel");
            LuaDLL.lua_setfield(L, -2, "name");
            // GameObjectGC runs when Lua collects a userdata whose metatable is M.
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // The three pushes all use -4 because each one shifts the stack. The first copies C,
            // the second M and the third T, so createcstable receives (C, M, T) in that order.
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // Pops the function and its three arguments and asks for no results, leaving C, M, T
            // on the stack.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops T and sets it as M's metatable.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            // Storing M in package.loaded makes require("UIModel") return M without running any
            // loader.
            LuaDLL.lua_setfield(L, -2, "UIModel");
            // The global is set only when the mapper accepts the short name, using the name
            // registered in the type-name phase; otherwise scripts reach M through require.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIModel"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "UIModel");
            }
            LuaDLL.lua_pushvalue(L, -3);
            // A fresh copy of M is pushed for this call, so the five-slot pop after it removes C,
            // M, package, loaded and that copy. This holds provided RegisterUserdataMetatable
            // leaves the stack as it found it.
            LuaStatic.RegisterUserdataMetatable(L, typeof(UIModel));
            LuaDLL.lua_pop(L, 5);

        }
    }
}
