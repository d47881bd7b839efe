using System;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaUIButton
    {
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isEnabled(IntPtr L)
        {
            UIButton objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIButton;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, objOnLua.isEnabled);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_isEnabled(IntPtr L)
        {
            UIButton objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIButton;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            objOnLua.isEnabled = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_current(IntPtr L)
        {
            if ((UnityEngine.Object)UIButton.current == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, UIButton.current);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_current(IntPtr L)
        {
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                UIButton.current = (UIButton)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                UIButton.current = null;
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_onClick(IntPtr L)
        {
            UIButton objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIButton;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            int count = 0;
            LuaInterface.LuaDLL.lua_newtable(L);
            List<EventDelegate> o = objOnLua.onClick;
            for (int i = 0; i < o.Count; i++)
            {
                if (o[i] == null)
                {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
                }
                else
                {
                    LuaInterface.LuaStatic.AddGameObject2Lua(L, o[i]);
                }
                ++count;
                LuaInterface.LuaDLL.lua_pushnumber(L, count);
                LuaInterface.LuaDLL.lua_insert(L, -2);
                LuaInterface.LuaDLL.lua_settable(L, -3);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_onClick(IntPtr L)
        {
            UIButton objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UIButton;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            objOnLua.onClick = new List<EventDelegate>();
            for (int i = 0, imax = LuaInterface.LuaDLL.lua_objlen(L, 2); i < imax; i++)
            {
                EventDelegate item = null;
                LuaInterface.LuaDLL.lua_pushinteger(L, i + 1);
                LuaInterface.LuaDLL.lua_gettable(L, 2);
                if (!LuaInterface.LuaDLL.lua_isnil(L, -1))
                {
                    item = (EventDelegate)LuaInterface.Funcs.GetObj(L, -1);
                }
                LuaInterface.LuaDLL.lua_pop(L, 1);
                objOnLua.onClick.Add(item);
            }
            return 0;
        }

        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr ud = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UIButton objOnLua = null;
            object o = null;
            if (objs.TryGetValue(ud.ToInt64(), out o))
            {
                objOnLua = (UIButton)o;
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
                        LuaUIButton.Register(L);
                        break;
                    }
                case LuaInitializeType.LUA_SET_MTLINK:
                    {
                        LuaUIButton.SetMtLink(L);
                        break;
                    }
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    {
                        LuaStringToTypeMapper.Instance.AddClassType(typeof(UIButton));
                        break;
                    }
            }
        }

        public static void Register(System.IntPtr L)
        {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isEnabled));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isEnabled");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_isEnabled));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_isEnabled");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_current));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_current");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_current));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_current");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_onClick));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_onClick");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_onClick));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_onClick");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isnil));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UIButton));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UIButton));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UIButton)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UIButton");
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
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UIButton");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UIButton"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UIButton");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UIButton));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
