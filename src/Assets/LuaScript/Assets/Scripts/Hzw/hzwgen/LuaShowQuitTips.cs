/*
 * Exposes ShowQuitTips to Lua through lua_CFunction callbacks. Initialize is called once per setup
 * phase: Register builds the class table of callbacks, SetMtLink gives instances a metatable and
 * publishes it, and LUA_ADD_TYPE_NAME records the type with the string-to-type mapper. Callbacks
 * reach the managed object either through Funcs.GetObj or through objs, the userdata-pointer map
 * shared with LuaStatic.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
namespace LuaGenerated {
    public class LuaShowQuitTips {
        public LuaShowQuitTips() {
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int ShowQuitHint(System.IntPtr L) {
            ShowQuitTips target = LuaInterface.Funcs.GetObj(L, 1) as ShowQuitTips;
            if ((UnityEngine.Object) target == null) {
                LuaInterface.LuaStatic.traceback(L, "nullobj call");
                LuaInterface.LuaDLL.lua_error(L);
                return 1;
            }
            target.ShowQuitHint();
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.lua_CFunction))]
        public static int get_isnil(System.IntPtr L) {
            System.IntPtr pointer = LuaInterface.LuaDLL.lua_touserdata(L, 1);
            ShowQuitTips target = null;
            object value = null;
            if (objs.TryGetValue(pointer.ToInt64(), out value)) {
                target = (ShowQuitTips) value;
                LuaInterface.LuaDLL.lua_pushboolean(L, (UnityEngine.Object) target == null);
            }
            else {
                LuaInterface.LuaDLL.lua_pushboolean(L, true);
            }
            return 1;
        }
        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
                case LuaInitializeType.LUA_REGISTER: Register(L); break;
                case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;
                case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(ShowQuitTips)); break;
            }
        }
        /// <summary>
        /// The class table offers ShowQuitHint, get_isnil, and unbind, which is bound to
        /// dummyFunction. The table is popped once RegisterClassTable has it.
        /// </summary>
        public static void Register(System.IntPtr L) {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(ShowQuitHint));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ShowQuitHint");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(get_isnil));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_isnil");
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.dummyFunction));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(ShowQuitTips));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }
        /// <summary>
        /// Works on the value GetClassTable pushes for the type, and relies on that value staying
        /// below the tables created here.
        /// </summary>
        public static void SetMtLink(System.IntPtr L) {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(ShowQuitTips));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(ShowQuitTips))) {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "ShowQuitTips");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            // Userdata with this metatable are collected through GameObjectGC.
            LuaInterface.LuaDLL.lua_pushcfunction(L, new LuaInterface.lua_CFunction(LuaInterface.LuaStatic.GameObjectGC));
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            // Each push at -4 copies the next value up, so createcstable gets, in order, the class
            // table, the new metatable and the empty table, and its results are discarded.
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            // The empty table, now prepared by createcstable, becomes the metatable of the
            // instance metatable.
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            // Index -3 is the instance metatable, so that table is stored as
            // package.loaded.ShowQuitTips.
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ShowQuitTips");
            // The global is set only when the mapper accepts the short name.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ShowQuitTips")) {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "ShowQuitTips");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(ShowQuitTips));
            // Clears the class table, the instance metatable, package, loaded and the copy pushed
            // for RegisterUserdataMetatable.
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }
        public readonly static System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;
    }
}
