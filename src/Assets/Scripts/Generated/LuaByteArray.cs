/*
 * Exposes ByteArray to Lua with three callbacks. One copies the bytes into a 1-based Lua table,
 * one pushes them as a single Lua string, and one builds a ByteArray from an Octets userdata or a
 * Lua string. Registration follows the same Register, SetMtLink and Initialize phases, with the
 * named table published as ByteArray. Each callback wraps its work in try/catch and turns any .NET
 * exception into a Lua error whose traceback message is the exception's ToString text.
 */
namespace LuaGenerated {
    public class LuaByteArray {
        public LuaByteArray() {
        }

        public static readonly System.Collections.Generic.Dictionary<long, object> objs = LuaInterface.LuaStatic.objs;

        public static void Initialize(System.IntPtr L, LuaInitializeType initializeType) {
            switch (initializeType) {
            case LuaInitializeType.LUA_REGISTER:
                Register(L);
                break;
            case LuaInitializeType.LUA_SET_MTLINK:
                SetMtLink(L);
                break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME:
                LuaStringToTypeMapper.Instance.AddClassType(typeof(ByteArray));
                break;
            }
        }

        /// <summary>
        /// createByteArray is stored in the same class table as the instance getters, alongside the
        /// dummy unbind.
        /// </summary>
        public static void Register(System.IntPtr L) {
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.dummyFunction);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "unbind");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_bytes);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_bytes");
            LuaInterface.LuaDLL.lua_pushcfunction(L, get_string);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "get_string");
            LuaInterface.LuaDLL.lua_pushcfunction(L, createByteArray);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "createByteArray");
            LuaInterface.LuaStatic.RegisterClassTable(L, typeof(ByteArray));
            LuaInterface.LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Uses the same stack sequence as other generated bindings: class table, named table with
        /// __gc, a third table via createcstable, then package.loaded, an optional global and
        /// RegisterUserdataMetatable, ending with five pops.
        /// </summary>
        public static void SetMtLink(System.IntPtr L) {
            LuaInterface.LuaStatic.GetClassTable(L, typeof(ByteArray));
            if (LuaInterface.LuaStatic.GetClassMetatable(L, typeof(ByteArray))) {
                LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            }
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_pushstring(L, "ByteArray");
            LuaInterface.LuaDLL.lua_setfield(L, -2, "name");
            LuaInterface.LuaDLL.lua_pushcfunction(L, LuaInterface.LuaStatic.GameObjectGC);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "__gc");
            LuaInterface.LuaDLL.lua_newtable(L);
            LuaInterface.LuaDLL.lua_getglobal(L, "createcstable");
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pushvalue(L, -4);
            LuaInterface.LuaDLL.lua_pcall(L, 3, 0, 0);
            LuaInterface.LuaDLL.lua_setmetatable(L, -2);
            LuaInterface.LuaDLL.lua_getglobal(L, "package");
            LuaInterface.LuaDLL.lua_getfield(L, -1, "loaded");
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaDLL.lua_setfield(L, -2, "ByteArray");
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("ByteArray")) {
                LuaInterface.LuaDLL.lua_pushvalue(L, -3);
                LuaInterface.LuaDLL.lua_setglobal(L, "ByteArray");
            }
            LuaInterface.LuaDLL.lua_pushvalue(L, -3);
            LuaInterface.LuaStatic.RegisterUserdataMetatable(L, typeof(ByteArray));
            LuaInterface.LuaDLL.lua_pop(L, 5);
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_bytes(System.IntPtr L) {
            // Stays null on success. On an exception it captures the text so the Lua error is
            // raised after the catch block ends.
            string vmsg = null;
            try {
                ByteArray esseObj = LuaInterface.Funcs.GetObj(L, 1) as ByteArray;
                if (esseObj == null) {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaInterface.LuaDLL.lua_error(L);
                    return 1;
                }
                int index = 0;
                LuaInterface.LuaDLL.lua_newtable(L);
                // For bytes {7, 200}, the first pass pushes 7, increments index to 1 and pushes 1.
                // lua_insert(-2) moves the key under the value, and settable(-3) stores t[1] = 7,
                // popping both. The result is {7, 200} at keys 1 and 2. An empty array yields an
                // empty table, and a null array throws and is caught.
                foreach (byte elem in esseObj.bytes) {
                    LuaInterface.LuaDLL.lua_pushinteger(L, ((int)elem));
                    index++;
                    LuaInterface.LuaDLL.lua_pushnumber(L, index);
                    LuaInterface.LuaDLL.lua_insert(L, -2);
                    LuaInterface.LuaDLL.lua_settable(L, -3);
                }
                return 1;
            }
            catch (System.Exception e) {
                vmsg = e.ToString();
            }
            LuaInterface.LuaStatic.traceback(L, vmsg);
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int get_string(System.IntPtr L) {
            string vmsg = null;
            try {
                ByteArray esseObj = LuaInterface.Funcs.GetObj(L, 1) as ByteArray;
                if (esseObj == null) {
                    LuaInterface.LuaStatic.traceback(L, "nullobj call");
                    LuaInterface.LuaDLL.lua_error(L);
                    return 1;
                }
                // Passing an explicit length keeps zero bytes inside the Lua string. A null bytes
                // array throws at Length and becomes a Lua error.
                LuaInterface.LuaDLL.lua_pushlstring(L, esseObj.bytes, esseObj.bytes.Length);
                return 1;
            }
            catch (System.Exception e) {
                vmsg = e.ToString();
            }
            LuaInterface.LuaStatic.traceback(L, vmsg);
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.lua_CFunction))]
        public static int createByteArray(System.IntPtr L) {
            string vmsg = null;
            try {
                byte[] arg0 = null;
                // Userdata that is not an Octets leaves arg0 null, as does any value that is
                // neither userdata nor a string.
                if (LuaInterface.LuaDLL.lua_isuserdata(L, 1)) {
                    GNET.Common.Octets udOcts = LuaInterface.Funcs.GetObj(L, 1) as GNET.Common.Octets;
                    if (udOcts != null) {
                        arg0 = (udOcts.getBytes());
                    }
                }
                else if (LuaInterface.LuaDLL.lua_isstring(L, 1)) {
                    arg0 = LuaInterface.LuaDLL.lua_tolstring(L, 1);
                }
                // arg0 reaches the constructor as is, even when it is null.
                var esseObj = new ByteArray(arg0);
                // The returned 1 counts the value that AddGameObject2Lua leaves for Lua.
                LuaInterface.LuaStatic.AddGameObject2Lua(L, esseObj);
                return 1;
            }
            catch (System.Exception e) {
                vmsg = e.ToString();
            }
            LuaInterface.LuaStatic.traceback(L, vmsg);
            LuaInterface.LuaDLL.lua_error(L);
            return 1;
        }
    }
}
