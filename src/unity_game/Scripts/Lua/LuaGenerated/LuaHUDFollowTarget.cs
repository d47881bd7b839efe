/*
 * Exposes the fields and two methods of HUDFollowTarget to Lua as C callbacks that read arguments
 * from the Lua stack and push results back. Instance accessors take the object at stack index 1
 * and any new value at index 2, and raise a Lua error when index 1 does not resolve to a
 * HUDFollowTarget. Accessors for the static members gameCamera, uiCamera, cullDistance, cullZDepth
 * and extraScale take no object, so their new value sits at index 1. Initialize runs in separate
 * passes: Register builds the function table, SetMtLink wires metatables and publishes the type,
 * and the type-name pass records the class with LuaStringToTypeMapper.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaHUDFollowTarget
    {
        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, not a copy, since Dictionary
        /// is a reference type; get_isnil looks up userdata pointers in it.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        /// <summary>
        /// Getter for the instance field target. The int each callback returns tells Lua how many
        /// results it left on the stack; here it reports one result, either the target or null
        /// passed through AddGameObject2Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_target(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            // Guard used by every instance accessor: a missing or wrongly typed object at index 1
            // gives null from the as cast, which is reported with a traceback and raised as a Lua
            // error. The return after lua_error only matters if lua_error hands control back.
            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            if (self.target == null)
            {				
            	LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
            	LuaStatic.AddGameObject2Lua(L, self.target);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_target(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            // nil clears the target. Any other value is cast to Transform, and the cast throws
            // InvalidCastException when the object at index 2 is of another type.
            if (LuaDLL.lua_isnil(L, 2) == false)
            {
                self.target = (UnityEngine.Transform)Funcs.GetObj(L, 2);
            }
            else
            {
                self.target = null;
            }
            
            // Setters push nothing, so they report zero results.
            return 0;
        }

        /// <summary>
        /// gameCamera is static, so no object is read from the stack and the call works without an
        /// instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_gameCamera(IntPtr L)
        {
            if (HUDFollowTarget.gameCamera == null)
            {
            	LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
            	LuaStatic.AddGameObject2Lua(L, HUDFollowTarget.gameCamera);
            }
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_gameCamera(IntPtr L)
        {
            // There is no self argument, so the new camera is at index 1, unlike the instance
            // setters, which read index 2. nil clears it, and a value that is not a Camera makes
            // the cast throw.
            if (LuaDLL.lua_isnil(L, 1) == false)
            {
                HUDFollowTarget.gameCamera = (UnityEngine.Camera)Funcs.GetObj(L, 1);
            }
            else
            {
                HUDFollowTarget.gameCamera = null;
            }
            
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_uiCamera(IntPtr L)
        {
            if (HUDFollowTarget.uiCamera == null)
            {
            	LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
            	LuaStatic.AddGameObject2Lua(L, HUDFollowTarget.uiCamera);
            }
            
            return 1;
        }

        /// <summary>
        /// Same layout as set_gameCamera: the value is at index 1, and nil clears it.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_uiCamera(IntPtr L)
        {
            if (LuaDLL.lua_isnil(L, 1) == false)
            {
                HUDFollowTarget.uiCamera = (UnityEngine.Camera)Funcs.GetObj(L, 1);
            }
            else
            {
                HUDFollowTarget.uiCamera = null;
            }
            
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_disableIfInvisible(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            LuaDLL.lua_pushboolean(L, self.disableIfInvisible);
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_disableIfInvisible(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            // lua_toboolean follows Lua truthiness: only nil and false give false, so passing the
            // number 0 from Lua sets the flag to true.
            self.disableIfInvisible = LuaDLL.lua_toboolean(L, 2);
            
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_enableAll(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            LuaDLL.lua_pushboolean(L, self.enableAll);
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_enableAll(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            // Same truthiness rule as disableIfInvisible; omitting the second argument reads nil
            // and stores false.
            self.enableAll = LuaDLL.lua_toboolean(L, 2);
            
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_cullDistance(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, HUDFollowTarget.cullDistance);
            
            return 1;
        }

        /// <summary>
        /// Static setter reading index 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_cullDistance(IntPtr L)
        {
            // lua_tonumber gives 0 for a value that is neither a number nor a numeric string. The
            // double is then narrowed to float, so 0.1 from Lua is stored as the nearest float.
            HUDFollowTarget.cullDistance = (float)LuaDLL.lua_tonumber(L, 1);
            
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_cullZDepth(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, HUDFollowTarget.cullZDepth);
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_cullZDepth(IntPtr L)
        {
            // Same static, index-1 rule and float narrowing as cullDistance.
            HUDFollowTarget.cullZDepth = (float)LuaDLL.lua_tonumber(L, 1);
            
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_extraScale(IntPtr L)
        {
            LuaDLL.lua_pushnumber(L, HUDFollowTarget.extraScale);
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_extraScale(IntPtr L)
        {
            // Same static, index-1 rule as cullDistance; a non-numeric argument sets the scale to
            // 0.
            HUDFollowTarget.extraScale = (float)LuaDLL.lua_tonumber(L, 1);
            
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_offset(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            // The Vector3 is written through LuaStatic.WriteVector3ToLua and counted as one
            // result.
            LuaStatic.WriteVector3ToLua(L, self.offset);
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_offset(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            UnityEngine.Vector3 v;
            v = default(UnityEngine.Vector3);
            // Vector3 is a struct, so self.offset receives a copy; later changes to the Lua-side
            // value do not reach the field.
            v = LuaStatic.ReadVector3FromLua(L, 2);
            self.offset = v;
            
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_callbackRef(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            LuaDLL.lua_pushinteger(L, self.callbackRef);
            
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_callbackRef(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            // lua_tointeger turns a non-numeric value into 0, so passing nil stores 0 rather than
            // raising an error.
            self.callbackRef = LuaDLL.lua_tointeger(L, 2);

            return 0;
        }

        /// <summary>
        /// Forwards the integer at index 2 to the instance method SetCBWhenVisible; a non-number
        /// arrives as 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetCBWhenVisible(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            int cbRef = 0;
            cbRef = LuaDLL.lua_tointeger(L, 2);
            self.SetCBWhenVisible(cbRef);
            
            return 0;
        }

        /// <summary>
        /// Forwards the truthiness of index 2 to SetVisible; calling it with no second argument
        /// passes false.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetVisible(IntPtr L)
        {
            HUDFollowTarget self = Funcs.GetObj(L, 1) as HUDFollowTarget;

            if (self == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            bool visible = false;
            visible = LuaDLL.lua_toboolean(L, 2);
            self.SetVisible(visible);
            
            return 0;
        }

        /// <summary>
        /// Reports whether the Lua userdata at index 1 still maps to an object: its pointer value,
        /// as a long, is the key into objs. A pointer with no entry yields true.
        /// </summary>
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr p = LuaDLL.lua_touserdata(L, 1);
            object obj = null;

            if (objs.TryGetValue(p.ToInt64(), out obj))
            {
                // The cast throws InvalidCastException if the entry under this pointer holds an
                // object of another type.
                HUDFollowTarget gt = (HUDFollowTarget)obj;
                LuaDLL.lua_pushboolean(L, gt == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        /// <summary>
        /// Runs the one pass the caller selects; any other LuaInitializeType value does nothing.
        /// </summary>
        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    LuaHUDFollowTarget.Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    LuaHUDFollowTarget.SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(HUDFollowTarget));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // Builds a table mapping each Lua-visible name to its callback. Each pushcfunction
            // puts a function on top, leaving the table at -2, and setfield stores the function
            // there and pops it, so only the table remains between pairs.
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_target);
            LuaDLL.lua_setfield(L, -2, "get_target");
            LuaDLL.lua_pushcfunction(L, set_target);
            LuaDLL.lua_setfield(L, -2, "set_target");
            LuaDLL.lua_pushcfunction(L, get_gameCamera);
            LuaDLL.lua_setfield(L, -2, "get_gameCamera");
            LuaDLL.lua_pushcfunction(L, set_gameCamera);
            LuaDLL.lua_setfield(L, -2, "set_gameCamera");
            LuaDLL.lua_pushcfunction(L, get_uiCamera);
            LuaDLL.lua_setfield(L, -2, "get_uiCamera");
            LuaDLL.lua_pushcfunction(L, set_uiCamera);
            LuaDLL.lua_setfield(L, -2, "set_uiCamera");
            LuaDLL.lua_pushcfunction(L, get_disableIfInvisible);
            LuaDLL.lua_setfield(L, -2, "get_disableIfInvisible");
            LuaDLL.lua_pushcfunction(L, set_disableIfInvisible);
            LuaDLL.lua_setfield(L, -2, "set_disableIfInvisible");
            LuaDLL.lua_pushcfunction(L, get_enableAll);
            LuaDLL.lua_setfield(L, -2, "get_enableAll");
            LuaDLL.lua_pushcfunction(L, set_enableAll);
            LuaDLL.lua_setfield(L, -2, "set_enableAll");
            LuaDLL.lua_pushcfunction(L, get_cullDistance);
            LuaDLL.lua_setfield(L, -2, "get_cullDistance");
            LuaDLL.lua_pushcfunction(L, set_cullDistance);
            LuaDLL.lua_setfield(L, -2, "set_cullDistance");
            LuaDLL.lua_pushcfunction(L, get_cullZDepth);
            LuaDLL.lua_setfield(L, -2, "get_cullZDepth");
            LuaDLL.lua_pushcfunction(L, set_cullZDepth);
            LuaDLL.lua_setfield(L, -2, "set_cullZDepth");
            LuaDLL.lua_pushcfunction(L, get_extraScale);
            LuaDLL.lua_setfield(L, -2, "get_extraScale");
            LuaDLL.lua_pushcfunction(L, set_extraScale);
            LuaDLL.lua_setfield(L, -2, "set_extraScale");
            LuaDLL.lua_pushcfunction(L, get_offset);
            LuaDLL.lua_setfield(L, -2, "get_offset");
            LuaDLL.lua_pushcfunction(L, set_offset);
            LuaDLL.lua_setfield(L, -2, "set_offset");
            LuaDLL.lua_pushcfunction(L, get_callbackRef);
            LuaDLL.lua_setfield(L, -2, "get_callbackRef");
            LuaDLL.lua_pushcfunction(L, set_callbackRef);
            LuaDLL.lua_setfield(L, -2, "set_callbackRef");
            LuaDLL.lua_pushcfunction(L, SetCBWhenVisible);
            LuaDLL.lua_setfield(L, -2, "SetCBWhenVisible");
            LuaDLL.lua_pushcfunction(L, SetVisible);
            LuaDLL.lua_setfield(L, -2, "SetVisible");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind is bound to LuaStatic.dummyFunction rather than to a HUDFollowTarget member.
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(HUDFollowTarget));
            // Pops the table pushed at the start, so Register leaves the stack as it found it,
            // provided RegisterClassTable does too.
            LuaDLL.lua_pop(L, 1);
            return;
        }




        public static void SetMtLink(IntPtr L)
        {
            // Fetches the class table by the same type that Register filed it under. When a class
            // metatable exists, lua_setmetatable pops it and attaches it to that table.
            LuaStatic.GetClassTable(L, typeof(HUDFollowTarget));

            if (LuaStatic.GetClassMetatable(L, typeof(HUDFollowTarget)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }


            // Holds the type name under "name" and GameObjectGC as the __gc finaliser.
            LuaDLL.lua_newtable(L); // metatable of userdata
            LuaDLL.lua_pushstring(L, "HUDFollowTarget");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");


            LuaDLL.lua_newtable(L);// mt of static methods
            // The stack is now: class table, userdata metatable, static table, createcstable. Each
            // pushvalue(-4) copies the next of those three in order, so the call receives them as
            // its three arguments, and pcall removes the function and the arguments.
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // The static-methods table on top becomes the metatable of the userdata metatable at
            // -2, and is popped.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is the userdata metatable here, so package.loaded receives that table, not
            // the class table.
            LuaDLL.lua_pushvalue(L, -3);//copy table
            LuaDLL.lua_setfield(L, -2, "HUDFollowTarget"); //package.loaded.Name = table
            // The global of the same name is set only when the mapper accepts HUDFollowTarget as a
            // short type name; otherwise only package.loaded holds the table.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("HUDFollowTarget"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "HUDFollowTarget");
            }

            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(HUDFollowTarget));
            // Five values remain: the class table, the userdata metatable, package, package.loaded
            // and the copy pushed for RegisterUserdataMetatable. Popping five restores the stack
            // if that call leaves it unchanged.
            LuaDLL.lua_pop(L, 5);
            return;

        }
    }
}
