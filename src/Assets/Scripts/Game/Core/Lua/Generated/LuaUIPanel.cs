using System;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaUIPanel
    {
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_depth(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, objOnLua.depth);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_depth(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            objOnLua.depth = LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_alpha(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushnumber(L, objOnLua.alpha);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_alpha(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            objOnLua.alpha = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_hasClipping(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, objOnLua.hasClipping);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_finalClipRegion(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.WriteVector4ToLua(L, objOnLua.finalClipRegion);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_localCorners(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            int count = 0;
            LuaInterface.LuaDLL.lua_newtable(L);
            UnityEngine.Vector3[] o = objOnLua.localCorners;
            for (int i = 0; i < o.Length; i++)
            {
                LuaInterface.LuaStatic.WriteVector3ToLua(L, o[i]);
                ++count;
                LuaInterface.LuaDLL.lua_pushnumber(L, count);
                LuaInterface.LuaDLL.lua_insert(L, -2);
                LuaInterface.LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_worldCorners(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            int count = 0;
            LuaInterface.LuaDLL.lua_newtable(L);
            UnityEngine.Vector3[] o = objOnLua.worldCorners;
            for (int i = 0; i < o.Length; i++)
            {
                LuaInterface.LuaStatic.WriteVector3ToLua(L, o[i]);
                ++count;
                LuaInterface.LuaDLL.lua_pushnumber(L, count);
                LuaInterface.LuaDLL.lua_insert(L, -2);
                LuaInterface.LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_canBeAnchored(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, objOnLua.canBeAnchored);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_clipping(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushinteger(L, (int)objOnLua.clipping);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_clipping(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            objOnLua.clipping = (UIDrawCall.Clipping)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_baseClipRegion(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.WriteVector4ToLua(L, objOnLua.baseClipRegion);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_baseClipRegion(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            objOnLua.baseClipRegion = LuaInterface.LuaStatic.ReadVector4FromLua(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_clipOffset(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaStatic.WriteVector2ToLua(L, objOnLua.clipOffset);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_clipOffset(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            objOnLua.clipOffset = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SetRect(IntPtr L)
        {
            UIPanel objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIPanel;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            float x = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            float y = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
            float width = (float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
            float height = (float)LuaInterface.LuaDLL.lua_tonumber(L, 5);
            objOnLua.SetRect(x, y, width, height);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int CompareFunc(IntPtr L)
        {
            UIPanel a = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                a = (UIPanel)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                a = null;
            }
            UIPanel b = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                b = (UIPanel)LuaInterface.Funcs.GetObj(L, 2);
            }
            else
            {
                b = null;
            }
            int o = UIPanel.CompareFunc(a, b);
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }

        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr ud = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIPanel objOnLua = null;
            object o = null;
            if (objs.TryGetValue(ud.ToInt64(), out o))
            {
                objOnLua = (UIPanel)o;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)objOnLua == (UnityEngine.Object)null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    {
                        LuaUIPanel.Register(L);
                        break;
                    }
                case LuaInitializeType.LUA_SET_MTLINK:
                    {
                        LuaUIPanel.SetMtLink(L);
                        break;
                    }
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    {
                        LuaStringToTypeMapper.Instance.AddClassType(typeof(UIPanel));
                        break;
                    }
            }
        }

        public static void Register(System.IntPtr L)
        {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_depth));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_depth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_depth));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_depth");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_alpha));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_alpha");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_alpha));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_alpha");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_hasClipping));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_hasClipping");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_finalClipRegion));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_finalClipRegion");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_localCorners));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_localCorners");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_worldCorners));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_worldCorners");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_canBeAnchored));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_canBeAnchored");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_clipping));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_clipping");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_clipping));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_clipping");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_baseClipRegion));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_baseClipRegion");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_baseClipRegion));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_baseClipRegion");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_clipOffset));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_clipOffset");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_clipOffset));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_clipOffset");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(SetRect));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SetRect");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(CompareFunc));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "CompareFunc");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isnil));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIPanel));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIPanel));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIPanel)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIPanel");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIPanel");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIPanel"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIPanel");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIPanel));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
