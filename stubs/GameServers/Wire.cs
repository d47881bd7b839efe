// The servers' side of the GNET wire: protocols framed as compact type, compact size and payload;
// payload fields in network byte order, Octets as a compact length and their bytes.
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Sockets;
using System.Text;

namespace GameServers
{
    public sealed class Writer
    {
        readonly MemoryStream m_Bytes = new MemoryStream();

        public byte[] ToArray()
        {
            return m_Bytes.ToArray();
        }

        public Writer Byte(int value)
        {
            m_Bytes.WriteByte((byte)value);
            return this;
        }

        public Writer UInt(uint value)
        {
            for (int shift = 24; shift >= 0; shift -= 8)
                m_Bytes.WriteByte((byte)(value >> shift));
            return this;
        }

        public Writer Compact(uint value)
        {
            if (value < 0x80)
                return Byte((int)value);
            if (value < 0x4000)
                return Byte((int)(value >> 8) | 0x80).Byte((int)value);
            if (value < 0x20000000)
                return UInt(value | 0xC0000000);
            return Byte(0xE0).UInt(value);
        }

        public Writer Octets(byte[] bytes)
        {
            Compact((uint)bytes.Length);
            m_Bytes.Write(bytes, 0, bytes.Length);
            return this;
        }

        public Writer Octets(string text)
        {
            return Octets(Encoding.UTF8.GetBytes(text));
        }

        // The frame of protocol type carrying this writer's bytes.
        public byte[] Frame(int type)
        {
            byte[] payload = ToArray();
            var frame = new Writer().Compact((uint)type).Compact((uint)payload.Length);
            frame.m_Bytes.Write(payload, 0, payload.Length);
            return frame.ToArray();
        }
    }

    public sealed class Reader
    {
        readonly byte[] m_Bytes;
        int m_Pos;

        public Reader(byte[] bytes)
        {
            m_Bytes = bytes;
        }

        public int Byte()
        {
            if (m_Pos >= m_Bytes.Length)
                throw new EndOfStreamException();
            return m_Bytes[m_Pos++];
        }

        public uint UInt()
        {
            uint value = 0;
            for (int i = 0; i < 4; ++i)
                value = (value << 8) | (uint)Byte();
            return value;
        }

        public uint Compact()
        {
            int first = Byte();
            switch (first & 0xE0)
            {
                case 0xE0:
                    return UInt();
                case 0xC0:
                    return (uint)(first & 0x1F) << 24 | (uint)Byte() << 16 | (uint)Byte() << 8 | (uint)Byte();
                case 0xA0:
                case 0x80:
                    return (uint)(first & 0x3F) << 8 | (uint)Byte();
                default:
                    return (uint)first;
            }
        }

        public byte[] Octets()
        {
            int length = (int)Compact();
            if (length > m_Bytes.Length - m_Pos)
                throw new EndOfStreamException();
            var bytes = new byte[length];
            Array.Copy(m_Bytes, m_Pos, bytes, 0, length);
            m_Pos += length;
            return bytes;
        }

        // Reads one frame from a socket: its type and payload; false once the link is closed.
        public static bool ReadFrame(Stream link, out int type, out byte[] payload)
        {
            type = 0;
            payload = null;
            try
            {
                type = (int)ReadCompact(link);
                payload = new byte[ReadCompact(link)];
                int read = 0, n;
                while (read < payload.Length && (n = link.Read(payload, read, payload.Length - read)) > 0)
                    read += n;
                return read == payload.Length;
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
                return false;
            }
        }

        static uint ReadCompact(Stream link)
        {
            int first = ReadByte(link);
            int more = (first & 0xE0) == 0xE0 ? 4 : (first & 0xC0) == 0xC0 ? 3 : (first & 0x80) != 0 ? 1 : 0;
            var bytes = new byte[1 + more];
            bytes[0] = (byte)first;
            for (int i = 1; i <= more; ++i)
                bytes[i] = (byte)ReadByte(link);
            return new Reader(bytes).Compact();
        }

        static int ReadByte(Stream link)
        {
            int b = link.ReadByte();
            if (b < 0)
                throw new EndOfStreamException();
            return b;
        }
    }

    public static class Packing
    {
        // zlib format (as zlib's compress writes it): header, deflate data, Adler-32 of the input.
        public static byte[] Zlib(byte[] data)
        {
            var output = new MemoryStream();
            output.WriteByte(0x78);
            output.WriteByte(0x9C);
            byte[] deflated = Deflate(data);
            output.Write(deflated, 0, deflated.Length);
            uint a = 1, b = 0;
            foreach (byte x in data)
            {
                a = (a + x) % 65521;
                b = (b + a) % 65521;
            }
            uint adler = (b << 16) | a;
            for (int shift = 24; shift >= 0; shift -= 8)
                output.WriteByte((byte)(adler >> shift));
            return output.ToArray();
        }

        public static byte[] Deflate(byte[] data)
        {
            var output = new MemoryStream();
            using (var deflater = new DeflateStream(output, CompressionMode.Compress, true))
                deflater.Write(data, 0, data.Length);
            return output.ToArray();
        }

        // One block of the compressed stream the client's DECOMPRESSSECURITY reads: compact raw
        // size, compact packed size, the deflate data.
        public static byte[] Block(byte[] data)
        {
            byte[] packed = Deflate(data);
            var block = new Writer().Compact((uint)data.Length).Compact((uint)packed.Length).ToArray();
            var all = new byte[block.Length + packed.Length];
            block.CopyTo(all, 0);
            packed.CopyTo(all, block.Length);
            return all;
        }
    }
}
