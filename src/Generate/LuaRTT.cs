/*
 * Exposes the pic field of RTT to Lua through native-callable functions, each taking the RTT from
 * stack index 1. Initialize runs in phases. LUA_REGISTER builds the function table and passes it
 * to RegisterClassTable. LUA_SET_MTLINK gives the class table a metatable and publishes a new
 * metatable in package.loaded, and also as a global when the short name is valid.
 * LUA_ADD_TYPE_NAME records the type with the string-to-type mapper. The objs field aliases
 * LuaStatic.objs, the map from userdata addresses to managed objects that get_isnil consults.
 */
namespace LuaGenerated
{
    using System;
    using LuaInterface;

    public class LuaRTT
    {
        public readonly static System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_pic(IntPtr L)
        {
            RTT obj = LuaInterface.Funcs.GetObj(L, 1) as RTT;
			// Casting both sides to UnityEngine.Object uses Unity's equality, so an RTT that Unity
			// reports destroyed is rejected here just like a missing one.
			if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            // The same Unity comparison applies to pic, so a destroyed texture is handed on as
            // null rather than as the stale reference.
            if ((UnityEngine.Object)obj.pic == (UnityEngine.Object)null)
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, null);
			}
			else
			{
				LuaInterface.LuaStatic.AddGameObject2Lua(L, obj.pic);
			}

            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int set_pic(IntPtr L)
        {
            RTT obj = LuaInterface.Funcs.GetObj(L, 1) as RTT;
			if ((UnityEngine.Object)obj == (UnityEngine.Object)null)
			{
				LuaInterface.LuaStatic.traceback(L, "nullobj call");
				LuaInterface.LuaDLL.lua_error(L);
				return 1;
			}
            // Lua nil clears the field. Any other value is cast directly, so an argument that is
            // not a RenderTexture throws InvalidCastException rather than raising a Lua error.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
			{
				obj.pic = (UnityEngine.RenderTexture)LuaInterface.Funcs.GetObj(L, 2);
			}
			else
			{
				obj.pic = null;
			}

            return 0;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            // Unlike the accessors, this looks the userdata address up in objs directly and never
            // raises the nullobj error. An address with no entry yields true, and so does an entry
            // whose RTT Unity reports destroyed.
            IntPtr nativeObject = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            RTT obj = null;
            System.Object gObj = null;

            if (LuaRTT.objs.TryGetValue(nativeObject.ToInt64(), out gObj))
            {
                obj = (RTT)gObj;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)obj == (UnityEngine.Object)null);
            }
            else
            {
                 LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }


        public static void Initialize(IntPtr L, LuaInitializeType initializeType)
        {
			switch (initializeType)
			{
			case LuaInitializeType.LUA_REGISTER:
				Register(L);
				break;
			case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink(L);
				break;
			case LuaInitializeType.LUA_ADD_TYPE_NAME:
				LuaStringToTypeMapper.Instance.AddClassType(typeof(RTT));
				break;
			}
        }

        public static void Register(IntPtr L)
        {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_pic);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_pic");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_pic);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_pic");

            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");

            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
			LuaInterface.LuaStatic.RegisterClassTable(L, typeof(RTT));
            // Removes the function table, which RegisterClassTable received while it was still on
            // top of the stack.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(RTT));
			// lua_setmetatable(L, -2) uses the top value as the class table's metatable, so this
			// relies on GetClassMetatable having pushed one when it returns true.
			if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(RTT)))
			{
				LuaInterface.LuaDLL.lua_setmetatable(L, -2);
			}
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "RTT");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");

            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            
            LuaInterface.LuaDLL.lua_newtable(L);
            // Stack is class table, new metatable, empty table. Each pushvalue(-4) below copies
            // the next of those three, so createcstable receives them in that order and pcall
            // keeps no results.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // The empty table becomes the metatable of the new metatable, leaving the class table
            // and new metatable beneath package.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            // Storing the new metatable in package.loaded makes require "RTT" return it.
            LuaInterface.LuaDLL.lua_setfield(L, -2, "RTT");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("RTT"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "RTT");
            }

			LuaInterface.LuaDLL.lua_pushvalue(L, -3);
			LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(RTT));

			// The five values are the class table, new metatable, package, package.loaded and the
			// copy pushed for RegisterUserdataMetatable; any push added above must change this
			// count.
			LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
