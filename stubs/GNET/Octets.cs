// Stand-in for GNET's Octets, the maker's network library's byte buffer: a growable array of
// bytes with its used size, read and written as strings (UTF-8 or UTF-16) and raw bytes.
using System;
using System.Text;

namespace GNET.Common
{
    public class Octets
    {
        protected byte[] m_buffer;
        protected int m_count;

        public Octets()
        {
            m_buffer = new byte[16];
        }

        public Octets(Octets o)
            : this(o.m_buffer, 0, o.m_count)
        {
        }

        public Octets(string s)
            : this(Encoding.UTF8.GetBytes(s ?? string.Empty))
        {
        }

        public Octets(byte[] bytes)
            : this(bytes, 0, bytes == null ? 0 : bytes.Length)
        {
        }

        public Octets(byte[] bytes, int offset, int length)
        {
            m_buffer = new byte[Math.Max(length, 16)];
            if (length > 0)
                Buffer.BlockCopy(bytes, offset, m_buffer, 0, length);
            m_count = length;
        }

        public int size()
        {
            return m_count;
        }

        // The backing array; only the first size() bytes are used.
        public byte[] buffer()
        {
            return m_buffer;
        }

        // A copy of the used bytes.
        public byte[] getBytes()
        {
            byte[] bytes = new byte[m_count];
            Buffer.BlockCopy(m_buffer, 0, bytes, 0, m_count);
            return bytes;
        }

        public byte[] array()
        {
            return getBytes();
        }

        protected void reserve(int capacity)
        {
            if (capacity > m_buffer.Length)
            {
                byte[] bigger = new byte[Math.Max(capacity, m_buffer.Length * 2)];
                Buffer.BlockCopy(m_buffer, 0, bigger, 0, m_count);
                m_buffer = bigger;
            }
        }

        public Octets resize(int size)
        {
            reserve(size);
            if (size > m_count)
                Array.Clear(m_buffer, m_count, size - m_count);
            m_count = size;
            return this;
        }

        public Octets replace(byte[] bytes)
        {
            m_count = 0;
            return insert(bytes, 0, bytes.Length);
        }

        public Octets replace(Octets o)
        {
            byte[] bytes = o.getBytes();
            m_count = 0;
            return insert(bytes, 0, bytes.Length);
        }

        // Appends length bytes of bytes from offset.
        public Octets insert(byte[] bytes, int offset, int length)
        {
            reserve(m_count + length);
            Buffer.BlockCopy(bytes, offset, m_buffer, m_count, length);
            m_count += length;
            return this;
        }

        // Drops the first length bytes.
        public void erase(int length)
        {
            Buffer.BlockCopy(m_buffer, length, m_buffer, 0, m_count - length);
            m_count -= length;
        }

        public void setString(string s)
        {
            replace(Encoding.UTF8.GetBytes(s ?? string.Empty));
        }

        public string getString()
        {
            return Encoding.UTF8.GetString(m_buffer, 0, m_count);
        }

        public void setStringUnicode(string s)
        {
            replace(Encoding.Unicode.GetBytes(s ?? string.Empty));
        }

        public string getStringUnicode()
        {
            return Encoding.Unicode.GetString(m_buffer, 0, m_count);
        }
    }
}
