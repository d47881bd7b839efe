/*
 * Exposes UIWrapAdjust to Lua through static callbacks that take the Lua state, read their
 * arguments from stack slots, forward them to UIWrapAdjust and push the results back, returning
 * how many values they pushed. Instance members expect the target object in slot 1. IsPosInView
 * and IsInView are static and take the panel in slot 1 instead. Initialize is driven once per
 * setup phase: Register builds the function table, and SetMtLink later links that class table to
 * the metatables that userdata of this type uses.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaUIWrapAdjust
    {
        static LuaInterface.lua_CFunction cachedFunction1;
        static LuaInterface.lua_CFunction cachedFunction2;
        static LuaInterface.lua_CFunction cachedFunction3;
        static LuaInterface.lua_CFunction cachedFunction4;
        static LuaInterface.lua_CFunction cachedFunction5;
        static LuaInterface.lua_CFunction cachedFunction6;
        static LuaInterface.lua_CFunction cachedFunction7;
        static LuaInterface.lua_CFunction cachedFunction8;
        static LuaInterface.lua_CFunction cachedFunction9;
        static LuaInterface.lua_CFunction cachedFunction10;

        public LuaUIWrapAdjust()
        {
        }

        /// <summary>
        /// Same dictionary instance as LuaStatic.objs, keyed by a userdata pointer converted to
        /// long; get_isnil consults it directly.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        /// <summary>
        /// Pushes the panel field through AddGameObject2Lua as one result, or a null through the
        /// same call when no panel is set.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_panel(System.IntPtr L)
        {
            UIWrapAdjust o = null;
            o = LuaInterface.Funcs.GetObj(L, 1) as UIWrapAdjust;

            // When slot 1 does not resolve to a UIWrapAdjust, a traceback is recorded and a Lua
            // error is raised instead of touching the object.
            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (o.panel == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, o.panel);
            }

            return 1;
        }

        /// <summary>
        /// Takes the new value from slot 2 and pushes nothing back.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_panel(System.IntPtr L)
        {
            UIWrapAdjust o = null;
            o = LuaInterface.Funcs.GetObj(L, 1) as UIWrapAdjust;

            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // A nil argument clears the field rather than being looked up; any other value is cast
            // to UIPanel and throws InvalidCastException if it is some other type.
            if (!LuaDLL.lua_isnil(L, 2))
            {
                o.panel = (UIPanel)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                o.panel = null;
            }

            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_simpleControl(System.IntPtr L)
        {
            UIWrapAdjust o = null;
            o = LuaInterface.Funcs.GetObj(L, 1) as UIWrapAdjust;

            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushboolean(L, o.simpleControl);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_simpleControl(System.IntPtr L)
        {
            UIWrapAdjust o = null;
            o = LuaInterface.Funcs.GetObj(L, 1) as UIWrapAdjust;

            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // lua_toboolean follows Lua truthiness: only nil and false give false, so a number 0
            // or an empty string sets the flag to true.
            o.simpleControl = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        /// <summary>
        /// Static call: slot 1 is the panel (nil becomes null) and slot 2 is a Vector3 read from
        /// Lua; one boolean is returned.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int IsPosInView(System.IntPtr L)
        {
            UIPanel panel = null;

            if (!LuaDLL.lua_isnil(L, 1))
            {
                panel = (UIPanel)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                panel = null;
            }

            UnityEngine.Vector3 localPos;
            localPos = new UnityEngine.Vector3();
            UnityEngine.Vector3 vec;
            vec = new UnityEngine.Vector3();
            // The value read here replaces both zero vectors created just above.
            vec = LuaInterface.LuaStatic.ReadVector3FromLua(L, 2); localPos = vec;
            bool o = UIWrapAdjust.IsPosInView(panel, localPos);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }

        /// <summary>
        /// Static call taking a panel in slot 1 and a GameObject in slot 2; either may be nil and
        /// is then passed on as null.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int IsInView(System.IntPtr L)
        {
            UIPanel panel = null;

            if (!LuaDLL.lua_isnil(L, 1))
            {
                panel = (UIPanel)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                panel = null;
            }

            UnityEngine.GameObject go = null;

            if (!LuaDLL.lua_isnil(L, 2))
            {
                go = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                go = null;
            }

            bool o = UIWrapAdjust.IsInView(panel, go);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }

        /// <summary>
        /// Reports true when the userdata in slot 1 is absent from objs or maps to a null entry,
        /// and false only for a live registered UIWrapAdjust.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            System.IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            UIWrapAdjust o = null;
            object obj = null;

            if (objs.TryGetValue(udata.ToInt64(), out obj))
            {
                o = (UIWrapAdjust)obj;
                LuaDLL.lua_pushboolean(L, o == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

		
		/// <summary>
		/// Any other phase value falls through the switch and does nothing.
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
				LuaStringToTypeMapper.Instance.AddClassType (typeof(UIWrapAdjust));
				break;
			}
		}
		
		/// <summary>
		/// Each function is pushed and then stored under its name in the new table sitting just
		/// below it at -2; "unbind" is bound to LuaStatic.dummyFunction.
		/// </summary>
		public static void Register(System.IntPtr L) {
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushcfunction(L, get_panel);
			LuaDLL.lua_setfield(L, -2, "get_panel");
			LuaDLL.lua_pushcfunction(L, set_panel);
			LuaDLL.lua_setfield(L, -2, "set_panel");
			LuaDLL.lua_pushcfunction(L, get_simpleControl);
			LuaDLL.lua_setfield(L, -2, "get_simpleControl");
			LuaDLL.lua_pushcfunction(L, set_simpleControl);
			LuaDLL.lua_setfield(L, -2, "set_simpleControl");
			LuaDLL.lua_pushcfunction(L, IsPosInView);
			LuaDLL.lua_setfield(L, -2, "IsPosInView");
			LuaDLL.lua_pushcfunction(L, IsInView);
			LuaDLL.lua_setfield(L, -2, "IsInView");
			LuaDLL.lua_pushcfunction(L, get_isnil);
			LuaDLL.lua_setfield(L, -2, "get_isnil");
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");
			LuaDLL.lua_pushcfunction(L, SetCBWhenVisible);
			LuaDLL.lua_setfield(L, -2, "SetCBWhenVisible");
			LuaStatic.RegisterClassTable (L, typeof(UIWrapAdjust));
			// Pops the table created at the start so the stack ends as it began.
			LuaDLL.lua_pop(L, 1);
		}
		
		/// <summary>
		/// Begins from the class table fetched with GetClassTable, so it relies on Register having
		/// stored that table first.
		/// </summary>
		public static void SetMtLink(System.IntPtr L) {
			LuaStatic.GetClassTable (L, typeof(UIWrapAdjust));
			if (LuaStatic.GetClassMetatable (L, typeof(UIWrapAdjust))) {
				LuaDLL.lua_setmetatable (L, -2);
			}
			// This new table (T1) gets a name and a __gc handler and becomes the table that is
			// published below.
			LuaDLL.lua_newtable (L);
			LuaDLL.lua_pushstring (L, "UIWrapAdjust");
			LuaDLL.lua_setfield (L, -2, "name");

			LuaDLL.lua_pushcfunction (L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield (L, -2, "__gc");
			// Stack is now [class, T1, T2]; createcstable is called with (class, T1, T2), each
			// copy taken at -4 because every push shifts the indexes by one.
			LuaDLL.lua_newtable (L);
			LuaDLL.lua_getglobal (L, "createcstable");
			LuaDLL.lua_pushvalue (L, -4);
			LuaDLL.lua_pushvalue (L, -4);
			LuaDLL.lua_pushvalue (L, -4);
			LuaDLL.lua_pcall (L, 3, 0, 0);
			// After the call the stack is back to [class, T1, T2], so this sets T2 as the
			// metatable of T1 and pops T2.
			LuaDLL.lua_setmetatable (L, -2);
			LuaDLL.lua_getglobal (L, "package");
			LuaDLL.lua_getfield (L, -1, "loaded");
			// With [class, T1, package, loaded] on the stack, -3 is T1, so
			// package.loaded.UIWrapAdjust is set to T1.
			LuaDLL.lua_pushvalue (L, -3);
			LuaDLL.lua_setfield (L, -2, "UIWrapAdjust");
			if (LuaStringToTypeMapper.Instance.IsValidTypeShortName ("UIWrapAdjust")) {
				LuaDLL.lua_pushvalue (L, -3);
				// The global is likewise set to T1, and only when the short name is accepted by
				// LuaStringToTypeMapper.
				LuaDLL.lua_setglobal (L, "UIWrapAdjust");
			}
			LuaDLL.lua_pushvalue (L, -3);
			LuaStatic.RegisterUserdataMetatable (L, typeof(UIWrapAdjust));
			// Removes class, T1, package, loaded and the extra T1 copy, which assumes
			// RegisterUserdataMetatable leaves the stack as it found it.
			LuaDLL.lua_pop (L, 5);
		}
		
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetCBWhenVisible(System.IntPtr L)
        {
            UIWrapAdjust o = null;
            o = LuaInterface.Funcs.GetObj(L, 1) as UIWrapAdjust;

            if (o == null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            // Copies slot 2 to the top because luaL_ref pops that value and keeps it in the
            // registry, returning an integer id; a nil argument gives LUA_REFNIL rather than a new
            // slot.
            LuaDLL.lua_pushvalue(L, 2);
            int id = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            o.SetCBWhenVisible(id);
            return 0;
        }
    }
}
