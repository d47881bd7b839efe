/*
 * Exposes SpringPanel to Lua through C functions that read the Lua stack and push at most one
 * result: the static current panel, the target and strength of an instance, and the static Begin
 * call. Instance accessors take the panel at index 1 and raise a Lua error with a traceback when
 * it is missing or of another type. Vector3 values move through LuaStatic.ReadVector3FromLua and
 * WriteVector3ToLua. Initialize, Register and SetMtLink follow the same registration sequence as
 * LuaSpeechChat, publishing the class under the name SpringPanel.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated
{
    public class LuaSpringPanel
    {
        public LuaSpringPanel() {}

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_current(System.IntPtr L)
        {	
			// When no panel is current, null is handed to AddGameObject2Lua explicitly.
			if(SpringPanel.current==null)
			{
				LuaStatic.AddGameObject2Lua (L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua (L, SpringPanel.current);
			}
			return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_current(System.IntPtr L)
        {
			// nil clears the static current panel, while any other value is cast directly, so an
			// object that is not a SpringPanel throws.
			if (!LuaDLL.lua_isnil(L, 1))
			{
				SpringPanel.current=(SpringPanel)Funcs.GetObj(L, 1);
			}
			else
			{
				SpringPanel.current=null;
			}
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_target(System.IntPtr L)
        {
			SpringPanel obj = Funcs.GetObj(L, 1) as SpringPanel;
			
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error (L);
				return 1;
			}
            // The target is pushed as one Lua value through WriteVector3ToLua.
            LuaStatic.WriteVector3ToLua(L,obj.target);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_target(System.IntPtr L)
        {
			SpringPanel obj = Funcs.GetObj(L, 1) as SpringPanel;
			
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error (L);
				return 1;
			}
            UnityEngine.Vector3 v;v=default(UnityEngine.Vector3);
			// The new target comes from argument 2, replacing the default set just before.
			v=LuaStatic.ReadVector3FromLua(L,2);
			obj.target=v;
			return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_strength(System.IntPtr L)
        {
			SpringPanel obj = Funcs.GetObj(L, 1) as SpringPanel;
			
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error (L);
				return 1;
			}
            LuaDLL.lua_pushnumber(L,obj.strength);
            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_strength(System.IntPtr L)
        {
			SpringPanel obj = Funcs.GetObj(L, 1) as SpringPanel;
			
			if (obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error (L);
				return 1;
			}
            // The Lua number is narrowed to float, so 8.0 stays 8.0 while extra double precision
            // is dropped.
            obj.strength=(float)LuaDLL.lua_tonumber(L,2);
            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int Begin(System.IntPtr L)
        {			
			UnityEngine.GameObject go = null;
			// Begin is static and reads no receiver. Its arguments are the GameObject (nil gives
			// null), the position at index 2 and the strength at index 3.
			if (!LuaDLL.lua_isnil(L, 1))
			{
				go=(UnityEngine.GameObject)Funcs.GetObj(L, 1);
			}
			else
			{
				go=null;
			}
			UnityEngine.Vector3 pos;pos=default(UnityEngine.Vector3);
			pos=LuaStatic.ReadVector3FromLua(L,2);
			
			float strength = 0;
			strength = (float)LuaDLL.lua_tonumber(L, 3);
			
			// The SpringPanel returned by Begin is pushed as the single result.
			SpringPanel ret = SpringPanel.Begin(go, pos, strength);
			if (ret == null)
			{
				LuaStatic.AddGameObject2Lua (L, null);
			}
			else
			{
				LuaStatic.AddGameObject2Lua (L, ret);
			}
			return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {	
            // The address is looked up in the shared objs map, and true is pushed when it is
            // unknown or the stored SpringPanel compares equal to null.
            IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            SpringPanel csobj = null;
            object o = null;
            if (objs.TryGetValue(udata.ToInt64(), out o))
            {
                csobj = (SpringPanel)o;
                LuaDLL.lua_pushboolean(L, csobj == null);
            }
            else LuaDLL.lua_pushboolean(L, true);
            return 1;
        }

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // Each phase runs one step, and other LuaInitializeType values do nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER:
                    Register(L);
                    break;
                case LuaInitializeType.LUA_SET_MTLINK:
                    SetMtLink(L);
                    break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME:
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(SpringPanel));
                    break;
            }
        }

        public static void Register(System.IntPtr L)
        {			
            // Getter and setter pairs are stored under their get_ and set_ names in the table kept
            // on top of the stack.
            LuaDLL.lua_newtable (L);
            LuaDLL.lua_pushcfunction (L, get_current);
            LuaDLL.lua_setfield(L, -2, "get_current");
            LuaDLL.lua_pushcfunction (L, set_current);
            LuaDLL.lua_setfield(L, -2, "set_current");

            LuaDLL.lua_pushcfunction (L, get_target);
            LuaDLL.lua_setfield(L, -2, "get_target");
            LuaDLL.lua_pushcfunction (L, set_target);
            LuaDLL.lua_setfield(L, -2, "set_target");

            LuaDLL.lua_pushcfunction (L, get_strength);
            LuaDLL.lua_setfield(L, -2, "get_strength");
            LuaDLL.lua_pushcfunction (L, set_strength);
            LuaDLL.lua_setfield(L, -2, "set_strength");

            LuaDLL.lua_pushcfunction (L, Begin);
            LuaDLL.lua_setfield(L, -2, "Begin");
            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");
            // The filled table is handed to RegisterClassTable and then popped.
            LuaStatic.RegisterClassTable(L, typeof(SpringPanel));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // The stack handling matches LuaSpeechChat.SetMtLink. The userdata metatable carries
            // the name and the __gc finalizer, and createcstable gets the class table, that
            // metatable and a fresh table.
            LuaStatic.GetClassTable(L, typeof(SpringPanel));
            if (LuaStatic.GetClassMetatable(L, typeof(SpringPanel)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "SpringPanel");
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
            // package.loaded.SpringPanel gets the userdata metatable, and so does the global when
            // the mapper accepts the short name.
            LuaDLL.lua_setfield(L, -2, "SpringPanel");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("SpringPanel"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "SpringPanel");//globle Name is occurred together with c# Type Name
            }
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(SpringPanel));
            // Clears the class table, the metatable, package, loaded and the copy passed to
            // RegisterUserdataMetatable.
            LuaDLL.lua_pop(L, 5);
        }

        /// <summary>
        /// Holds the same dictionary instance as LuaStatic.objs, which get_isnil searches.
        /// </summary>
        public static readonly Dictionary<long, object> objs = LuaStatic.objs;
    }
}
