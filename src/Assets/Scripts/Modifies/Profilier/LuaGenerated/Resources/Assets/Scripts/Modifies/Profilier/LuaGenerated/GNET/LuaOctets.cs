using System;
using System.Collections.Generic;
using LuaInterface;
using GNET;
using Object = UnityEngine.Object;
using GNET.Common;

namespace LuaGenerated.LuaGNET.LuaCommon {
    public class LuaOctets {

        public LuaOctets()
        {
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int getStringUnicode(IntPtr L)
        {
            GNET.Common.Octets obj = Funcs.GetObj(L, 1) as GNET.Common.Octets;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
    
            string result = obj.getStringUnicode();
            LuaDLL.lua_pushstring(L, result);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int setStringUnicode(IntPtr L)
        {
            GNET.Common.Octets obj = Funcs.GetObj(L, 1) as GNET.Common.Octets;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            string arg0 = null;
            
            arg0 = LuaDLL.lua_tostring(L, 2);
            
            obj.setStringUnicode(arg0);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int setString(IntPtr L)
        {
            GNET.Common.Octets obj = Funcs.GetObj(L, 1) as GNET.Common.Octets;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            string arg0 = null;
            
            arg0 = LuaDLL.lua_tostring(L, 2);
            
            obj.setString(arg0);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int getString(IntPtr L)
        {
            GNET.Common.Octets obj = Funcs.GetObj(L, 1) as GNET.Common.Octets;
            if (obj == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            
            var result = obj.getString();
            LuaDLL.lua_pushstring(L, result);
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Octets(IntPtr L)
        {
            
            var result = new GNET.Common.Octets();
            LuaStatic.AddGameObject2Lua(L, result);
            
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
                LuaStringToTypeMapper.Instance.AddClassType(typeof(GNET.Common.Octets));
                break;
            }
        }

        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, getStringUnicode);
            LuaDLL.lua_setfield(L, -2, "getStringUnicode");
            LuaDLL.lua_pushcfunction(L, setStringUnicode);
            LuaDLL.lua_setfield(L, -2, "setStringUnicode");
            LuaDLL.lua_pushcfunction(L, setString);
            LuaDLL.lua_setfield(L, -2, "setString");
            LuaDLL.lua_pushcfunction(L, getString);
            LuaDLL.lua_setfield(L, -2, "getString");
            LuaDLL.lua_pushcfunction(L, Octets);
            LuaDLL.lua_setfield(L, -2, "Octets");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            LuaDLL.lua_pushcfunction(L, getBytes);
            LuaDLL.lua_setfield(L, -2, "getBytes");
            LuaDLL.lua_pushcfunction(L, replace);
            LuaDLL.lua_setfield(L, -2, "replace");
            LuaDLL.lua_pushcfunction(L, fromString);
            LuaDLL.lua_setfield(L, -2, "fromString");
            LuaStatic.RegisterClassTable(L, typeof(GNET.Common.Octets));
            LuaDLL.lua_pop(L, 1); 
        }
        
        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(GNET.Common.Octets));
            if (LuaStatic.GetClassMetatable(L, typeof(GNET.Common.Octets))) {
                LuaDLL.lua_setmetatable(L, -2);
            }
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Octets");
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
            LuaDLL.lua_setfield(L, -2, "GNET.Common.Octets");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Octets")) {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Octets");
            }
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(GNET.Common.Octets));
            LuaDLL.lua_pop(L, 5);
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int getBytes(IntPtr L)
        {
            try {
            
                IntPtr selfPtr = LuaDLL.lua_touserdata(L, 1);
                GNET.Common.Octets self = null;
                object tmpObj = null;
                
                if (LuaStatic.objs.TryGetValue(selfPtr.ToInt64(), out tmpObj))
                {
                    self = (GNET.Common.Octets)tmpObj;
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                                                                                
                
                			
			    var result = self.getBytes();
			    LuaDLL.lua_pushlstring(L,result,result.Length);
			    return 1;
            } catch (System.Exception e) {
                string msg = e.ToString();
                LuaStatic.traceback(L, msg);
                LuaDLL.lua_error(L);
                return 1;
            }
            
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int replace(IntPtr L)
        {
            try {
            
                IntPtr selfPtr = LuaDLL.lua_touserdata(L, 1);
                GNET.Common.Octets self = null;
                object tmpObj = null;
                
                if (LuaStatic.objs.TryGetValue(selfPtr.ToInt64(), out tmpObj))
                {
                    self = (GNET.Common.Octets)tmpObj;
                }
                else
                {
                    LuaStatic.traceback(L, "Lua traceback:");
                    LuaDLL.lua_error(L);
                    return 1;
                }
                                                                
                var arg0 = default(byte[]);                
                if (LuaDLL.lua_isuserdata(L, 2))
                {
                    var arg0_t = LuaStatic.CheckObj<ByteArray>(L, 2);
                    arg0 = arg0_t.bytes;
                }
                else
                {
                    arg0 = LuaDLL.lua_tolstring(L, 2);
                }
                var result = self.replace(arg0);
                
                string returnType = result != null ? result.GetType().Name : string.Empty;
                if (LuaDLL.lua_isstring(L, 3)) { returnType = LuaDLL.lua_tostring(L, 3); }

                if (result == null) {
                     LuaStatic.AddGameObject2Lua(L, null);
                } else {
                    LuaStatic.AddGameObject2Lua(L, result);
                }

                return 1;
            } catch (System.Exception e) {
                string msg = e.ToString();
                LuaStatic.traceback(L, msg);
                LuaDLL.lua_error(L);
                return 1;
            }
            
        }
        
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int fromString(IntPtr L)
        {
            
            var arg0 = default(byte[]);
            
			arg0 = LuaDLL.lua_tolstring(L, -1);
			
            var result = new GNET.Common.Octets(arg0);
			LuaStatic.AddGameObject2Lua(L, result);
			
            return 1;
        }
        
    }
}
