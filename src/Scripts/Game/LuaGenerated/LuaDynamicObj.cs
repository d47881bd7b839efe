/*
 * Binds DynamicObj to Lua with no property accessors: Register stores only get_isnil and a no-op
 * unbind in the class table. SetMtLink builds the instance metatable with a name and a __gc hook,
 * publishes it through package.loaded and possibly a global, and registers it as the userdata
 * metatable. Initialize picks the step for each phase.
 */
namespace LuaGenerated
{
    public class LuaDynamicObj
    {
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            System.IntPtr ptr;
            DynamicObj target;
            object value;
            // The userdata address in slot 1 keys the shared objs dictionary. A found entry
            // reports nil only when Unity equality says the DynamicObj is null or destroyed, and a
            // missing entry reports true.
            ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            if (objs.TryGetValue(ptr.ToInt64(), out value))
            {
                target = (DynamicObj)value;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)target == (UnityEngine.Object)null);
            }
            else
            {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        /// <summary>
        /// Alias of LuaStatic.objs, the same dictionary the CoolDownComponet binding reads.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER: Register(L); break;
                case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(DynamicObj)); break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // DynamicObj exposes no properties, so besides get_isnil the table holds only unbind,
            // mapped to a no-op.
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(DynamicObj));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(DynamicObj));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(DynamicObj)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "DynamicObj");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            // The three -4 copies are the class table, the instance metatable holding name and
            // __gc, and the empty table that becomes its metatable once createcstable runs.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "DynamicObj");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("DynamicObj"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "DynamicObj");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(DynamicObj));
            // Removes the five values this method left: class table, instance table, package,
            // package.loaded and the copy passed to RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
