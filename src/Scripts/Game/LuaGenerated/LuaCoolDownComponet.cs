/*
 * Exposes CoolDownComponet to Lua through static C callbacks. Property accessors take the target
 * component from stack slot 1 and any new value from slot 2. get_isnil reports whether a Lua
 * handle still maps to a live object. Initialize runs once per phase: LUA_REGISTER builds the
 * accessor table and passes it to RegisterClassTable, LUA_SET_MTLINK builds the instance metatable
 * and publishes it through package.loaded and possibly a global, and LUA_ADD_TYPE_NAME records the
 * type with LuaStringToTypeMapper. Handle lookups use the objs dictionary, which is the same
 * instance as LuaStatic.objs.
 */
namespace LuaGenerated
{
    public class LuaCoolDownComponet
    {
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_CDIndex(System.IntPtr L)
        {
            // Every accessor starts this way. The `as` cast gives null when slot 1 is not a
            // CoolDownComponet, and comparing as UnityEngine.Object also treats a destroyed
            // component as null. Both cases raise a Lua error with a traceback instead of touching
            // the object.
            CoolDownComponet o = LuaInterface.Funcs.GetObj(L, 1) as CoolDownComponet;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_tointeger gives 0 for a value that is not a number. In an unchecked context the
            // Int32 cast keeps only the low 32 bits, so 4294967297 passed from Lua becomes 1.
            o.CDIndex = (System.Int32)LuaInterface.LuaDLL.lua_tointeger(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_GraySprite(System.IntPtr L)
        {
            CoolDownComponet o = LuaInterface.Funcs.GetObj(L, 1) as CoolDownComponet;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // nil in slot 2 clears the sprite. Any other value goes through a direct cast, which
            // throws if the object in slot 2 is not a UISprite.
            if (!LuaInterface.LuaDLL.lua_isnil(L, 2))
            {
                o.GraySprite = (UISprite)(LuaInterface.Funcs.GetObj(L, 2));
            }
            else
            {
                o.GraySprite = null;
            }
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_IsForward(System.IntPtr L)
        {
            CoolDownComponet o = LuaInterface.Funcs.GetObj(L, 1) as CoolDownComponet;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // Getters push one boolean and return 1 as the Lua result count, while setters push
            // nothing and return 0.
            LuaInterface.LuaDLL.lua_pushboolean(L, o.IsForward);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_IsForward(System.IntPtr L)
        {
            CoolDownComponet o = LuaInterface.Funcs.GetObj(L, 1) as CoolDownComponet;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            // lua_toboolean follows Lua truthiness: only nil and false give false, so passing 0
            // sets IsForward to true.
            o.IsForward = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_IsInCD(System.IntPtr L)
        {
            CoolDownComponet o = LuaInterface.Funcs.GetObj(L, 1) as CoolDownComponet;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, o.IsInCD);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_IsInCD(System.IntPtr L)
        {
            CoolDownComponet o = LuaInterface.Funcs.GetObj(L, 1) as CoolDownComponet;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            o.IsInCD = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_HasRun(System.IntPtr L)
        {
            CoolDownComponet o = LuaInterface.Funcs.GetObj(L, 1) as CoolDownComponet;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            LuaInterface.LuaDLL.lua_pushboolean(L, o.HasRun);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int set_HasRun(System.IntPtr L)
        {
            CoolDownComponet o = LuaInterface.Funcs.GetObj(L, 1) as CoolDownComponet;
            if ((UnityEngine.Object)o == (UnityEngine.Object)null)
            {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            o.HasRun = LuaInterface.LuaDLL.lua_toboolean(L, 2);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L)
        {
            System.IntPtr ptr;
            CoolDownComponet target;
            object value;
            // The handle in slot 1 is read as a raw userdata address, which keys into objs. This
            // skips the null check the accessors use, so it still answers for handles whose object
            // is gone.
            ptr = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            if (objs.TryGetValue(ptr.ToInt64(), out value))
            {
                target = (CoolDownComponet)value;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object)target == (UnityEngine.Object)null);
            }
            else
            {
                // When no entry exists for that address, the handle is reported as nil.
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }

        /// <summary>
        /// Same dictionary instance as LuaStatic.objs, so entries added or removed there are seen
        /// here and by LuaDynamicObj, which aliases it too.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType)
        {
            // Any initializeType value other than these three does nothing.
            switch (initializeType)
            {
                case LuaInitializeType.LUA_REGISTER: Register(L); break;
                case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(CoolDownComponet)); break;
            }
        }

        public static void Register(System.IntPtr L)
        {
            // The new table stays at -1 while each function is pushed. lua_setfield(-2) stores the
            // function under its name and pops it.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_CDIndex);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_CDIndex");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_GraySprite);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_GraySprite");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_IsForward);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_IsForward");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_IsForward);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_IsForward");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_IsInCD);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_IsInCD");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_IsInCD);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_IsInCD");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_HasRun);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_HasRun");
            LuaInterface.LuaDLL.lua_pushcfunction(L, set_HasRun);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "set_HasRun");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_isnil);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            // unbind maps to LuaStatic.dummyFunction. CDIndex and GraySprite get only setters
            // here, so Lua can write them but not read them through this table.
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(CoolDownComponet));
            // Pops the accessor table pushed at the start, leaving the stack as it was before
            // Register.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink(System.IntPtr L)
        {
            // The class table takes a metatable only when GetClassMetatable finds one.
            // lua_setmetatable pops that metatable, leaving the class table as the lowest slot
            // this method uses.
            LuaInterface.LuaStatic.GetClassTable(L, typeof(CoolDownComponet));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(CoolDownComponet)))
            {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            // This table becomes the metatable for userdata instances. Its name field holds the
            // type name, and __gc runs LuaStatic.GameObjectGC when Lua collects a handle.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "CoolDownComponet");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            // Each push shifts the stack by one, so the three -4 copies are the class table, the
            // instance table and the empty table, in that order. createcstable is called with
            // those three and asked for no results.
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Pops the table just passed to createcstable and makes it the metatable of the
            // instance table.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // An entry in package.loaded makes require("CoolDownComponet") return the instance
            // table without loading a file.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "CoolDownComponet");
            // The global of the same name is set only when LuaStringToTypeMapper accepts the short
            // name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("CoolDownComponet"))
            {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "CoolDownComponet");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(CoolDownComponet));
            // The stack now holds the class table, the instance table, package, package.loaded and
            // the copy given to RegisterUserdataMetatable. Popping five removes them all.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
    }
}
