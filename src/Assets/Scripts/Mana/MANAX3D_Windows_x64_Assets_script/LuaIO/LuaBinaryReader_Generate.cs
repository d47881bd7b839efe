/*
 * Exposes System.IO.BinaryReader to Lua scripts as a class table of C callbacks. Initialize runs
 * one of three setup phases per call: Register fills and stores the method table, SetMtLink wires
 * metatables and publishes the type under package.loaded and, when allowed, as a global, and the
 * type-name phase records the CLR type. Readers are built over an Octets buffer or a Lua string
 * and handed to Lua as userdata through AddGameObject2Lua. Every read callback finds the reader
 * from the userdata at stack slot 1, moves that reader's shared stream position forward and pushes
 * one result, turning any failure into a traceback plus lua_error.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;

namespace LuaGenerated.LuaSystem.LuaIO {
public class LuaBinaryReader {
    /// <summary>
    /// Called once per phase; a phase value not listed in the switch does nothing. SetMtLink looks
    /// up the class table by the same type Register stores it under, so the register phase has to
    /// run before the link phase.
    /// </summary>
    public static void Initialize(IntPtr L, LuaInitializeType initializeType) {
        switch( initializeType ) {
            case LuaInitializeType.LUA_REGISTER: Register(L); break;
            case LuaInitializeType.LUA_SET_MTLINK: SetMtLink(L); break;
            case LuaInitializeType.LUA_ADD_TYPE_NAME: LuaStringToTypeMapper.Instance.AddClassType(typeof(System.IO.BinaryReader)); break;
        }
    }

    public static void Register(IntPtr L) {
        // The new table stays on top of the stack, so each pushcfunction/setfield pair stores the
        // function at index -2 under the given Lua name, and the function itself is popped again.
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushcfunction(L, LuaStatic.dummyFunction);
        LuaDLL.lua_setfield(L, -2, "unbind");
        LuaDLL.lua_pushcfunction(L, ReadBoolean);
        LuaDLL.lua_setfield(L, -2, "ReadBoolean");
        LuaDLL.lua_pushcfunction(L, ReadByte);
        LuaDLL.lua_setfield(L, -2, "ReadByte");
        LuaDLL.lua_pushcfunction(L, ReadDouble);
        LuaDLL.lua_setfield(L, -2, "ReadDouble");
        LuaDLL.lua_pushcfunction(L, ReadInt16);
        LuaDLL.lua_setfield(L, -2, "ReadInt16");
        LuaDLL.lua_pushcfunction(L, ReadInt32);
        LuaDLL.lua_setfield(L, -2, "ReadInt32");
        LuaDLL.lua_pushcfunction(L, ReadSByte);
        LuaDLL.lua_setfield(L, -2, "ReadSByte");
        LuaDLL.lua_pushcfunction(L, ReadSingle);
        LuaDLL.lua_setfield(L, -2, "ReadSingle");
        LuaDLL.lua_pushcfunction(L, ReadUInt16);
        LuaDLL.lua_setfield(L, -2, "ReadUInt16");
        LuaDLL.lua_pushcfunction(L, ReadUInt32);
        LuaDLL.lua_setfield(L, -2, "ReadUInt32");
        LuaDLL.lua_pushcfunction(L, Create);
        LuaDLL.lua_setfield(L, -2, "Create");
        LuaDLL.lua_pushcfunction(L, CreateFromLuaString);
        LuaDLL.lua_setfield(L, -2, "CreateFromLuaString");
        LuaDLL.lua_pushcfunction(L, ReadBytes);
        LuaDLL.lua_setfield(L, -2, "ReadBytes");
        LuaDLL.lua_pushcfunction(L, ReadAllBytes);
        LuaDLL.lua_setfield(L, -2, "ReadAllBytes");
        LuaDLL.lua_pushcfunction(L, ReadInt64);
        LuaDLL.lua_setfield(L, -2, "ReadInt64");
        LuaDLL.lua_pushcfunction(L, ReadUInt64);
        LuaDLL.lua_setfield(L, -2, "ReadUInt64");
        LuaDLL.lua_pushcfunction(L, ReadUnicodeString);
        LuaDLL.lua_setfield(L, -2, "ReadUnicodeString");
        LuaDLL.lua_pushcfunction(L, get_position);
        LuaDLL.lua_setfield(L, -2, "get_position");
        LuaDLL.lua_pushcfunction(L, get_length);
        LuaDLL.lua_setfield(L, -2, "get_length");
        // The finished table is still on top when it is registered for the type; the pop
        // afterwards leaves the stack as it was on entry.
        LuaStatic.RegisterClassTable(L, typeof(System.IO.BinaryReader));
        LuaDLL.lua_pop(L, 1);
    }

    /// <summary>
    /// Builds a second table named "BinaryReader" whose __gc runs GameObjectGC, gives it an empty
    /// table as its own metatable after passing class table, named table and that empty table to
    /// the Lua global createcstable, then stores the named table in package.loaded and, if the
    /// short name is valid, in the global BinaryReader.
    /// </summary>
    public static void SetMtLink(IntPtr L) {
        LuaStatic.GetClassTable(L, typeof(System.IO.BinaryReader));
        if (LuaStatic.GetClassMetatable(L, typeof(System.IO.BinaryReader))) {
            LuaDLL.lua_setmetatable(L, -2);
        }
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_pushstring(L, "BinaryReader");
        LuaDLL.lua_setfield(L, -2, "name");
        LuaDLL.lua_pushcfunction(L, LuaStatic.GameObjectGC);
        LuaDLL.lua_setfield(L, -2, "__gc");
        LuaDLL.lua_newtable(L);
        LuaDLL.lua_getglobal(L, "createcstable");
        // Each pushvalue at -4 copies a value that the previous push has shifted down one slot, so
        // the three copies are the class table, the named table and the empty table, in that
        // order, as arguments to createcstable.
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pushvalue(L, -4);
        LuaDLL.lua_pcall(L, 3, 0, 0);
        LuaDLL.lua_setmetatable(L, -2);
        LuaDLL.lua_getglobal(L, "package");
        LuaDLL.lua_getfield(L, -1, "loaded");
        // At this point the stack holds class table, named table, package and package.loaded, so
        // -3 is the named table, not the class table.
        LuaDLL.lua_pushvalue(L, -3);
        LuaDLL.lua_setfield(L, -2, "System.IO.BinaryReader");
        if (LuaStringToTypeMapper.Instance.IsValidTypeShortName("BinaryReader")) {
            LuaDLL.lua_pushvalue(L, -3);
            LuaDLL.lua_setglobal(L, "BinaryReader");
        }
        LuaDLL.lua_pushvalue(L, -3);
        LuaStatic.RegisterUserdataMetatable(L, typeof(System.IO.BinaryReader));
        // The pop count has to match what this method leaves on the stack; adding or removing a
        // push above means changing it.
        LuaDLL.lua_pop(L, 5);
    }

    /// <summary>
    /// Create expects userdata at slot 1 whose address is a key in LuaStatic.objs and whose object
    /// is an Octets; an unknown key raises a Lua error with a traceback.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int Create(IntPtr L) {
        IntPtr udata = LuaDLL.lua_touserdata(L, 1);
        GNET.Common.Octets data = null;
        object obj = null;
        if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj)) {
            data = (GNET.Common.Octets)obj;
        } else {
            LuaStatic.traceback(L, "Lua traceback:");
            LuaDLL.lua_error(L);
            return 1;
        }

        // MemoryStream over an array range wraps the array without copying and cannot grow, and
        // the reader sees only bytes 0 to size()-1, so with a 16-byte buffer and size() of 10 the
        // stream Length is 10.
        System.IO.MemoryStream memStream = new System.IO.MemoryStream(data.buffer(), 0, data.size());
        System.IO.BinaryReader o = new System.IO.BinaryReader((System.IO.Stream)memStream);
        LuaStatic.AddGameObject2Lua(L, o);
        return 1;
    }

    /// <summary>
    /// Builds a reader over the bytes of the Lua string at slot 1; any exception, such as a bad
    /// argument, is reported as a Lua error with the .NET exception text.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int CreateFromLuaString(IntPtr L) {
        try {
            System.Byte[] bytes = LuaDLL.lua_tolstring(L, 1);
            System.IO.MemoryStream memStream = new System.IO.MemoryStream(bytes);
            System.IO.BinaryReader o = new System.IO.BinaryReader((System.IO.Stream)memStream);
            LuaStatic.AddGameObject2Lua(L, o);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// BinaryReader consumes one byte and yields true for any non-zero value; at end of stream it
    /// throws EndOfStreamException, which the general catch turns into a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadBoolean(IntPtr L) {
        try {
            System.IO.BinaryReader @this = Funcs.GetObj(L, 1) as System.IO.BinaryReader;
            if (@this == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Boolean o = @this.ReadBoolean();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        } catch (OutOfMemoryException e) {
            // Out of memory gets a forced collection before the error is raised, and is otherwise
            // reported like any other exception.
            GC.Collect();
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Funcs.GetObj with an as-cast makes both a missing object and an object of another type take
    /// the "nullobj call" error path.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadByte(IntPtr L) {
        try {
            System.IO.BinaryReader @this = Funcs.GetObj(L, 1) as System.IO.BinaryReader;
            if (@this == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Byte o = @this.ReadByte();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        } catch (OutOfMemoryException e) {
            GC.Collect();
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Consumes eight bytes in little-endian order as an IEEE double and pushes it unchanged as a
    /// Lua number.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadDouble(IntPtr L) {
        try {
            System.IO.BinaryReader @this = Funcs.GetObj(L, 1) as System.IO.BinaryReader;
            if (@this == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Double o = @this.ReadDouble();
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        } catch (OutOfMemoryException e) {
            GC.Collect();
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Consumes two bytes, little-endian: the bytes 0x34 0x12 give 0x1234, which is 4660, and 0xFF
    /// 0xFF gives -1.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadInt16(IntPtr L) {
        try {
            System.IO.BinaryReader @this = Funcs.GetObj(L, 1) as System.IO.BinaryReader;
            if (@this == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Int16 o = @this.ReadInt16();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        } catch (OutOfMemoryException e) {
            GC.Collect();
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadInt32(IntPtr L) {
        try {
            System.IO.BinaryReader @this = Funcs.GetObj(L, 1) as System.IO.BinaryReader;
            if (@this == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Int32 o = @this.ReadInt32();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        } catch (OutOfMemoryException e) {
            GC.Collect();
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Consumes one byte as signed, so 0xFF arrives in Lua as -1 where ReadByte would give 255.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadSByte(IntPtr L) {
        try {
            System.IO.BinaryReader @this = Funcs.GetObj(L, 1) as System.IO.BinaryReader;
            if (@this == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.SByte o = @this.ReadSByte();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        } catch (OutOfMemoryException e) {
            GC.Collect();
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// The four-byte float is widened to double before pushing, so a stored 0.1f arrives as about
    /// 0.100000001490116 rather than 0.1.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadSingle(IntPtr L) {
        try {
            System.IO.BinaryReader @this = Funcs.GetObj(L, 1) as System.IO.BinaryReader;
            if (@this == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.Single o = @this.ReadSingle();
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        } catch (OutOfMemoryException e) {
            GC.Collect();
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Consumes two bytes as unsigned, so 0xFF 0xFF arrives as 65535 rather than -1.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadUInt16(IntPtr L) {
        try {
            System.IO.BinaryReader @this = Funcs.GetObj(L, 1) as System.IO.BinaryReader;
            if (@this == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.UInt16 o = @this.ReadUInt16();
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        } catch (OutOfMemoryException e) {
            GC.Collect();
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Consumes four bytes as unsigned and pushes them as a Lua number, so 0xFF 0xFF 0xFF 0xFF
    /// arrives as 4294967295.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadUInt32(IntPtr L) {
        try {
            System.IO.BinaryReader @this = Funcs.GetObj(L, 1) as System.IO.BinaryReader;
            if (@this == null) {
                LuaStatic.traceback(L, "nullobj call");
                LuaDLL.lua_error(L);
                return 1;
            }
            System.UInt32 o = @this.ReadUInt32();
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        } catch (OutOfMemoryException e) {
            GC.Collect();
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// The byte count comes from slot 2, and nil means 0, which yields an empty string. Near the
    /// end of the stream BinaryReader returns fewer bytes than asked: with 3 left, a request for 8
    /// returns a 3-byte string. A negative count throws and becomes a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadBytes(IntPtr L) {
        try {
            IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            System.IO.BinaryReader self = null;
            object obj = null;
            if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj)) {
                self = (System.IO.BinaryReader)obj;
            } else {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
                return 1;
            }

            int arg0 = 0;
            if (!LuaDLL.lua_isnil(L, 2)) {
                arg0 = (int)LuaDLL.lua_tointeger(L, 2);
            }

            byte[] o = self.ReadBytes(arg0);
            // Pushing with an explicit length keeps embedded zero bytes in the Lua string.
            LuaDLL.lua_pushlstring(L, o, o.Length);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Slot 2 is a byte count, not a character count, decoded as UTF-16 little-endian: the four
    /// bytes 0x41 0x00 0x42 0x00 give "AB".
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadUnicodeString(IntPtr L) {
        try {
            IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            System.IO.BinaryReader self = null;
            object obj = null;
            if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj)) {
                self = (System.IO.BinaryReader)obj;
            } else {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
                return 1;
            }

            int arg0 = 0;
            if (!LuaDLL.lua_isnil(L, 2)) {
                arg0 = (int)LuaDLL.lua_tointeger(L, 2);
            }

            byte[] bytes = self.ReadBytes(arg0);
            string o = System.Text.Encoding.Unicode.GetString(bytes);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Uses a direct cast, so an object of another type throws and becomes a Lua error, while a
    /// null object returns no values to Lua instead of raising one.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadAllBytes(IntPtr L) {
        try {
            System.IO.BinaryReader self = (System.IO.BinaryReader)Funcs.GetObj(L, 1);
            if (self == null) {
                return 0;
            }

            // Takes whatever remains after the current position: with Length 100 and Position 40
            // it reads 60 bytes, and a second call then reads 0 bytes and returns an empty string.
            int pos = (int)(self.BaseStream.Length - self.BaseStream.Position);
            byte[] o = self.ReadBytes(pos);
            LuaDLL.lua_pushlstring(L, o, o.Length);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Consumes eight little-endian bytes as an unsigned 64-bit value and passes them to Lua as the
    /// byte string produced by LuaUInt64.UInt64ToBytes, not as a Lua number.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadUInt64(IntPtr L) {
        try {
            IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            System.IO.BinaryReader self = null;
            object obj = null;
            if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj)) {
                self = (System.IO.BinaryReader)obj;
            } else {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
                return 1;
            }

            byte[] o = LuaUInt64.UInt64ToBytes(self.ReadUInt64());
            LuaDLL.lua_pushlstring(L, o, o.Length);
            return 1;
        } catch (Exception e) {
            string err = e.ToString();
            LuaStatic.traceback(L, err);
            LuaDLL.lua_error(L);
            return 1;
        }
    }

    /// <summary>
    /// Signed reads reuse the unsigned path, so a stored -1 comes back as the same byte string as
    /// 18446744073709551615; turning it back into a signed value is left to the Lua side.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadInt64(IntPtr L) {
        return ReadUInt64(L);
    }

    /// <summary>
    /// Reports how many bytes the reader has consumed from the stream start. Reads through this
    /// reader move it forward, and readers from Create or CreateFromLuaString start at 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_position(IntPtr L) {
        string errMsg;
        try {
            IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            System.IO.BinaryReader self = null;
            object obj = null;
            if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj)) {
                self = (System.IO.BinaryReader)obj;
            } else {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
                return 1;
            }

            System.Int64 o = self.BaseStream.Position;
            LuaDLL.lua_pushnumber(L, o);
            return 1;

        } catch (Exception e) {
            // The exception text is kept and the Lua error is raised after the try block, so the
            // traceback and lua_error calls are shared by the whole method.
            errMsg = e.ToString();
        }

        LuaStatic.traceback(L, errMsg);
        LuaDLL.lua_error(L);
        return 1;

    }

    /// <summary>
    /// Length is fixed for the non-growable streams that Create and CreateFromLuaString build: the
    /// Octets size() or the Lua string's byte count. Length minus position gives the bytes still
    /// readable.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int get_length(IntPtr L) {
        string errMsg;
        try {
            IntPtr udata = LuaDLL.lua_touserdata(L, 1);
            System.IO.BinaryReader self = null;
            object obj = null;
            if (LuaStatic.objs.TryGetValue(udata.ToInt64(), out obj)) {
                self = (System.IO.BinaryReader)obj;
            } else {
                LuaStatic.traceback(L, "Lua traceback:");
                LuaDLL.lua_error(L);
                return 1;
            }

            System.Int64 o = self.BaseStream.Length;
            LuaDLL.lua_pushnumber(L, o);
            return 1;

        } catch (Exception e) {
            errMsg = e.ToString();
        }

        LuaStatic.traceback(L, errMsg);
        LuaDLL.lua_error(L);
        return 1;

    }

    /// <summary>
    /// Refers to the same dictionary instance as LuaStatic.objs, so entries added through LuaStatic
    /// are visible here; readonly fixes only the reference, not the contents.
    /// </summary>
    public static readonly Dictionary<long,object> objs = LuaStatic.objs;
}
}
