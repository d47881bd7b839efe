/*
 * Declares enums and delegate types that match the Lua C API: garbage collector options, thread
 * status codes, value type tags, and signatures for C functions, allocators, chunk readers and
 * writers, and debug hooks.
 */
using System;
using System.Runtime.InteropServices;

namespace LuaInterface
{

	public enum LuaGCOptions
	{
		LUA_GCSTOP = 0,
		LUA_GCRESTART = 1,
		LUA_GCCOLLECT = 2,
		LUA_GCCOUNT = 3,
		LUA_GCCOUNTB = 4,
		LUA_GCSTEP = 5,
		LUA_GCSETPAUSE = 6,
		LUA_GCSETSTEPMUL = 7,
	};

	public enum LuaThreadStatus
	{
		LUA_YIELD = 1,
		LUA_ERRRUN = 2,
		LUA_ERRSYNTAX = 3,
		LUA_ERRMEM = 4,
		LUA_ERRERR = 5,
	};

	/// <summary>
	/// Each value must equal the native type tag, so the values are set explicitly and are out of
	/// declaration order; LUA_TNONE marks an index with no value.
	/// </summary>
	public enum LuaTypes
	{
		LUA_TNONE = -1,
		LUA_TNIL =0,
		LUA_TNUMBER =3,
		LUA_TSTRING =4,
		LUA_TBOOLEAN =    1,
		LUA_TTABLE = 5,
		LUA_TFUNCTION = 6,
		LUA_TUSERDATA = 7,
		LUA_TTHREAD =8,
		LUA_TLIGHTUSERDATA =2
	};

	/// <summary>
	/// Native code calls these delegates using Cdecl, and a delegate passed to native code must
	/// stay referenced while native code holds it.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate int lua_CFunction(IntPtr L);

	public delegate IntPtr lua_Alloc(IntPtr ud, IntPtr ptr, uint osize, uint nsize);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate IntPtr lua_Reader(IntPtr L, IntPtr data, out uint size);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate IntPtr lua_Writer(IntPtr L, IntPtr p, uint sz, IntPtr ud);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void lua_Hook(IntPtr L, IntPtr ar);
}
