using System;
using LuaInterface;

namespace LuaGenerated.LuaUnityEngine
{
    public class LuaMaterial
    {
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_color(IntPtr L)
        {
            UnityEngine.Material lhs = Funcs.GetObj(L, 1) as UnityEngine.Material;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            LuaStatic.AddGameObject2Lua(L, lhs.color);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_color(IntPtr L)
        {
            UnityEngine.Material lhs = Funcs.GetObj(L, 1) as UnityEngine.Material;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (!LuaDLL.lua_isnil(L, 2))
            {
                lhs.color = (UnityEngine.Color)Funcs.GetObj(L, 2);
            }
            else
            {
                lhs.color = default(UnityEngine.Color);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_mainTexture(IntPtr L)
        {
            UnityEngine.Material lhs = Funcs.GetObj(L, 1) as UnityEngine.Material;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (lhs.mainTexture == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, lhs.mainTexture);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_mainTexture(IntPtr L)
        {
            UnityEngine.Material lhs = Funcs.GetObj(L, 1) as UnityEngine.Material;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (!LuaDLL.lua_isnil(L, 2))
            {
                lhs.mainTexture = (UnityEngine.Texture)Funcs.GetObj(L, 2);
            }
            else
            {
                lhs.mainTexture = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_shader(IntPtr L)
        {
            UnityEngine.Material lhs = Funcs.GetObj(L, 1) as UnityEngine.Material;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (lhs.shader == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, lhs.shader);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int set_shader(IntPtr L)
        {
            UnityEngine.Material lhs = Funcs.GetObj(L, 1) as UnityEngine.Material;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            if (!LuaDLL.lua_isnil(L, 2))
            {
                lhs.shader = (UnityEngine.Shader)Funcs.GetObj(L, 2);
            }
            else
            {
                lhs.shader = null;
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int GetTexture(IntPtr L)
        {
            UnityEngine.Material lhs = Funcs.GetObj(L, 1) as UnityEngine.Material;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            string name = LuaDLL.lua_tostring(L, 2);
            UnityEngine.Texture o = lhs.GetTexture(name);
            if (o == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, o);
            }

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int HasProperty(IntPtr L)
        {
            UnityEngine.Material lhs = Funcs.GetObj(L, 1) as UnityEngine.Material;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            string name = LuaDLL.lua_tostring(L, 2);
            bool o = lhs.HasProperty(name);
            LuaDLL.lua_pushboolean(L, o);

            return 1;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int SetTexture(IntPtr L)
        {
            UnityEngine.Material lhs = Funcs.GetObj(L, 1) as UnityEngine.Material;
            if (lhs == null)
            {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }

            string name = LuaDLL.lua_tostring(L, 2);
            UnityEngine.Texture value = null;
            if (!LuaDLL.lua_isnil(L, 3))
            {
                value = (UnityEngine.Texture)Funcs.GetObj(L, 3);
            }
            else
            {
                value = null;
            }

            lhs.SetTexture(name, value);

            return 0;
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int get_isnil(IntPtr L)
        {
            IntPtr userdata = LuaDLL.lua_touserdata(L, 1);
            UnityEngine.Material target = null;
            object value = null;
            if (objs.TryGetValue(userdata.ToInt64(), out value))
            {
                target = (UnityEngine.Material)value;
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(UnityEngine.Material));
                    break;
            }
        }

        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushcfunction(L, get_color);
            LuaDLL.lua_setfield(L, -2, "get_color");

            LuaDLL.lua_pushcfunction(L, set_color);
            LuaDLL.lua_setfield(L, -2, "set_color");

            LuaDLL.lua_pushcfunction(L, get_mainTexture);
            LuaDLL.lua_setfield(L, -2, "get_mainTexture");

            LuaDLL.lua_pushcfunction(L, set_mainTexture);
            LuaDLL.lua_setfield(L, -2, "set_mainTexture");

            LuaDLL.lua_pushcfunction(L, get_shader);
            LuaDLL.lua_setfield(L, -2, "get_shader");

            LuaDLL.lua_pushcfunction(L, set_shader);
            LuaDLL.lua_setfield(L, -2, "set_shader");

            LuaDLL.lua_pushcfunction(L, GetTexture);
            LuaDLL.lua_setfield(L, -2, "GetTexture");

            LuaDLL.lua_pushcfunction(L, HasProperty);
            LuaDLL.lua_setfield(L, -2, "HasProperty");

            LuaDLL.lua_pushcfunction(L, SetTexture);
            LuaDLL.lua_setfield(L, -2, "SetTexture");

            LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaDLL.lua_setfield(L, -2, "get_isnil");

            LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
            LuaDLL.lua_setfield(L, -2, "unbind");

            LuaStatic.RegisterClassTable(L, typeof(UnityEngine.Material));
            LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(UnityEngine.Material));
            if (LuaStatic.GetClassMetatable(L, typeof(UnityEngine.Material)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }

            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "Material");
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
            LuaDLL.lua_setfield(L, -2, "UnityEngine.Material");


            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("Material"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "Material");
            }

            // Make this table the global metatable for this type
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(UnityEngine.Material));

            LuaDLL.lua_pop(L, 5);
        }
    }
}
