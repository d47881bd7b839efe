/*
 * Exposes UIParticle to Lua. Each static callback reads the target object from Lua stack slot 1
 * through Funcs.GetObj, raises a Lua error when that slot is not a UIParticle, and otherwise
 * reads, writes or invokes one member; setters take the new value from slot 2. Initialize runs in
 * phases: Register gathers the callbacks into a table passed to RegisterClassTable, and SetMtLink
 * builds a module table named UIParticle with a __gc hook, stores it in package.loaded and
 * registers the userdata metatable. get_isnil answers from the objs dictionary shared with
 * LuaStatic.
 */
using System;

namespace LuaGenerated
{
	public class LuaUIParticle
	{

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_modelGameObject(IntPtr L)
        {
            // The "as" cast yields null both for a missing object and for one of another type, so
            // both cases take the same error path.
            UIParticle obj = LuaInterface.Funcs.GetObj(L, 1) as UIParticle;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                // lua_error raises the error into Lua; the return after it exists only so the
                // method compiles.
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if(obj.modelGameObject == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.modelGameObject);
            }
            // Returning 1 tells Lua that exactly one value, the pushed GameObject or nil, is the
            // call's result.
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_modelGameObject(IntPtr L)
        {
            UIParticle obj = LuaInterface.Funcs.GetObj(L, 1) as UIParticle;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // A Lua nil in slot 2 clears the field. Any other value is cast explicitly, so a value
            // that is not a GameObject throws InvalidCastException.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                obj.modelGameObject = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                obj.modelGameObject = null;
            }
            // Setters push nothing, so they report zero results.
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_IsLayerChanglable(IntPtr L)
        {
            UIParticle obj = LuaInterface.Funcs.GetObj(L, 1) as UIParticle;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Pushes the flag directly as a Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, obj.IsLayerChanglable);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_mModel(IntPtr L)
        {
            UIParticle obj = LuaInterface.Funcs.GetObj(L, 1) as UIParticle;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if(obj.mModel == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.mModel);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_mModel(IntPtr L)
        {
            UIParticle obj = LuaInterface.Funcs.GetObj(L, 1) as UIParticle;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Same nil handling as set_modelGameObject, but the cast here is to Transform.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                obj.mModel = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                obj.mModel = null;
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int UpdateClip(IntPtr L)
        {
            UIParticle obj = LuaInterface.Funcs.GetObj(L, 1) as UIParticle;
            if (obj == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Takes no Lua arguments beyond the object itself and returns nothing to Lua.
            obj.UpdateClip();
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // The userdata address in slot 1 is the lookup key; the object is not resolved through
            // Funcs.GetObj, so this check never raises the null-object error.
            IntPtr handle = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIParticle lnet = null;
            object value;

            // A handle missing from objs reports true, the same as an entry whose stored value is
            // null. For example, a handle removed from objs makes Lua see the object as nil.
            if( objs.TryGetValue( handle.ToInt64(), out value ) ) 
            {
                lnet = (UIParticle)value;
                LuaInterface.LuaDLL.lua_pushboolean(L, (lnet == null) ? true : false);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // Unknown phases are ignored, so each phase value triggers at most one action.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UIParticle));
                    break;
                default:
                    break;
            }
        }


		/// <summary>
		/// register lua functions
		/// 向Lua中注册函数
		/// </summary>
		/// <param name="L">Lua所附属的State 指针</param>
        public static void Register(IntPtr L)
        {
            // The new table stays on top of the stack, and each lua_setfield(-2) below pops one
            // function into it under its Lua name.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_modelGameObject));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_modelGameObject");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_modelGameObject));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_modelGameObject");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_IsLayerChanglable));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_IsLayerChanglable");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_mModel));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_mModel");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_mModel));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_mModel");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(UpdateClip));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UpdateClip");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isnil));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // "unbind" is mapped to LuaStatic.dummyFunction rather than to a member of UIParticle.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");

            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIParticle));

            // Pops the function table pushed by lua_newtable at the start, leaving the stack as it
            // was on entry.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

		/// <summary>
		/// to make mtLink
		/// 为对象创建 函数/变量关联标
		/// </summary>
		/// <param name="L">Lua所附属的State 指针</param>
        public static void SetMtLink(IntPtr L)
        {
            // Fetches the class table for UIParticle. A class metatable is attached to it only
            // when GetClassMetatable reports that one exists.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIParticle));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIParticle)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            // The "name" field stores the type name in the new module table.
            LuaInterface.LuaDLL.lua_pushstring(L, "UIParticle");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            // create an empty metatable
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            // Each pushvalue(-4) copies one entry as the stack grows, so createcstable receives
            // the class table, the module table and the empty table, in that order.
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            // The pcall result is not checked, and with zero results requested nothing stays on
            // the stack from the call.
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Makes the empty table the metatable of the module table, leaving the class table and
            // module table on the stack.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);


            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is the module table once package and package.loaded are on top.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIParticle");

            // give a global access
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIParticle"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIParticle");
            }

            // Pushes another copy of the module table as the argument to
            // RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIParticle));

            // Five entries were pushed above the caller's stack: the class table, the module
            // table, package, package.loaded and the copy for RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pop(L, 5);

        }

        /// <summary>
        /// Holds the same dictionary instance as LuaStatic.objs, so get_isnil sees entries that
        /// other code adds or removes.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

    }
}
