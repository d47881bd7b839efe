/*
 * Lets Lua call NGUIMath.CalculateRelativeWidgetBounds and builds the Lua tables that represent
 * NGUIMath. Initialize picks one phase per call. Register builds a table holding the bound
 * function and an "unbind" entry, then passes it to RegisterClassTable. SetMtLink starts from
 * GetClassTable for the same type and builds a second table carrying "name" and "__gc". It stores
 * that second table in package.loaded, optionally sets it as a global, and passes it to
 * RegisterUserdataMetatable.
 */
namespace LuaGenerated {
    public class LuaNGUIMath {
    private static LuaInterface.lua_CFunction cachedFunction0;
    private static LuaInterface.lua_CFunction cachedFunction1;
    private static LuaInterface.lua_CFunction cachedFunction2;

        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int CalculateRelativeWidgetBounds2t1b (System.IntPtr L) {
                UnityEngine.Transform relativeTo = null;
                // A nil argument becomes a null Transform; any other value is cast, so a
                // non-Transform object throws here.
                if (!LuaInterface.LuaDLL.lua_isnil(L, 1)) {
                    relativeTo = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 1);
                } else {
                    relativeTo = null;
                }
                UnityEngine.Transform content = null;
                if (!LuaInterface.LuaDLL.lua_isnil(L, 2)) {
                    content = (UnityEngine.Transform)LuaInterface.Funcs.GetObj(L, 2);
                } else {
                    content = null;
                }
                System.Boolean considerInactive = false;
                // Under Lua truthiness a missing or nil third argument reads as false.
                considerInactive = LuaInterface.LuaDLL.lua_toboolean(L, 3);
                UnityEngine.Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(relativeTo, content, considerInactive);
                LuaInterface.LuaStatic.AddGameObject2Lua(L, bounds);
                // Tells Lua that exactly one result, the pushed Bounds, is on the stack.
                return 1;
        }
        
        
        public static readonly System.Collections.Generic.Dictionary<long,object> objs = LuaInterface.LuaStatic.objs;
        
        /// <summary>
        /// Initialize ignores any other initializeType value.
        /// </summary>
        public static void Initialize (System.IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER: Register(L); break;
                case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(NGUIMath)); break;
            }
        }
        

        public static void Register (System.IntPtr L) {
            // Each setfield at index -2 pops the pushed function into this new table, so the table
            // stays on top.
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, CalculateRelativeWidgetBounds2t1b);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "CalculateRelativeWidgetBounds2t1b");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield (L, -2, "unbind");

            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(NGUIMath));
            // Removes the table from the stack once it has been passed to RegisterClassTable.
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        public static void SetMtLink (System.IntPtr L) {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(NGUIMath));
            if(LuaInterface.LuaStatic.GetClassMetatable(L, typeof(NGUIMath))) {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }

            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "NGUIMath");
            LuaInterface.LuaDLL.lua_setfield (L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            // Each push of -4 copies the next lower slot, so createcstable receives the class
            // table, the name table and the empty table in that order.
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // Sets the empty table as the name table's metatable, leaving the class table and the
            // name table on the stack.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);

            LuaInterface.LuaDLL.lua_getglobal(L, "package");

            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is the name table, so package.loaded["NGUIMath"] gets the name table, not
            // the class table.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "NGUIMath");

            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("NGUIMath")){
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "NGUIMath");
            }
        
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(NGUIMath));
            
            // Pops the class table, the name table, package, package.loaded and the copy pushed
            // for RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
        


    }
}
