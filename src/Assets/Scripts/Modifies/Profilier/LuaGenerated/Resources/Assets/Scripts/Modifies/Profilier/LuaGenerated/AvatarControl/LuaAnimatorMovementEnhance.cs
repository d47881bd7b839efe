using System;
using System.Collections.Generic;
using AvatarControl;
using UnityEngine;
using LuaInterface;

namespace LuaGenerated.LuaAvatarControl {
    public class LuaAnimatorMovementEnhance {

        public LuaAnimatorMovementEnhance()
        {
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_FunctionEnabled(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
    
            LuaDLL.lua_pushboolean(L, obj.FunctionEnabled);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_FunctionEnabled(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
    
            obj.FunctionEnabled = LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get__target(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
    
            if (obj._target == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, obj._target);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set__target(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
    
            if (!LuaDLL.lua_isnil(L, 2))
            {
                obj._target = (UnityEngine.Transform)Funcs.GetObj(L, 2);
            }
            else
            {
                obj._target = null;
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Enable(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            obj.Enable();
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetDestFaceDir(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            UnityEngine.Vector3 arg0;
            arg0 = default(UnityEngine.Vector3);
            
            UnityEngine.Vector3 lua_tmp_v3 = LuaStatic.ReadVector3FromLua(L, 2);
            arg0 = lua_tmp_v3;
            
            bool arg1;
            arg1 = LuaDLL.lua_toboolean(L, 3);
            
            obj.SetDestFaceDir(arg0, arg1);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetDestFaceAngle(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            float arg0;
            arg0 = 0;
            
            arg0 = (float)LuaDLL.lua_tonumber(L, 2);
            
            bool arg1;
            arg1 = LuaDLL.lua_toboolean(L, 3);
            
            obj.SetDestFaceAngle(arg0, arg1);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetDestFaceAngle(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            var result = obj.GetDestFaceAngle();
            LuaDLL.lua_pushnumber(L, result);
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetCurrentAngle(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            var result = obj.GetCurrentAngle();
            LuaDLL.lua_pushnumber(L, result);
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int AddBodyNode(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            UnityEngine.Transform arg0 = null;
            
            if (!LuaDLL.lua_isnil(L, 2))
            {
			    arg0 = (UnityEngine.Transform)Funcs.GetObj(L, 2);
            }
            else
            {
                arg0 = null;
            }
            
            float arg1;
            arg1 = 0;
            
            arg1 = (float)LuaDLL.lua_tonumber(L, 3);
            
            float arg2;
            arg2 = 0;
            
            arg2 = (float)LuaDLL.lua_tonumber(L, 4);
            
            obj.AddBodyNode(arg0, arg1, arg2);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int ClearBodyNode(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            obj.ClearBodyNode();
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetRotateSpeed(IntPtr L)
        {
            AnimatorMovementEnhance obj = Funcs.GetObj(L, 1) as AnimatorMovementEnhance;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            float arg0;
            arg0 = 0;
            
            arg0 = (float)LuaDLL.lua_tonumber(L, 2);
            
            float arg1;
            arg1 = 0;
            
            arg1 = (float)LuaDLL.lua_tonumber(L, 3);
            
            obj.SetRotateSpeed(arg0, arg1);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr selfPtr = LuaDLL.lua_touserdata(L, 1);
            AnimatorMovementEnhance self = null;
            object tmpObj = null;
            
            if (objs.TryGetValue(selfPtr.ToInt64(), out tmpObj))
            {
                self = (AnimatorMovementEnhance)tmpObj;
                LuaDLL.lua_pushboolean(L, (UnityEngine.Object)self == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }
            
            return 1;
        }

        public static readonly Dictionary<long, object> objs = LuaStatic.objs;

        public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
            case LuaInitializeType.LUA_REGISTER:
                Register(L);
                break;
            case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);
                break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(AvatarControl.AnimatorMovementEnhance));
                break;
            }
        }

        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_FunctionEnabled);
            LuaDLL.lua_setfield(L, -2, "get_FunctionEnabled");
            LuaDLL.lua_pushcfunction(L, set_FunctionEnabled);
            LuaDLL.lua_setfield(L, -2, "set_FunctionEnabled");
            LuaDLL.lua_pushcfunction(L, get__target);
            LuaDLL.lua_setfield(L, -2, "get__target");
            LuaDLL.lua_pushcfunction(L, set__target);
            LuaDLL.lua_setfield(L, -2, "set__target");
            LuaDLL.lua_pushcfunction(L, Enable);
            LuaDLL.lua_setfield(L, -2, "Enable");
            LuaDLL.lua_pushcfunction(L, SetDestFaceDir);
            LuaDLL.lua_setfield(L, -2, "SetDestFaceDir");
            LuaDLL.lua_pushcfunction(L, SetDestFaceAngle);
            LuaDLL.lua_setfield(L, -2, "SetDestFaceAngle");
            LuaDLL.lua_pushcfunction(L, GetDestFaceAngle);
            LuaDLL.lua_setfield(L, -2, "GetDestFaceAngle");
            LuaDLL.lua_pushcfunction(L, GetCurrentAngle);
            LuaDLL.lua_setfield(L, -2, "GetCurrentAngle");
            LuaDLL.lua_pushcfunction(L, AddBodyNode);
            LuaDLL.lua_setfield(L, -2, "AddBodyNode");
            LuaDLL.lua_pushcfunction(L, ClearBodyNode);
            LuaDLL.lua_setfield(L, -2, "ClearBodyNode");
            LuaDLL.lua_pushcfunction(L, SetRotateSpeed);
            LuaDLL.lua_setfield(L, -2, "SetRotateSpeed");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaStatic.RegisterClassTable(L, typeof(AvatarControl.AnimatorMovementEnhance));
            LuaDLL.lua_pop(L, 1); 
        }
        
        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(AvatarControl.AnimatorMovementEnhance));
            if (LuaStatic.GetClassMetatable(L, typeof(AvatarControl.AnimatorMovementEnhance))) {
                LuaDLL.lua_setmetatable(L, -2);
            }
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "AnimatorMovementEnhance");
            LuaDLL.lua_setfield(L, -2, "name");
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "AvatarControl.AnimatorMovementEnhance");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("AnimatorMovementEnhance")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "AnimatorMovementEnhance");
            }
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(AvatarControl.AnimatorMovementEnhance));
            LuaDLL.lua_pop(L, 5);
        }
        
    }
}
