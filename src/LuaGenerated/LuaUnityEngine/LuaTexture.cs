using System;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
    public class LuaTexture
    {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_height(IntPtr L)
        {
            UnityEngine.Texture lhs = Funcs.GetObj(L, 1) as UnityEngine.Texture;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, lhs.height);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_height(IntPtr L)
        {
            UnityEngine.Texture lhs = Funcs.GetObj(L, 1) as UnityEngine.Texture;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            lhs.height = LuaDLL.lua_tointeger(L, 2);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_width(IntPtr L)
        {
            UnityEngine.Texture lhs = Funcs.GetObj(L, 1) as UnityEngine.Texture;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, lhs.width);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_width(IntPtr L)
        {
            UnityEngine.Texture lhs = Funcs.GetObj(L, 1) as UnityEngine.Texture;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            lhs.width = LuaDLL.lua_tointeger(L, 2);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_wrapMode(IntPtr L)
        {
            UnityEngine.Texture lhs = Funcs.GetObj(L, 1) as UnityEngine.Texture;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaDLL.lua_pushinteger(L, (int)lhs.wrapMode);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_wrapMode(IntPtr L)
        {
            UnityEngine.Texture lhs = Funcs.GetObj(L, 1) as UnityEngine.Texture;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            lhs.wrapMode = (UnityEngine.TextureWrapMode)LuaDLL.lua_tointeger(L, 2);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr userdata = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.Texture target = null;
            object value = null;
            if (objs.TryGetValue(userdata.ToInt64(), out value))
            {
                target = (UnityEngine.Texture)value;
                LuaDLL.lua_pushboolean(L, target == null);
            }
            else
            {
                LuaDLL.lua_pushboolean(L, true);
            }

            return 1;
        }

        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaStatic.objs;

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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Texture));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_height);
            LuaDLL.lua_setfield(L, -2, "get_height");

            LuaDLL.lua_pushcfunction(L, set_height);
            LuaDLL.lua_setfield(L, -2, "set_height");

            LuaDLL.lua_pushcfunction(L, get_width);
            LuaDLL.lua_setfield(L, -2, "get_width");

            LuaDLL.lua_pushcfunction(L, set_width);
            LuaDLL.lua_setfield(L, -2, "set_width");

            LuaDLL.lua_pushcfunction(L, get_wrapMode);
            LuaDLL.lua_setfield(L, -2, "get_wrapMode");

            LuaDLL.lua_pushcfunction(L, set_wrapMode);
            LuaDLL.lua_setfield(L, -2, "set_wrapMode");

            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Texture));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Texture));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Texture)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Texture");
            LuaDLL.lua_setfield(L, -2, "name");

            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");

            LuaDLL.lua_newtable(L);


            // create the cs table
            LuaDLL.lua_getglobal(L, "createcstable");
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pcall(L, 3, 0, 0);


            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Texture");


            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Texture"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Texture");
            }

            // Make this table the global metatable for this type
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Texture));

            LuaDLL.lua_pop(L, 5);
        }
    }
}
