/*
 * Binds the UITooltip component and its static members to Lua. Instance accessors take the
 * component as argument 1 and raise a Lua error with a traceback when it is missing, of another
 * type or destroyed; get_isVisible and ShowText use static members and take no instance.
 * Initialize runs the three setup phases: Register collects every accessor in a table for
 * RegisterClassTable, SetMtLink builds the userdata metatable and publishes it under the name
 * UITooltip, and the last phase records the type with LuaStringToTypeMapper. Getters return one
 * Lua result and setters none.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaGenerated
{
    public class LuaUITooltip
    {
        /// <summary>
        /// Shared with LuaStatic.objs, not a separate copy; get_isnil looks up components by
        /// userdata address here.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        static LuaInterface.lua_CFunction cachedGetUiCamera;
        static LuaInterface.lua_CFunction cachedSetUiCamera;
        static LuaInterface.lua_CFunction cachedGetText;
        static LuaInterface.lua_CFunction cachedSetText;
        static LuaInterface.lua_CFunction cachedGetBackground;
        static LuaInterface.lua_CFunction cachedSetBackground;
        static LuaInterface.lua_CFunction cachedGetAppearSpeed;
        static LuaInterface.lua_CFunction cachedSetAppearSpeed;
        static LuaInterface.lua_CFunction cachedGetScalingTransitions;
        static LuaInterface.lua_CFunction cachedSetScalingTransitions;
        static LuaInterface.lua_CFunction cachedGetIsVisible;
        static LuaInterface.lua_CFunction cachedShowText;
        static LuaInterface.lua_CFunction cachedGetIsnil;
        static LuaInterface.lua_CFunction cachedUnbind;
        static LuaInterface.lua_CFunction cachedGc;

        public LuaUITooltip()
        {
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int get_uiCamera(IntPtr L)
        {
            UITooltip uiTooltip = LuaInterface.Funcs.GetObj(L, 1) as UITooltip;
            if ((UnityEngine.Object) uiTooltip == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Unity's == treats a destroyed camera as null, so in that case a real null is passed
            // to AddGameObject2Lua rather than the destroyed reference; the text and background
            // getters follow the same rule.
            if ((UnityEngine.Object) uiTooltip.uiCamera == (UnityEngine.Object) null)
                LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Object) null);
            else
                LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Object) uiTooltip.uiCamera);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int set_uiCamera(IntPtr L)
        {
            UITooltip uiTooltip = LuaInterface.Funcs.GetObj(L, 1) as UITooltip;
            if ((UnityEngine.Object) uiTooltip == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Lua nil clears the reference; any other value is fetched with GetObj and cast
            // directly, so an object that is not a Camera throws InvalidCastException instead of
            // being ignored.
            if (LuaInterface.LuaDLL.lua_isnil(L, 2))
                uiTooltip.uiCamera = (Camera) null;
            else
                uiTooltip.uiCamera = (Camera) LuaInterface.Funcs.GetObj(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int get_text(IntPtr L)
        {
            UITooltip uiTooltip = LuaInterface.Funcs.GetObj(L, 1) as UITooltip;
            if ((UnityEngine.Object) uiTooltip == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if ((UnityEngine.Object)uiTooltip.text == (UnityEngine.Object) null)
                LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Object) null);
            else
                LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Object)uiTooltip.text);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int set_text(IntPtr L)
        {
            UITooltip uiTooltip = LuaInterface.Funcs.GetObj(L, 1) as UITooltip;
            if ((UnityEngine.Object) uiTooltip == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Same nil-or-cast rule as set_uiCamera, with UILabel as the target type.
            if (LuaInterface.LuaDLL.lua_isnil(L, 2))
                uiTooltip.text = (UILabel) null;
            else
                uiTooltip.text = (UILabel) LuaInterface.Funcs.GetObj(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int get_background(IntPtr L)
        {
            UITooltip uiTooltip = LuaInterface.Funcs.GetObj(L, 1) as UITooltip;
            if ((UnityEngine.Object) uiTooltip == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if ((UnityEngine.Object)uiTooltip.background == (UnityEngine.Object) null)
                LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Object) null);
            else
                LuaInterface.LuaStatic.AddGameObject2Lua(L, (UnityEngine.Object)uiTooltip.background);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int set_background(IntPtr L)
        {
            UITooltip uiTooltip = LuaInterface.Funcs.GetObj(L, 1) as UITooltip;
            if ((UnityEngine.Object) uiTooltip == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Nil clears the sprite; any other value must resolve to a UISprite.
            if (LuaInterface.LuaDLL.lua_isnil(L, 2))
                uiTooltip.background = (UISprite) null;
            else
                uiTooltip.background = (UISprite) LuaInterface.Funcs.GetObj(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int get_appearSpeed(IntPtr L)
        {
            UITooltip uiTooltip = LuaInterface.Funcs.GetObj(L, 1) as UITooltip;
            if ((UnityEngine.Object) uiTooltip == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // The float field is widened to double because Lua numbers are pushed as doubles.
            LuaInterface.LuaDLL.lua_pushnumber(L, (double) uiTooltip.appearSpeed);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int set_appearSpeed(IntPtr L)
        {
            UITooltip uiTooltip = LuaInterface.Funcs.GetObj(L, 1) as UITooltip;
            if ((UnityEngine.Object) uiTooltip == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tonumber returns 0 for a value that is neither a number nor a numeric string, so
            // a bad argument sets the speed to 0 rather than erroring; the double is then narrowed
            // to float, so 0.1 is stored as the nearest float.
            uiTooltip.appearSpeed = (float) LuaInterface.LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int get_scalingTransitions(IntPtr L)
        {
            UITooltip uiTooltip = LuaInterface.Funcs.GetObj(L, 1) as UITooltip;
            if ((UnityEngine.Object) uiTooltip == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, uiTooltip.scalingTransitions);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int set_scalingTransitions(IntPtr L)
        {
            UITooltip uiTooltip = LuaInterface.Funcs.GetObj(L, 1) as UITooltip;
            if ((UnityEngine.Object) uiTooltip == (UnityEngine.Object) null)
            {
                LuaInterface.LuaStatic.traceback(L, (object) "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Lua truthiness applies: only nil and false give false, so passing 0 or an empty
            // string turns scaling transitions on.
            uiTooltip.scalingTransitions = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int get_isVisible(IntPtr L)
        {
            // Reads a static flag, so argument 1 is not checked and the call works with no tooltip
            // instance.
            LuaInterface.LuaDLL.lua_pushboolean(L, UITooltip.isVisible);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int ShowText(IntPtr L)
        {
            string text = (string) null;
            // The text is argument 1 because there is no receiver, so Lua must call this with a
            // dot; a colon call would put the receiver at index 1. lua_tostring converts numbers,
            // so ShowText(5) shows "5".
            text = LuaInterface.LuaDLL.lua_tostring(L, 1);
            UITooltip.ShowText(text);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // The userdata block address is the dictionary key; an address that is not found means
            // the Lua value has no live binding, and nil (true) is reported.
            IntPtr num = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            object obj = (object) null;
            if (LuaUITooltip.objs.TryGetValue(num.ToInt64(), out obj))
            {
                UITooltip uiTooltip = (UITooltip) obj;
                // Pushes true when the stored component has been destroyed, since Unity's ==
                // compares destroyed objects equal to null.
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object) uiTooltip == (UnityEngine.Object) null);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, true);
            return 1;
        }

        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
            // Values other than the three phases are ignored.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    LuaUITooltip.Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    LuaUITooltip.SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof (UITooltip));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            // The table built here is left on top for RegisterClassTable, then the single pop
            // removes it; unbind is bound to LuaStatic.dummyFunction rather than to a method of
            // this class.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.get_uiCamera));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_uiCamera");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.set_uiCamera));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_uiCamera");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.get_text));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_text");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.set_text));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_text");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.get_background));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_background");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.set_background));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_background");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.get_appearSpeed));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_appearSpeed");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.set_appearSpeed));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_appearSpeed");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.get_scalingTransitions));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_scalingTransitions");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.set_scalingTransitions));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_scalingTransitions");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.get_isVisible));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isVisible");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.ShowText));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ShowText");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaUITooltip.get_isnil));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof (UITooltip));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            // The class table stays at the bottom of this method's stack; when GetClassMetatable
            // reports one, lua_setmetatable pops the metatable pushed above it into the class
            // table.
            LuaInterface.LuaStatic.GetClassTable(L, typeof (UITooltip));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof (UITooltip)))
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            // This new table becomes the userdata metatable: it carries name and a __gc handler,
            // GameObjectGC, that Lua runs when a userdata using it is collected.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UITooltip");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            // Stack here is class table, metatable, new table; each pushvalue(-4) reaches three
            // slots below the growing top, so createcstable is called with the class table, the
            // metatable and the new table in that order, and its results are discarded.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops the third table and makes it the metatable of the userdata metatable, leaving
            // the class table and metatable on the stack.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // package.loaded.UITooltip is set to the userdata metatable, not the class table, so
            // require("UITooltip") returns that table directly.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UITooltip");
            // The global of the same name is created only when the mapper accepts UITooltip as a
            // short type name; either way the stack is left unchanged.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UITooltip"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UITooltip");
            }
            // A copy of the metatable is pushed for RegisterUserdataMetatable; the five pops match
            // the class table, metatable, package, package.loaded and this copy.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof (UITooltip));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
