/*
 * Exposes the native Lua C API to C# through platform-invoke declarations, plus overloads that
 * take and return .NET strings. Managed strings become zero-terminated UTF-8 byte arrays before
 * each native call. Native char pointers that come back are read either up to their first zero
 * byte or for an explicit length, then decoded as UTF-8. The helpers build on the raw entry points
 * in layers: lua_setglobal calls lua_setfield, which encodes the name and calls the native export.
 * Delegates pushed through lua_pushcfunction are kept in a static list, so the native side can
 * keep calling them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
namespace LuaInterface
{
    /// <summary>
    /// Every member is static and takes the lua_State pointer L explicitly, so the class holds no
    /// per-state data. The only shared mutable state is the delegate list at the bottom, which all
    /// Lua states share.
    /// </summary>
    public class LuaDLL
    {
        /// <summary>
        /// Native library name resolved by every DllImport in this class; changing it retargets all
        /// entry points at once.
        /// </summary>
        const string LUADLL = "AzureMobile";
        /// <summary>
        /// Passed as nresults to lua_pcall by luaL_dofile and luaL_dostring, so the chunk leaves
        /// every value it returns on the stack instead of a fixed count.
        /// </summary>
        public const int LUA_MULTRET = -1;
        ////////////////////////////////////////////
        // interface
        ////////////////////////////////////////////
        // state manipulation
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_atpanic(IntPtr L, lua_CFunction panicf);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_call(IntPtr L, int nargs, int nresults);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool lua_checkstack(IntPtr L, int extra);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_close(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_concat(IntPtr L, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_cpcall(IntPtr L, lua_CFunction func, IntPtr ud);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_dump(IntPtr L, lua_Writer writer, IntPtr data);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool lua_equal(IntPtr L, int index1, int index2);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_error(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gc(IntPtr L, LuaGCOptions what, int data);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern lua_Alloc lua_getallocf(IntPtr L, out IntPtr ud);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_getfenv(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_getfield(IntPtr L, int index, byte[] k);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern lua_Hook lua_gethook(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gethookcount(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gethookmask(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool lua_getinfo(IntPtr L, byte[] what, /*ref lua_Debug*/IntPtr ar);
        [DllImport(LUADLL, EntryPoint = "lua_getlocal", CallingConvention = CallingConvention.Cdecl)]
        public static extern /*string*/IntPtr lua_getlocal_raw(IntPtr L, /*ref lua_Debug*/IntPtr ar, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getmetatable(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_getstack(IntPtr L, int level, /*ref lua_Debug*/IntPtr ar);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_gettable(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gettop(IntPtr L);
        [DllImport(LUADLL, EntryPoint = "lua_getupvalue", CallingConvention = CallingConvention.Cdecl)]
        public static extern /*string*/IntPtr lua_getupvalue_raw(IntPtr L, int funcindex, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_insert(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_iscfunction(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_isnumber(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_isstring(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_isuserdata(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_lessthan(IntPtr L, int index1, int index2);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_load(IntPtr L, lua_Reader reader, IntPtr data, /*string*/byte[] chunkname);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_newstate(lua_Alloc f, IntPtr ud);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_newthread(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_newuserdata(IntPtr L, int size);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_next(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_objlen(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_pcall(IntPtr L, int nargs, int nresults, int errfunc);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushboolean(IntPtr L, /*int*/bool b);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushcclosure(IntPtr L, lua_CFunction fn, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushinteger(IntPtr L, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushlightuserdata(IntPtr L, IntPtr udata);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushlstring(IntPtr L, /*string*/byte[] s, int size);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnil(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnumber(IntPtr L, double number);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_pushthread(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushvalue(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_rawequal(IntPtr L, int index1, int index2);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawget(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawgeti(IntPtr L, int index, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawset(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawseti(IntPtr L, int index, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_remove(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_replace(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_resume(IntPtr L, int narg);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_setallocf(IntPtr L, lua_Alloc f, IntPtr ud);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_setfenv(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_setfield(IntPtr L, int index, /*string*/byte[] name);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_sethook(IntPtr L, lua_Hook f, int mask, int count);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_setlocal(IntPtr L, /*ref lua_Debug*/IntPtr ar, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_setmetatable(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_settable(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_settop(IntPtr L, int newTop);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_setupvalue(IntPtr L, int funcindex, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_status(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool lua_toboolean(IntPtr L, int index);
        [DllImport(LUADLL, EntryPoint = "lua_tocfunction", CallingConvention = CallingConvention.Cdecl)]
        public static extern /*lua_CFunction*/IntPtr lua_tocfunction_raw(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_tointeger(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*string*/IntPtr lua_tolstring(IntPtr L, int index, out long l);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern double lua_tonumber(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_topointer(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_tothread(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_touserdata(IntPtr L, int index);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern LuaTypes lua_type(IntPtr L, int index);
        [DllImport(LUADLL, EntryPoint = "lua_typename", CallingConvention = CallingConvention.Cdecl)]
        private static extern /*string*/IntPtr lua_typename_raw(IntPtr L, LuaTypes type);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_xmove(IntPtr from, IntPtr to, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_yield(IntPtr L, int nresults);

        // auxlib
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_argerror(IntPtr L, int narg, /*string*/byte[] extramsg);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_buffinit(IntPtr L, IntPtr B);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool luaL_callmeta(IntPtr L, int obj, /*string*/byte[] e);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_checkany(IntPtr L, int narg);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_checkinteger(IntPtr L, int narg);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*string*/IntPtr luaL_checklstring(IntPtr L, int index, out long l);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern double luaL_checknumber(IntPtr L, int narg);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_checkstack(IntPtr L, int sz, /*string*/byte[] msg);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_checktype(IntPtr L, int narg, int t);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr luaL_checkudata(IntPtr L, int narg, /*string*/byte[] tname);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool luaL_getmetafield(IntPtr L, int obj, /*string*/byte[] field);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern /*string*/IntPtr luaL_gsub(IntPtr L, /*string*/byte[] str, /*string*/byte[] pattern, /*string*/byte[] replacement);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_loadbuffer(IntPtr L, /*string*/byte[] buff, int size, /*string*/byte[] name);
        [DllImport(LUADLL, EntryPoint = "luaL_loadbufferPtr", CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_loadbuffer_ptr(IntPtr L, IntPtr buff, int size, /*string*/byte[] name);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_loadfile(IntPtr L, /*string*/byte[] filename);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern /*int*/bool luaL_newmetatable(IntPtr L, /*string*/byte[] tname);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr luaL_newstate();
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_openlibs(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_optinteger(IntPtr L, int narg, int d);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern double luaL_optnumber(IntPtr L, int narg, double d);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr luaL_prepbuffer(IntPtr B);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr luaL_pushresult(IntPtr B);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_register(IntPtr L, /*string*/byte[] libname, IntPtr l);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_typerror(IntPtr L, int narg, /*string*/byte[] tname);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_unref(IntPtr L, int t, int refvalue);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_where(IntPtr L, int lvl);

        ////////////////////////////////////////////
        // C# interpretations

        // inline (lua.h)
        public static void lua_getfield(IntPtr L, int index, string k)
        {
            // Encodes the key as zero-terminated UTF-8; a null k throws in the encoder before any
            // native call is made.
            lua_getfield(L, index, stringToUtf8NullEndBytes(k));
        }
        public static void lua_getglobal(IntPtr L, string name)
        {
            // Reads the field through the globals pseudo-index, so the value ends up pushed on top
            // of the stack just like any table field.
            lua_getfield(L, LuaIndexes.LUA_GLOBALSINDEX, name);
        }
        public static bool lua_getinfo(IntPtr L, string what, IntPtr ar)
        {
            return lua_getinfo(L, stringToUtf8NullEndBytes(what), ar);
        }
        public static string lua_getlocal(IntPtr L, IntPtr ar, int n)
        {
            // A zero pointer from Lua, which happens when no local has number n, comes back as
            // null instead of throwing.
            return readUtf8NullEndString(lua_getlocal_raw(L, ar, n));
        }
        public static string lua_getupvalue(IntPtr L, int funcindex, int n)
        {
            return readUtf8NullEndString(lua_getupvalue_raw(L, funcindex, n));
        }
        public static bool lua_isboolean(IntPtr L, int index)
        {
            // Each of these predicates compares lua_type against one LuaTypes value and never
            // converts the value on the stack.
            return LuaDLL.lua_type(L, index) == LuaTypes.LUA_TBOOLEAN;
        }
        public static bool lua_isfunction(IntPtr L, int index)
        {
            return LuaDLL.lua_type(L, index) == LuaTypes.LUA_TFUNCTION;
        }
        public static bool lua_islightuserdata(IntPtr L, int index)
        {
            return LuaDLL.lua_type(L, index) == LuaTypes.LUA_TLIGHTUSERDATA;
        }
        public static bool lua_isnil(IntPtr L, int index)
        {
            return LuaDLL.lua_type(L, index) == LuaTypes.LUA_TNIL;
        }
        public static bool lua_isnone(IntPtr L, int index)
        {
            return LuaDLL.lua_type(L, index) == LuaTypes.LUA_TNONE;
        }
        public static bool lua_isnoneornil(IntPtr L, int index)
        {
            // The comparison counts both none and nil as empty, on the condition that LuaTypes
            // orders LUA_TNONE below LUA_TNIL; any type value greater than LUA_TNIL returns false.
            return LuaDLL.lua_type(L, index) <= LuaTypes.LUA_TNIL;
        }
        public static bool lua_istable(IntPtr L, int index)
        {
            return LuaDLL.lua_type(L, index) == LuaTypes.LUA_TTABLE;
        }
        public static bool lua_isthread(IntPtr L, int index)
        {
            return LuaDLL.lua_type(L, index) == LuaTypes.LUA_TTHREAD;
        }
        public static int lua_load(IntPtr L, lua_Reader reader, IntPtr data, string chunkname)
        {
            return lua_load(L, reader, data, stringToUtf8NullEndBytes(chunkname));
        }
        public static void lua_newtable(IntPtr L)
        {
            // Creates an empty table with no preallocated array or hash slots and pushes it.
            LuaDLL.lua_createtable(L, 0, 0);
        }
        public static void lua_pop(IntPtr L, int n)
        {
            // A negative top is relative to the current top. With n = 2, this calls lua_settop(L,
            // -3), which leaves the element that was third from the top as the new top and drops
            // the two above it. n = 0 gives -1 and changes nothing.
            LuaDLL.lua_settop(L, -n - 1);
        }
        public static void lua_pushcfunction(IntPtr L, lua_CFunction f)
        {
            // Pushed as a closure with zero upvalues.
            LuaDLL.lua_pushcclosure(L, f, 0);
            // Native Lua keeps only a function pointer to the marshaling thunk, and that thunk
            // stays valid only while the delegate is alive. The static list therefore holds a
            // reference, and each push adds another entry, duplicates included.
            KeepCFunctionRef(f);
        }
        /* extend*/
        public static void lua_pushfstring_dotnet(IntPtr L, string dotnet_fmt, params string[] args)
        {
            // The cast passes args as the format argument array itself, so {0} maps to args[0];
            // for example "{0}:{1}" with "a" and "b" gives "a:b".
            string str = string.Format(dotnet_fmt, (object[])args);
            // The formatted text goes through lua_pushstring, so it is UTF-8 encoded and pushed
            // with an explicit length.
            LuaDLL.lua_pushstring(L, str);
        }
        public static void lua_pushliteral(IntPtr L, string s)
        {
            LuaDLL.lua_pushstring(L, s);
        }
        public static void lua_pushlstring(IntPtr L, byte[] s)
        {
            // Pushes the whole array by its Length, so embedded zero bytes are kept; a null array
            // throws on s.Length.
            LuaDLL.lua_pushlstring(L, s, s.Length);
        }
        public static void lua_pushstring(IntPtr L, string s)
        {
            // The byte count comes from the UTF-8 encoding, not from the character count, so "é"
            // pushes 2 bytes.
            LuaDLL.lua_pushlstring(L, Encoding.UTF8.GetBytes(s));
        }
        public static void lua_register(IntPtr L, string name, lua_CFunction f)
        {
            // lua_setglobal pops the function pushed here and stores it under name, so the stack
            // is back to its previous height when this returns.
            LuaDLL.lua_pushcfunction(L, f);
            // Because registration goes through lua_pushcfunction, the delegate is also kept
            // alive.
            LuaDLL.lua_setglobal(L, name);
        }
        public static void lua_setfield(IntPtr L, int index, string name)
        {
            LuaDLL.lua_setfield(L, index, stringToUtf8NullEndBytes(name));
        }
        public static void lua_setglobal(IntPtr L, string name)
        {
            // lua_setfield pops the value on top of the stack and stores it as the global name.
            LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, name);
        }
        public static lua_CFunction lua_tocfunction(IntPtr L, int index)
        {
            IntPtr ptr1 = LuaDLL.lua_tocfunction_raw(L, index);
            // A zero pointer means the value is not a C function, so null is returned instead of a
            // delegate around address zero.
            if (ptr1 == IntPtr.Zero) return null;
            // Wraps the native function pointer in a new delegate; invoking it calls into native
            // code.
            return Marshal.GetDelegateForFunctionPointer(ptr1, typeof(lua_CFunction)) as lua_CFunction;
        }
        public static IntPtr lua_tolstring(IntPtr L, int index, out int l)
        {
            long ret;
            var p = lua_tolstring(L, index, out ret);
            // Unchecked narrowing: lengths that do not fit in an int wrap around.
            l = (int)ret;
            return p;
        }
        public static byte[] lua_tolstring(IntPtr L, int index)
        {
            int len;
            var p = lua_tolstring(L, index, out len);
            // A zero pointer means the value is neither a string nor a number.
            if (p == IntPtr.Zero) return null;
            var buf = new byte[len];
            // Copies exactly len bytes, so embedded zeros survive, unlike readUtf8NullEndString,
            // which stops at the first zero.
            Marshal.Copy (p, buf, 0, len);
            return buf;
        }
        public static string lua_tostring(IntPtr L, int index)
        {
            var buf = lua_tolstring(L, index);
            if (buf == null) return null;
            // Decodes the exact bytes Lua reports; invalid UTF-8 sequences are replaced by the
            // decoder, not rejected.
            return Encoding.UTF8.GetString (buf);
        }
        public static string lua_typename(IntPtr L, LuaTypes type)
        {
            return readUtf8NullEndString(lua_typename_raw(L, type));
        }
        public static int lua_upvalueindex(int i)
        {
            // Upvalue pseudo-indices count down from the globals index: i = 1 yields
            // LUA_GLOBALSINDEX - 1, i = 2 yields LUA_GLOBALSINDEX - 2.
            return LuaIndexes.LUA_GLOBALSINDEX - i;
        }

        // inline (auxlib.h)
        public static void luaL_argcheck(IntPtr L, bool cond, int narg, string extramsg)
        {
            // Only a false condition reaches luaL_argerror; the error's return value is discarded.
            if (!cond)
                LuaDLL.luaL_argerror(L, narg, extramsg);
        }
        public static int luaL_argerror(IntPtr L, int narg, string extramsg)
        {
            return LuaDLL.luaL_argerror(L, narg, stringToUtf8NullEndBytes(extramsg));
        }
        public static bool luaL_callmeta(IntPtr L, int obj, string e)
        {
            return LuaDLL.luaL_callmeta(L, obj, stringToUtf8NullEndBytes(e));
        }
        public static int luaL_checkint(IntPtr L, int narg)
        {
            // luaL_checkinteger returns a C int, so luaL_checklong below only widens that same int
            // and never yields values outside the int range.
            return LuaDLL.luaL_checkinteger(L, narg);
        }
        public static long luaL_checklong(IntPtr L, int narg)
        {
            return LuaDLL.luaL_checkinteger(L, narg);
        }
        public static IntPtr luaL_checklstring(IntPtr L, int index, out int l)
        {
            long ret;
            var p = luaL_checklstring(L, index, out ret);
            // Same unchecked int narrowing as lua_tolstring.
            l = (int)ret;
            return p;
        }
        public static byte[] luaL_checklstring(IntPtr L, int index)
        {
            int len;
            var p = luaL_checklstring(L, index, out len);
            // Kept as a guard so that a zero pointer yields null instead of a failed copy.
            if (p == IntPtr.Zero) return null;
            var buf = new byte[len];
            Marshal.Copy(p, buf, 0, len);
            return buf;
        }
        public static void luaL_checkstack(IntPtr L, int sz, string msg)
        {
            LuaDLL.luaL_checkstack(L, sz, stringToUtf8NullEndBytes(msg));
        }
        public static string luaL_checkstring(IntPtr L, int index)
        {
            var p = luaL_checklstring(L, index);
            if (p == null)
                return null;
            // The checked bytes are decoded as UTF-8; null from the byte overload passes straight
            // through.
            return Encoding.UTF8.GetString(p);
        }
        public static void luaL_checktype(IntPtr L, int narg, LuaTypes t)
        {
            // The enum is sent as its underlying int, which the native check compares with the
            // value's type tag.
            LuaDLL.luaL_checktype(L, narg, (int)t);
        }
        public static IntPtr luaL_checkudata(IntPtr L, int narg, string tname)
        {
            return LuaDLL.luaL_checkudata(L, narg, stringToUtf8NullEndBytes(tname));
        }
        public static int luaL_dofile(IntPtr L, string fileName)
        {
            // A nonzero load status is returned as is and nothing runs; the failed load leaves its
            // error message on the stack.
            var ret = luaL_loadfile(L, fileName);
            if (ret != 0)
                return ret;
            else
                return lua_pcall(L, 0, LuaDLL.LUA_MULTRET, 0);
        }
        public static int luaL_dostring(IntPtr L, string chunk)
        {
            // Same two-step load-then-call sequence and return codes as luaL_dofile, but the
            // source text comes from the string.
            var ret = luaL_loadstring(L, chunk);
            if (ret != 0)
                return ret;
            else
                return lua_pcall(L, 0, LuaDLL.LUA_MULTRET, 0);
        }
        public static void luaL_error_dotnet(IntPtr L, string dotnet_fmt, params string[] args)
        {
            // Level 1 is the function that called into this error path; luaL_where pushes its
            // position text so that it prefixes the message.
            luaL_where(L, 1);
            string str = string.Format(dotnet_fmt, (object[])args);
            lua_pushstring(L, str);
            // Joins the position string and the formatted message into a single string on top of
            // the stack.
            lua_concat(L, 2);
            // Raises a Lua error with that string. In Lua's model this call does not return
            // normally, so code placed after it must not be relied on.
            lua_error(L);
        }
        public static bool luaL_getmetafield(IntPtr L, int obj, string field)
        {
            return LuaDLL.luaL_getmetafield(L, obj, stringToUtf8NullEndBytes(field));
        }
        public static void luaL_getmetatable(IntPtr L, string tname)
        {
            // Metatables made by luaL_newmetatable live in the registry under tname, so this
            // pushes that table, or nil when none was created.
            LuaDLL.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, tname);
        }
        public static string luaL_gsub(IntPtr L, string str, string pattern, string replacement)
        {
            // All three strings are encoded to zero-terminated UTF-8. The result is read up to its
            // first zero byte, while the substituted string remains pushed on the Lua stack.
            return readUtf8NullEndString(luaL_gsub(L, stringToUtf8NullEndBytes(str), stringToUtf8NullEndBytes(pattern), stringToUtf8NullEndBytes(replacement)));
        }
        public static int luaL_loadbuffer(IntPtr L, byte[] buff, int size, string name)
        {
            return luaL_loadbuffer(L, buff, size, stringToUtf8NullEndBytes(name));
        }
        public static int luaL_loadbuffer(IntPtr L, byte[] buff, string name)
        {
            // Loads the whole array; the name is only a chunk label used in messages, not a path.
            return luaL_loadbuffer(L, buff, buff.Length, stringToUtf8NullEndBytes(name));
        }
        public static int luaL_loadbuffer(IntPtr L, IntPtr buff, int size, string name)
        {
            // Routes to the pointer entry point; size bytes starting at buff must stay valid for
            // the call.
            return luaL_loadbuffer_ptr(L, buff, size, stringToUtf8NullEndBytes(name));
        }
        public static int luaL_loadfile(IntPtr L, string filename)
        {
            return LuaDLL.luaL_loadfile(L, stringToUtf8NullEndBytes(filename));
        }
        public static int luaL_loadstring(IntPtr L, string chunk)
        {
            byte[] buff = Encoding.UTF8.GetBytes(chunk);
            // The chunk's source text is also passed as its chunk name, so load and runtime
            // messages label the chunk with that text.
            return luaL_loadbuffer(L, buff, buff.Length, chunk);
        }
        public static bool luaL_newmetatable(IntPtr L, string tname)
        {
            return LuaDLL.luaL_newmetatable(L, stringToUtf8NullEndBytes(tname));
        }
        public static int luaL_optint(IntPtr L, int narg, int d)
        {
            return LuaDLL.luaL_optinteger(L, narg, d);
        }
        public static long luaL_optlong(IntPtr L, int narg, long d)
        {
            // The default is narrowed to int before reaching native code, and the result is only
            // widened back from int.
            return LuaDLL.luaL_optinteger(L, narg, (int)d);
        }
        public static byte[] luaL_optlstring(IntPtr L, int narg, byte[] def)
        {
            // Absent or nil arguments return def unchanged, even when def is null; any other value
            // must be convertible to a string or Lua raises an argument error.
            return LuaDLL.lua_isnoneornil(L, narg) ? def : LuaDLL.luaL_checklstring(L, narg);
        }
        public static string luaL_optstring(IntPtr L, int narg, string def)
        {
            // Same rule as luaL_optlstring, with the bytes decoded as UTF-8.
            return LuaDLL.lua_isnoneornil(L, narg) ? def : LuaDLL.luaL_checkstring(L, narg);
        }
        public static string luaL_typename(IntPtr L, int index)
        {
            // Resolves the type tag at index first, then maps it to its name, for example "table"
            // for a table value.
            return lua_typename(L, lua_type(L, index));
        }
        public static int luaL_typerror(IntPtr L, int narg, string tname)
        {
            return luaL_typerror(L, narg, stringToUtf8NullEndBytes(tname));
        }
        public static float lua_tofloat(IntPtr L, int index)
        {
            // Narrowing from double to float rounds to the nearest float, so a value like 0.1
            // comes back slightly changed and magnitudes beyond the float range become infinity.
            return (float)(lua_tonumber(L, index));
        }
        public static float luaL_checkfloat(IntPtr L, int index)
        {
            return (float)(luaL_checknumber(L, index));
        }
        public static float luaL_optfloat(IntPtr L, int index, float d)
        {
            // d is widened to double for the native call and then narrowed back; a missing
            // argument returns d unchanged.
            return (float)(luaL_optnumber(L, index, d));
        }
        ////////////////////////////////////////////
        // utils

        private static List<lua_CFunction> s_CFunctionRefList = new List<lua_CFunction>();
        /// <summary>
        /// Returns f so that callers could use the kept delegate inline; the list only grows,
        /// because nothing in this class removes entries.
        /// </summary>
        private static lua_CFunction KeepCFunctionRef(lua_CFunction f)
        {
            s_CFunctionRefList.Add(f);
            return f;
        }

        // null終端まで読み込んで返す
        private static string readUtf8NullEndString(IntPtr pStr)
        {
            // A null native pointer maps to null rather than an empty string.
            if (pStr == IntPtr.Zero) return null;
            int len = 0;
            while (Marshal.ReadByte(pStr, len) != 0) ++len;
            byte[] buffer = new byte[len];
            Marshal.Copy (pStr, buffer, 0, len);
            return Encoding.UTF8.GetString (buffer);
        }

        /// <summary>
        /// Produces the zero-terminated UTF-8 form that every string-taking native binding here
        /// expects; a null str throws in GetByteCount.
        /// </summary>
        private static byte[] stringToUtf8NullEndBytes(string str)
        {
            int size = Encoding.UTF8.GetByteCount(str);
            // One spare byte holds the terminator. For example, "abé" encodes to 4 bytes, giving a
            // 5-byte buffer whose last byte stays 0 because new arrays start zeroed.
            byte[] buffer = new byte[size+1];
            // Every character is encoded; an embedded '\0' character ends the string early as
            // native code sees it.
            Encoding.UTF8.GetBytes (str, 0, str.Length, buffer, 0);
            return buffer;
        }
    }

}
