using System;
using System.Collections.Generic;

namespace LuaGenerated
{
    public class LuaUICamera
    {
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_hoveredObject(IntPtr L)
        {
            if ((UnityEngine.Object)UICamera.hoveredObject == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, UICamera.hoveredObject);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_cachedCamera(IntPtr L)
        {
            UICamera objOnLua = LuaInterface.Funcs.GetObj(L, 1) as UICamera;
            if ((UnityEngine.Object)objOnLua == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            if ((UnityEngine.Object)objOnLua.cachedCamera == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, objOnLua.cachedCamera);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_mainCamera(IntPtr L)
        {
            if ((UnityEngine.Object)UICamera.mainCamera == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, UICamera.mainCamera);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_currentCamera(IntPtr L)
        {
            if ((UnityEngine.Object)UICamera.currentCamera == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, UICamera.currentCamera);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_selectedObject(IntPtr L)
        {
            if ((UnityEngine.Object)UICamera.selectedObject == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, UICamera.selectedObject);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_selectedObject(IntPtr L)
        {
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                UICamera.selectedObject = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                UICamera.selectedObject = null;
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_lastEventPosition(IntPtr L)
        {
            LuaInterface.LuaStatic.WriteVector2ToLua(L, UICamera.lastEventPosition);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_lastEventPosition(IntPtr L)
        {
            UICamera.lastEventPosition = (UnityEngine.Vector2)LuaInterface.LuaStatic.ReadVector2FromLua(L, 1);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_currentTouch(IntPtr L)
        {
            if (UICamera.currentTouch == null)
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaInterface.LuaStatic.AddGameObject2Lua(L, UICamera.currentTouch);
            }
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_currentTouch(IntPtr L)
        {
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                UICamera.currentTouch = (UICamera.MouseOrTouch)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                UICamera.currentTouch = null;
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Raycast(IntPtr L)
        {
            UnityEngine.Vector3 inPos = LuaInterface.LuaStatic.ReadVector3FromLua(L, 1);
            bool o = UICamera.Raycast(inPos);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int Notify(IntPtr L)
        {
            UnityEngine.GameObject go = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                go = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                go = null;
            }
            string funcName = LuaInterface.LuaDLL.lua_tostring(L, 2);
            System.Object obj = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 3))
            {
                obj = (System.Object)LuaInterface.Funcs.GetObj(L, 3);
            }
            else
            {
                obj = null;
            }
            UICamera.Notify(go, funcName, obj);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int SimulateNotify(IntPtr L)
        {
            UnityEngine.GameObject go = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 1))
            {
                go = (UnityEngine.GameObject)LuaInterface.Funcs.GetObj(L, 1);
            }
            else
            {
                go = null;
            }
            string funcName = LuaInterface.LuaDLL.lua_tostring(L, 2);
            System.Object obj = null;
            if (!LuaInterface.LuaDLL.lua_isnil(L, 3))
            {
                obj = (System.Object)LuaInterface.Funcs.GetObj(L, 3);
            }
            else
            {
                obj = null;
            }
            UICamera.SimulateNotify(go, funcName, obj);
            return 0;
        }

        public static readonly Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr ud = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            UICamera objOnLua = null;
            object o = null;
            if (objs.TryGetValue(ud.ToInt64(), out o))
            {
                objOnLua = (UICamera)o;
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
                        LuaUICamera.Register(L);
                        break;
                    }
                case LuaInitializeType.LUA_SET_MTLINK:
                    {
                        LuaUICamera.SetMtLink(L);
                        break;
                    }
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    {
                        LuaStringToTypeMapper.Instance.AddClassType(typeof(UICamera));
                        break;
                    }
            }
        }

        public static void Register(System.IntPtr L)
        {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_hoveredObject));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_hoveredObject");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_cachedCamera));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_cachedCamera");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_mainCamera));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_mainCamera");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_currentCamera));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_currentCamera");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_selectedObject));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_selectedObject");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_selectedObject));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_selectedObject");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_lastEventPosition));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_lastEventPosition");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_lastEventPosition));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_lastEventPosition");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_currentTouch));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_currentTouch");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(set_currentTouch));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_currentTouch");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(Raycast));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Raycast");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(Notify));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "Notify");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(SimulateNotify));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "SimulateNotify");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isnil));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(UICamera));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(UICamera));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(UICamera)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "UICamera");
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
            LuaInterface.LuaDLL.lua_setfield(L, -2, "UICamera");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("UICamera"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "UICamera");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(UICamera));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
