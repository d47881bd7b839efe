/*
 * Exposes GNET.Common.OctetsStream to Lua as a set of static callbacks. Each callback reads its
 * receiver and arguments from the Lua stack, calls the matching OctetsStream method, and pushes
 * any result back. Initialize is called once per phase: LUA_REGISTER builds the method table,
 * LUA_SET_MTLINK wires metatables and publishes the class, and LUA_ADD_TYPE_NAME records the type
 * with the type mapper. SetMtLink reads the class table registered under the same type, so it
 * relies on Register having run first. Objects enter Lua through LuaStatic.AddGameObject2Lua and
 * come back through Funcs.GetObj. 64-bit values travel as byte strings rather than Lua numbers.
 */
using System;
using System.Collections.Generic;
using StringBuilder = System.Text.StringBuilder;
using UnityEngine;
using LuaInterface;

namespace LuaGenerated.LuaGNET.LuaCommon
{
    public class LuaOctetsStream
    {

        /// <summary>
        /// Maps each Lua-visible name to its callback; Register installs every pair as a field of
        /// the class table. Renaming a key changes the name Lua code must use, not the C# method.
        /// "unbind" is bound to LuaStatic.dummyFunction. The signed 64-bit entries reuse the
        /// unsigned implementations further down.
        /// </summary>
        static readonly KeyValuePair<string, lua_CFunction>[] methods = new KeyValuePair<string, lua_CFunction>[]
        {
            Method("wrap", wrap),
            Method("unmarshal_byte", unmarshal_byte),
            Method("unmarshal_sbyte", unmarshal_sbyte),
            Method("unmarshal_boolean", unmarshal_boolean),
            Method("unmarshal_short", unmarshal_short),
            Method("unmarshal_ushort", unmarshal_ushort),
            Method("unmarshal_int", unmarshal_int),
            Method("unmarshal_uint", unmarshal_uint),
            Method("unmarshal_float", unmarshal_float),
            Method("unmarshal_double", unmarshal_double),
            Method("unmarshal_Octets", unmarshal_Octets),
            Method("uncompact_uint32", uncompact_uint32),
            Method("uncompact_sint32", uncompact_sint32),
            Method("marshal_byte", marshal_byte),
            Method("marshal_sbyte", marshal_sbyte),
            Method("marshal_boolean", marshal_boolean),
            Method("marshal_short", marshal_short),
            Method("marshal_ushort", marshal_ushort),
            Method("marshal_int", marshal_int),
            Method("marshal_uint", marshal_uint),
            Method("marshal_float", marshal_float),
            Method("marshal_double", marshal_double),
            Method("marshal_Octets", marshal_Octets),
            Method("compact_uint32", compact_uint32),
            Method("compact_sint32", compact_sint32),
            Method("OctetsStream", OctetsStream),
            Method("OctetsStream2", OctetsStream2),
            Method("unbind", LuaStatic.dummyFunction),
            Method("marshal_long", marshal_long),
            Method("marshal_ulong", marshal_ulong),
            Method("unmarshal_long", unmarshal_long),
            Method("unmarshal_ulong", unmarshal_ulong),
        };

        /// <summary>
        /// Refers to the same dictionary instance as LuaStatic.objs, which unmarshal_ulong searches
        /// by userdata address.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<long,object> objs = LuaStatic.objs;

        /// <summary>
        /// Builds one table entry, which keeps the methods initializer short.
        /// </summary>
        static KeyValuePair<string, lua_CFunction> Method(string name, lua_CFunction func)
        {
            return new KeyValuePair<string, lua_CFunction>(name, func);
        }

        /// <summary>
        /// Any phase value not listed falls through the switch and does nothing.
        /// </summary>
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
                    LuaStringToTypeMapper.Instance.AddClassType(typeof(GNET.Common.OctetsStream));
                    break;
            }
        }

        /// <summary>
        /// Leaves the stack as it found it. The new table sits at -1, and each pushed function
        /// moves it to -2. lua_setfield then pops the function and stores it under its name. The
        /// final pop discards the table, so RegisterClassTable must keep its own reference to it.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaDLL.lua_newtable(L);
            foreach (KeyValuePair<string, lua_CFunction> method in methods)
            {
                LuaDLL.lua_pushcfunction(L, method.Value);
                LuaDLL.lua_setfield(L, -2, method.Key);
            }
            LuaStatic.RegisterClassTable(L, typeof(GNET.Common.OctetsStream));
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>
        /// Stack trace, where C is the class table, M is the table made at the first lua_newtable,
        /// and T is the one made at the second. After the pcall the stack is [C, M, T]. M becomes
        /// the value published under package.loaded and, where allowed, the global OctetsStream.
        /// </summary>
        public static void SetMtLink(IntPtr L)
        {
            LuaStatic.GetClassTable(L, typeof(GNET.Common.OctetsStream));
            // When a metatable is found it is pushed above C, and lua_setmetatable pops it and
            // attaches it to C.
            if (LuaStatic.GetClassMetatable(L, typeof(GNET.Common.OctetsStream)))
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "OctetsStream");
            LuaDLL.lua_setfield(L, -2, "name");
            // M gets a readable name and the shared collector callback for wrapped C# objects.
            LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
            LuaDLL.lua_setfield(L, -2, "__gc");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getglobal(L, "createcstable");
            // Each push moves the earlier values one slot deeper, so -4 selects C, then M, then T
            // in turn. createcstable therefore receives (C, M, T).
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            LuaDLL.lua_pushvalue(L, -4);
            // Takes three arguments and returns no results, which leaves [C, M, T] once the call
            // and its arguments are consumed.
            LuaDLL.lua_pcall(L, 3, 0, 0);
            // With T on top and M below it, this makes T the metatable of M and pops T.
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_getfield(L, -1, "loaded");
            // -3 is M here, since package and package.loaded now sit above it. require of the full
            // type name then yields M.
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setfield(L, -2, "GNET.Common.OctetsStream");
            // The package.loaded entry is always written. The short global name is set only when
            // the type mapper accepts it.
            if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("OctetsStream"))
            {
                LuaDLL.lua_pushvalue(L, -3);
                LuaDLL.lua_setglobal(L, "OctetsStream");
            }
            // The pop of 5 assumes the stack now holds C, M, package, package.loaded and this copy
            // of M. Adding or removing a push above means changing that count.
            LuaDLL.lua_pushvalue(L, -3);
            LuaStatic.RegisterUserdataMetatable(L, typeof(GNET.Common.OctetsStream));
            LuaDLL.lua_pop(L, 5);
        }

        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int wrap(System.IntPtr L)
        {
            object o = null;
            // A nil argument becomes a null Octets. Any other non-Octets value makes the cast
            // throw InvalidCastException.
            if (LuaDLL.lua_isnil(L, 1))
            {
                o = null;
            }
            else
            {
                o = (GNET.Common.Octets)Funcs.GetObj(L, 1);
            }
            GNET.Common.OctetsStream obj = GNET.Common.OctetsStream.wrap(((GNET.Common.Octets)o));
            // Both branches call AddGameObject2Lua, and the method returns 1 as its single result.
            if (obj == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, obj);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_byte(System.IntPtr L)
        {
            // Argument 1 is the receiver, as in stream:unmarshal_byte(). The as-cast yields null
            // for nil or for a wrapped object of another type, and that raises a Lua error
            // carrying a traceback.
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            byte ret = clsObj.unmarshal_byte();
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_sbyte(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            sbyte ret = clsObj.unmarshal_sbyte();
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_boolean(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            bool ret = clsObj.unmarshal_boolean();
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_short(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // short ranges from -32768 to 32767, so it always fits lua_pushinteger.
            short ret = clsObj.unmarshal_short();
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_ushort(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            ushort ret = clsObj.unmarshal_ushort();
            // Unsigned results are pushed as Lua numbers rather than integers.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_int(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int ret = clsObj.unmarshal_int();
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_uint(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            uint ret = clsObj.unmarshal_uint();
            // Pushing as a double keeps values above 2147483647 intact. For example, 4000000000
            // reaches Lua unchanged, where an int push could not hold it.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_float(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            float ret = clsObj.unmarshal_float();
            // The float widens to a double without loss, but Lua sees its binary value. For
            // example, 0.1f arrives as 0.100000001490116.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_double(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            double ret = clsObj.unmarshal_double();
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_Octets(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            // A null result is passed to AddGameObject2Lua the same way as an object.
            GNET.Common.Octets ret = clsObj.unmarshal_Octets();
            if (ret == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, ret);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int uncompact_uint32(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            uint ret = clsObj.uncompact_uint32();
            // The unsigned decoded value goes out as a number for the same range reason as
            // unmarshal_uint.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int uncompact_sint32(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int ret = clsObj.uncompact_sint32();
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_byte(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            byte n = 0;
            // lua_tointeger yields an int, and the byte cast keeps the low 8 bits under the
            // default unchecked context. For example, 300 is written as 44 and -1 as 255.
            n = (byte)LuaDLL.lua_tointeger(L, 2);
            clsObj.marshal_byte(n);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_sbyte(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            sbyte n = 0;
            // Keeps the low 8 bits as a signed value. For example, 200 is written as -56.
            n = (sbyte)LuaDLL.lua_tointeger(L, 2);
            clsObj.marshal_sbyte(n);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_boolean(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            bool n = false;
            // Follows Lua truthiness: only nil and false give false. The number 0 and an empty
            // string both marshal as true.
            n = LuaDLL.lua_toboolean(L, 2);
            clsObj.marshal_boolean(n);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_short(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            short n = 0;
            // Keeps the low 16 bits. For example, 40000 is written as -25536.
            n = (short)LuaDLL.lua_tointeger(L, 2);
            clsObj.marshal_short(n);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_ushort(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            ushort n = 0;
            // Read as a double, then narrowed to ushort.
            n = (ushort)LuaDLL.lua_tonumber(L, 2);
            clsObj.marshal_ushort(n);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_int(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int n = 0;
            // lua_tointeger here returns an int directly, so no narrowing is needed for this type.
            n = LuaDLL.lua_tointeger(L, 2);
            clsObj.marshal_int(n);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_uint(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            uint n = 0;
            // Read as a double rather than through lua_tointeger, so values above the int range,
            // such as 3000000000, come through before the uint cast.
            n = (uint)LuaDLL.lua_tonumber(L, 2);
            clsObj.marshal_uint(n);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_float(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            float n = 0;
            // Narrows the Lua double to float, so digits beyond float precision are dropped before
            // writing.
            n = (float)LuaDLL.lua_tonumber(L, 2);
            clsObj.marshal_float(n);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_double(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            double n = 0;
            n = (double)LuaDLL.lua_tonumber(L, 2);
            clsObj.marshal_double(n);
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_Octets(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            GNET.Common.Octets obj = null;
            // A nil argument passes null to OctetsStream.marshal_Octets. A non-Octets value makes
            // the cast throw.
            if (LuaDLL.lua_isnil(L, 2))
            {
                obj = null;
            }
            else
            {
                obj = (GNET.Common.Octets)Funcs.GetObj(L, 2);
            }
            clsObj.marshal_Octets(((GNET.Common.Octets)obj));
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int compact_uint32(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            uint x = 0;
            // Reads the value as a double so the full uint range is accepted. The stream object
            // returned by compact_uint32 is then pushed back as the single result.
            x = (uint)LuaDLL.lua_tonumber(L, 2);
            GNET.Common.OctetsStream ret = clsObj.compact_uint32(x);
            if (ret == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, ret);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int compact_sint32(System.IntPtr L)
        {
            GNET.Common.OctetsStream clsObj = Funcs.GetObj(L, 1) as GNET.Common.OctetsStream;
            if (clsObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
            int x = 0;
            // The signed counterpart reads through lua_tointeger, which is limited to int.
            x = LuaDLL.lua_tointeger(L, 2);
            GNET.Common.OctetsStream ret = clsObj.compact_sint32(x);
            if (ret == null)
            {
                LuaStatic.AddGameObject2Lua(L, null);
            }
            else
            {
                LuaStatic.AddGameObject2Lua(L, ret);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int OctetsStream(System.IntPtr L)
        {
            // Ignores any stack arguments and wraps a stream built with the parameterless
            // constructor.
            GNET.Common.OctetsStream obj = new GNET.Common.OctetsStream();
            LuaStatic.AddGameObject2Lua(L, obj);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int OctetsStream2(System.IntPtr L)
        {
            object o = null;
            // A nil argument passes null to the Octets-taking constructor. Any non-Octets value
            // makes the cast throw.
            if (LuaDLL.lua_isnil(L, 1))
            {
                o = null;
            }
            else
            {
                o = (GNET.Common.Octets)Funcs.GetObj(L, 1);
            }
            GNET.Common.OctetsStream obj = new GNET.Common.OctetsStream(((GNET.Common.Octets)o));
            LuaStatic.AddGameObject2Lua(L, obj);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_ulong(System.IntPtr L)
        {
            IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
            // Takes the receiver by direct cast without the null check the other marshal callbacks
            // use. Argument 2 must be the byte-string form of a 64-bit value, which
            // LuaUInt64.BytesToUInt64 turns back into a ulong.
            GNET.Common.OctetsStream clsObj = (GNET.Common.OctetsStream)Funcs.GetObj(L, 1);
            byte[] n = LuaDLL.lua_tolstring(L, 2);
            clsObj.marshal_ulong(LuaUInt64.BytesToUInt64(n));
            return 0;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int marshal_long(System.IntPtr L)
        {
            // Signed values take the same path and are written with OctetsStream.marshal_ulong.
            return marshal_ulong(L);
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_ulong(System.IntPtr L)
        {
            IntPtr ptr = LuaDLL.lua_touserdata(L, 1);
            GNET.Common.OctetsStream clsObj = null;
            object o = null;
            // Finds the receiver by its userdata address in LuaStatic.objs rather than through
            // Funcs.GetObj. If no entry exists, it raises a Lua error with a traceback.
            if (LuaStatic.objs.TryGetValue(ptr.ToInt64(), out o))
            {
                clsObj = (GNET.Common.OctetsStream)o;
            }
            else
            {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
                return 1;
            }
            byte[] ret = LuaUInt64.UInt64ToBytes(clsObj.unmarshal_ulong());
            // Passes the length explicitly, so every byte produced by LuaUInt64.UInt64ToBytes,
            // including zero bytes, reaches the Lua string.
            LuaDLL.lua_pushlstring(L, ret, ret.Length);
            return 1;
        }
        [MonoPInvokeCallback(typeof(lua_CFunction))]
        public static int unmarshal_long(System.IntPtr L)
        {
            // Reads with unmarshal_ulong, so Lua receives the same byte-string form as for
            // unsigned values.
            return unmarshal_ulong(L);
        }
    }
}
