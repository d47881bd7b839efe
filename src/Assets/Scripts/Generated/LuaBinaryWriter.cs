/*
 * Exposes System.IO.BinaryWriter to Lua as a table of C callbacks that each take the writer as the
 * first Lua argument and a value as the second, then write that value. Initialize is called once
 * per phase: Register builds the method table, SetMtLink later wires metatables and publishes a
 * table under package.loaded and optionally as a global, and the type-name phase adds the type to
 * the mapper. Create makes a writer over a new growable MemoryStream, and ToOctets wraps the bytes
 * written so far in an Octets. The later callbacks find their C# objects in the shared objs
 * dictionary, keyed by the userdata address.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using GNET.Common;
namespace LuaGenerated.LuaSystem.LuaIO
{
    public class LuaBinaryWriter
    {
		/// <summary>
		/// Same dictionary instance as LuaStatic.objs; ToOctets, WriteBytes, WriteUInt64 and
		/// WriteOctets use it to resolve Lua userdata arguments to C# objects.
		/// </summary>
		public static readonly Dictionary<long, object> objs = LuaStatic.objs;


        public LuaBinaryWriter() {}
		#region Core
	    [MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteBoolean(IntPtr L)
		{
			// The as cast yields null whenever slot 1 does not resolve to a BinaryWriter, so a
			// wrong type and a missing object both take the error path below.
			BinaryWriter obj = Funcs.GetObj(L, 1) as BinaryWriter;
			if(obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			Boolean param1 = false;
			// lua_toboolean gives false only for nil and false, so 0 and an empty Lua string both
			// write true.
			param1 = LuaDLL.lua_toboolean(L, 2);

		    obj.Write(param1);

		    // Returning 0 gives Lua no results.
		    return 0;

		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteByte(IntPtr L)
		{
			BinaryWriter obj = Funcs.GetObj(L, 1) as BinaryWriter;
			if(obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			Byte param1 = 0;
			// The byte cast keeps the low 8 bits in the default unchecked context: 300 is written
			// as 44 and -1 as 255.
			param1 = (byte)LuaDLL.lua_tointeger(L, 2);

		    obj.Write(param1);

		    return 0;

		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteDouble(IntPtr L)
		{
			BinaryWriter obj = Funcs.GetObj(L, 1) as BinaryWriter;
			if(obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			Double param1 = 0;
			// lua_tonumber gives 0 for an argument that is not a number or numeric string, so 0.0
			// is written.
			param1 = LuaDLL.lua_tonumber(L, 2);

		    obj.Write(param1);

		    return 0;

		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteSingle(IntPtr L)
		{
			BinaryWriter obj = Funcs.GetObj(L, 1) as BinaryWriter;
			if(obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			Single param1 = 0;
			// Narrowing to float rounds to the nearest single, so 0.1 is stored as about
			// 0.100000001.
			param1 = (float)LuaDLL.lua_tonumber(L, 2);

		    obj.Write(param1);

		    return 0;

		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteInt32(IntPtr L)
		{
			BinaryWriter obj = Funcs.GetObj(L, 1) as BinaryWriter;
			if(obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			Int32 param1 = 0;
			param1 = LuaDLL.lua_tointeger(L, 2);

		    obj.Write(param1);

		    return 0;

		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteSByte(IntPtr L)
		{
			BinaryWriter obj = Funcs.GetObj(L, 1) as BinaryWriter;
			if(obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			SByte param1 = 0;
			// The sbyte cast wraps: 200 is written as -56.
			param1 = (sbyte)LuaDLL.lua_tointeger(L, 2);

		    obj.Write(param1);

		    return 0;

		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteInt16(IntPtr L)
		{
			BinaryWriter obj = Funcs.GetObj(L, 1) as BinaryWriter;
			if(obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			Int16 param1 = 0;
			// The short cast wraps: 40000 is written as -25536.
			param1 = (short)LuaDLL.lua_tointeger(L, 2);

		    obj.Write(param1);

		    return 0;

		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteUInt32(IntPtr L)
		{
			BinaryWriter obj = Funcs.GetObj(L, 1) as BinaryWriter;
			if(obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UInt32 param1 = 0;
			// Reading through lua_tonumber (a double) lets values above Int32.MaxValue, such as
			// 3000000000, reach the uint cast intact.
			param1 = (uint)LuaDLL.lua_tonumber(L, 2);

		    obj.Write(param1);

		    return 0;

		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteUInt16(IntPtr L)
		{
			BinaryWriter obj = Funcs.GetObj(L, 1) as BinaryWriter;
			if(obj == null)
			{
				LuaStatic.traceback(L, "nullobj call");
				LuaDLL.lua_error(L);
				return 1;
			}
			UInt16 param1 = 0;
			// Read as a double like WriteUInt32; values 0 through 65535 convert exactly.
			param1 = (ushort)LuaDLL.lua_tonumber(L, 2);

		    obj.Write(param1);

		    return 0;

		}

		/// <summary>
		/// SetMtLink fetches the class table that Register stores, so this type's LUA_REGISTER
		/// phase has to run before LUA_SET_MTLINK.
		/// </summary>
		public static void Initialize(IntPtr L, LuaInitializeType initializeType)
		{
			switch (initializeType) {
			case LuaInitializeType.LUA_REGISTER:
				Register(L);
				break;
			case LuaInitializeType.LUA_SET_MTLINK:
				SetMtLink(L);
				break;
			case LuaInitializeType.LUA_ADD_TYPE_NAME:
				LuaStringToTypeMapper.Instance.AddClassType(typeof(BinaryWriter));
				break;
			default:
				break;
			}
		}

		public static void Register(IntPtr L)
		{
			// Each pushcfunction and setfield pair below stores one function in this table under
			// its Lua name and leaves the table on top again.
			LuaDLL.lua_newtable(L);


			LuaDLL.lua_pushcfunction(L, WriteBoolean);
			LuaDLL.lua_setfield(L, -2, "WriteBoolean");

			LuaDLL.lua_pushcfunction(L, WriteByte);
			LuaDLL.lua_setfield(L, -2, "WriteByte");

			LuaDLL.lua_pushcfunction(L, WriteDouble);
			LuaDLL.lua_setfield(L, -2, "WriteDouble");

			LuaDLL.lua_pushcfunction(L, WriteSingle);
			LuaDLL.lua_setfield(L, -2, "WriteSingle");

			LuaDLL.lua_pushcfunction(L, WriteInt32);
			LuaDLL.lua_setfield(L, -2, "WriteInt32");

			LuaDLL.lua_pushcfunction(L, WriteSByte);
			LuaDLL.lua_setfield(L, -2, "WriteSByte");

			LuaDLL.lua_pushcfunction(L, WriteInt16);
			LuaDLL.lua_setfield(L, -2, "WriteInt16");

			LuaDLL.lua_pushcfunction(L, WriteUInt32);
			LuaDLL.lua_setfield(L, -2, "WriteUInt32");

			LuaDLL.lua_pushcfunction(L, WriteUInt16);
			LuaDLL.lua_setfield(L, -2, "WriteUInt16");

			// unbind is bound to the shared LuaStatic.dummyFunction, not to a BinaryWriter member.
			LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
			LuaDLL.lua_setfield(L, -2, "unbind");

			LuaDLL.lua_pushcfunction(L, Create);
			LuaDLL.lua_setfield(L, -2, "Create");

			LuaDLL.lua_pushcfunction(L, ToOctets);
			LuaDLL.lua_setfield(L, -2, "ToOctets");

			LuaDLL.lua_pushcfunction(L, WriteBytes);
			LuaDLL.lua_setfield(L, -2, "WriteBytes");

			LuaDLL.lua_pushcfunction(L, WriteInt64);
			LuaDLL.lua_setfield(L, -2, "WriteInt64");

			LuaDLL.lua_pushcfunction(L, WriteUInt64);
			LuaDLL.lua_setfield(L, -2, "WriteUInt64");

			LuaDLL.lua_pushcfunction(L, WriteOctets);
			LuaDLL.lua_setfield(L, -2, "WriteOctets");

			LuaStatic.RegisterClassTable(L, typeof(BinaryWriter));
			// Removes the method table pushed by lua_newtable once RegisterClassTable has been
			// given it.
			LuaDLL.lua_pop(L, 1);
		}

		public static void SetMtLink(IntPtr L)
		{
			LuaStatic.GetClassTable(L, typeof(BinaryWriter));
			if (LuaStatic.GetClassMetatable(L, typeof(BinaryWriter))) {
				// lua_setmetatable pops the metatable, leaving the class table alone on the stack.
				LuaDLL.lua_setmetatable(L, -2);
			}

			// Stack is now class table, then a new table holding name and __gc.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, typeof(BinaryWriter).Name);
			LuaDLL.lua_setfield(L, -2, "name");
			LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
			LuaDLL.lua_setfield(L, -2, "__gc");

			LuaDLL.lua_newtable(L); // cstable metatable
			LuaDLL.lua_getglobal(L, "createcstable");
			// Each pushvalue(-4) copies an item that has shifted up by one, so createcstable
			// receives the class table, the name table and the new empty table, in that order.
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			LuaDLL.lua_pushvalue(L, -4);
			// The pcall pops the function and its three arguments, and asks for no results.
			LuaDLL.lua_pcall(L, 3, 0, 0); // call createcstable
			// Index -2 is the name/__gc table, so the table built for createcstable becomes its
			// metatable; the stack is back to class table and name table.
			LuaDLL.lua_setmetatable(L, -2);

			// add LuaReg to "package.loaded"
			LuaDLL.lua_getglobal(L, "package");
			LuaDLL.lua_getfield(L, -1, "loaded");
			// With package and loaded pushed, -3 is the name/__gc table, and that table is stored
			// under the full type name.
			LuaDLL.lua_pushvalue(L, -3);
			LuaDLL.lua_setfield(L, -2, "System.IO.BinaryWriter");

			if(LuaStringToTypeMapper.Instance.IsValidTypeShortName("BinaryWriter")) {
				// add LuaReg to _G as BinaryWriter
				LuaDLL.lua_pushvalue(L, -3);
				// Publishes the same name/__gc table as the global BinaryWriter.
				LuaDLL.lua_setglobal(L, "BinaryWriter");
			}

			LuaDLL.lua_pushvalue(L, -3);
			LuaStatic.RegisterUserdataMetatable(L, typeof(BinaryWriter));

			// Pops the class table, the name table, package, loaded and the copy pushed for
			// RegisterUserdataMetatable.
			LuaDLL.lua_pop(L, 5);
		}
		#endregion


		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int Create(IntPtr L)
		{
 			// A MemoryStream built with no arguments starts empty and grows as the writer appends.
 			BinaryWriter self = new BinaryWriter (new System.IO.MemoryStream ());
		    LuaStatic.AddGameObject2Lua(L , self);
            return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int CreateFromLuaString(IntPtr L)
		{
			byte[] data = LuaDLL.lua_tolstring(L , 1);
			UnityEngine.Debug.Log (BitConverter.ToString (data));
 			// A MemoryStream built over an existing array has a fixed size, so writes overwrite
 			// data from offset 0, and writing past its length throws NotSupportedException.
 			BinaryWriter binaryWriter = new BinaryWriter(new System.IO.MemoryStream (data));
		    LuaStatic.AddGameObject2Lua(L , binaryWriter);
            return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int ToOctets(IntPtr L)
		{
			// The userdata address, widened to Int64, is the objs key; any key not found there
			// raises a Lua error.
			IntPtr ptr = LuaDLL.lua_touserdata(L , 1);
			BinaryWriter self = null ;
			object o = null ;
			if(objs.TryGetValue(ptr.ToInt64(), out o)){
			 	// A direct cast is used here, so an entry of another type throws
			 	// InvalidCastException.
			 	self = (BinaryWriter)(o);
			}else {
			    LuaStatic.traceback(L, "Lua traceback:");
	            LuaDLL.lua_error(L); 
	            return 1; 
			}

			// The cast depends on BaseStream being a MemoryStream, which holds for writers made by
			// Create and CreateFromLuaString.
			System.IO.MemoryStream memBuffer = (System.IO.MemoryStream)self.BaseStream;
			// GetBuffer returns the whole backing array, whose capacity can exceed the data;
			// passing Length bounds the Octets, so after 5 bytes written into a 256-byte buffer it
			// covers offsets 0 to 4.
			Octets retOctets = new Octets(memBuffer.GetBuffer(), 0, (int)memBuffer.Length);

		    LuaStatic.AddGameObject2Lua(L, retOctets);
            return 1;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteBytes(IntPtr L)
		{
			IntPtr ptr = LuaDLL.lua_touserdata(L , 1);
			BinaryWriter self = null ;
			object o = null ;
			if(objs.TryGetValue(ptr.ToInt64(), out o)){
			 	self = (BinaryWriter)(o);
			}else {
			    LuaStatic.traceback(L, "Lua traceback:");
	            LuaDLL.lua_error(L); 
	            return 1; 
			}

			int nLen ;
			// Taking the length from lua_tolstring keeps embedded zero bytes, which Marshal.Copy
			// then moves into a managed array.
			IntPtr retPtr = LuaDLL.lua_tolstring(L, 2, out nLen);
			var result = new byte[nLen];
			System.Runtime.InteropServices.Marshal.Copy(retPtr, result, 0, nLen);
			
			// Write(byte[]) emits the raw bytes with no length prefix.
			self.Write(result);

		    return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteUInt64(IntPtr L)
		{
			IntPtr ptr = LuaDLL.lua_touserdata(L , 1);
			BinaryWriter self = null ;
			object o = null ;
			if(objs.TryGetValue(ptr.ToInt64(), out o)){
			 	self = (BinaryWriter)(o);
			}else {
			    LuaStatic.traceback(L, "Lua traceback:");
	            LuaDLL.lua_error(L); 
	            return 1; 
			}

			int nLen ;
			IntPtr retPtr = LuaDLL.lua_tolstring(L, 2, out nLen);
			var result = new byte[nLen];
			System.Runtime.InteropServices.Marshal.Copy(retPtr, result, 0, nLen);
			
			// The Lua string carries the 64-bit value as bytes; once converted, BinaryWriter
			// writes it as 8 little-endian bytes.
			self.Write(LuaUInt64.BytesToUInt64(result));

		    return 0;
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteInt64(IntPtr L)
		{
			 // Shares WriteUInt64, so a signed value must arrive from Lua in the same byte form
			 // and produces the same 8 bytes.
			 return WriteUInt64(L);
		}

		[MonoPInvokeCallback(typeof(lua_CFunction))]
		public static int WriteOctets(IntPtr L)
		{
			IntPtr ptr = LuaDLL.lua_touserdata(L , 1);
			BinaryWriter self = null ;
			object o = null ;
			if(objs.TryGetValue(ptr.ToInt64(), out o)){
			 	self = (BinaryWriter)(o);
			}else {
			    LuaStatic.traceback(L, "Lua traceback:");
	            LuaDLL.lua_error(L); 
	            return 1; 
			}


			Octets octets = null ;
			// The second argument is resolved through objs the same way as the writer.
			ptr = LuaDLL.lua_touserdata(L , 2);
			o = null ;
			if(objs.TryGetValue(ptr.ToInt64(), out o)){
			 	octets = (Octets)(o);
			}else {
			    LuaStatic.traceback(L, "Lua traceback:");
	            LuaDLL.lua_error(L); 
	            return 1; 
			}

			// Writes octets.size() bytes from the start of octets.buffer(), with no length prefix.
			self.Write(octets.buffer(), 0, octets.size());

		    return 0;
		}
    }
}
