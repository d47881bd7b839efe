// Stand-in for GNET's OctetsStream: Octets read and written as a stream of network-order
// (big-endian) values, Octets as a compact length and their bytes, and compact 32-bit integers
// (1, 2, 4 or 5 bytes, the first bits saying which).
using System;

namespace GNET.Common
{
    public class MarshalException : Exception
    {
        public MarshalException()
            : base("unmarshal past the end of the stream")
        {
        }
    }

    public class OctetsStream : Octets
    {
        int m_pos;

        public OctetsStream()
        {
        }

        public OctetsStream(Octets o)
            : base(o)
        {
        }

        public static OctetsStream wrap(Octets o)
        {
            return new OctetsStream(o);
        }

        // Bytes not read yet.
        public int remain()
        {
            return m_count - m_pos;
        }

        public int position
        {
            get { return m_pos; }
            set { m_pos = value; }
        }

        void push(ulong value, int bytes)
        {
            reserve(m_count + bytes);
            for (int i = bytes - 1; i >= 0; --i)
                m_buffer[m_count++] = (byte)(value >> (8 * i));
        }

        ulong pop(int bytes)
        {
            if (m_pos + bytes > m_count)
                throw new MarshalException();
            ulong value = 0;
            for (int i = 0; i < bytes; ++i)
                value = (value << 8) | m_buffer[m_pos++];
            return value;
        }

        public OctetsStream marshal_byte(byte x) { push(x, 1); return this; }
        public OctetsStream marshal_sbyte(sbyte x) { push((byte)x, 1); return this; }
        public OctetsStream marshal_boolean(bool x) { push(x ? 1u : 0u, 1); return this; }
        public OctetsStream marshal_short(short x) { push((ushort)x, 2); return this; }
        public OctetsStream marshal_ushort(ushort x) { push(x, 2); return this; }
        public OctetsStream marshal_int(int x) { push((uint)x, 4); return this; }
        public OctetsStream marshal_uint(uint x) { push(x, 4); return this; }
        public OctetsStream marshal_long(long x) { push((ulong)x, 8); return this; }
        public OctetsStream marshal_ulong(ulong x) { push(x, 8); return this; }
        public OctetsStream marshal_float(float x) { return marshal_int(BitConverter.ToInt32(BitConverter.GetBytes(x), 0)); }
        public OctetsStream marshal_double(double x) { return marshal_long(BitConverter.DoubleToInt64Bits(x)); }

        public OctetsStream marshal_Octets(Octets o)
        {
            compact_uint32((uint)o.size());
            insert(o.buffer(), 0, o.size());
            return this;
        }

        public byte unmarshal_byte() { return (byte)pop(1); }
        public sbyte unmarshal_sbyte() { return (sbyte)pop(1); }
        public bool unmarshal_boolean() { return pop(1) != 0; }
        public short unmarshal_short() { return (short)pop(2); }
        public ushort unmarshal_ushort() { return (ushort)pop(2); }
        public int unmarshal_int() { return (int)pop(4); }
        public uint unmarshal_uint() { return (uint)pop(4); }
        public long unmarshal_long() { return (long)pop(8); }
        public ulong unmarshal_ulong() { return pop(8); }
        public float unmarshal_float() { return BitConverter.ToSingle(BitConverter.GetBytes(unmarshal_int()), 0); }
        public double unmarshal_double() { return BitConverter.Int64BitsToDouble(unmarshal_long()); }

        public Octets unmarshal_Octets()
        {
            int length = (int)uncompact_uint32();
            if (length < 0 || m_pos + length > m_count)
                throw new MarshalException();
            Octets o = new Octets(m_buffer, m_pos, length);
            m_pos += length;
            return o;
        }

        // 0xxxxxxx | 10xxxxxx x8 | 110xxxxx x24 | 11100000 x32
        public OctetsStream compact_uint32(uint x)
        {
            if (x < 0x80)
                push(x, 1);
            else if (x < 0x4000)
                push(x | 0x8000, 2);
            else if (x < 0x20000000)
                push(x | 0xC0000000, 4);
            else
            {
                push(0xE0, 1);
                push(x, 4);
            }
            return this;
        }

        public uint uncompact_uint32()
        {
            if (m_pos >= m_count)
                throw new MarshalException();
            switch (m_buffer[m_pos] & 0xE0)
            {
                case 0xE0:
                    pop(1);
                    return (uint)pop(4);
                case 0xC0:
                    return (uint)pop(4) & 0x1FFFFFFF;
                case 0xA0:
                case 0x80:
                    return (uint)pop(2) & 0x3FFF;
                default:
                    return (uint)pop(1);
            }
        }

        // Like compact_uint32 for the magnitude, one bit less, the sign in the bit after the marker:
        // 0sxxxxxx | 10sxxxxx x8 | 110sxxxx x24 | 1110s000 x32
        public OctetsStream compact_sint32(int x)
        {
            uint sign = x < 0 ? 1u : 0u;
            uint m = x < 0 ? (uint)(-(long)x) : (uint)x;
            if (m < 0x40)
                push(m | (sign << 6), 1);
            else if (m < 0x2000)
                push(m | 0x8000 | (sign << 13), 2);
            else if (m < 0x10000000)
                push(m | 0xC0000000 | (sign << 28), 4);
            else
            {
                push(0xE0 | (sign << 3), 1);
                push(m, 4);
            }
            return this;
        }

        public int uncompact_sint32()
        {
            if (m_pos >= m_count)
                throw new MarshalException();
            long m;
            bool negative;
            switch (m_buffer[m_pos] & 0xE0)
            {
                case 0xE0:
                    negative = (pop(1) & 0x08) != 0;
                    m = (long)pop(4);
                    break;
                case 0xC0:
                    m = (long)pop(4);
                    negative = (m & 0x10000000) != 0;
                    m &= 0x0FFFFFFF;
                    break;
                case 0xA0:
                case 0x80:
                    m = (long)pop(2);
                    negative = (m & 0x2000) != 0;
                    m &= 0x1FFF;
                    break;
                default:
                    m = (long)pop(1);
                    negative = (m & 0x40) != 0;
                    m &= 0x3F;
                    break;
            }
            return (int)(negative ? -m : m);
        }
    }
}
