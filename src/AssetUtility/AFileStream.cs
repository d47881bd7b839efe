using System;
using System.IO;

namespace AssetUtility
{
    // A read-only stream over one entry of a file: the bytes [FileOffset, FileOffset + Length) of
    // FileName. Position is counted from the entry's start. An entry stored compressed
    // (isCompressed) can only be read whole; an uncompressed one can also be opened in place by
    // its file name and offset.
    public class AFileStream : Stream
    {
        private FileStream m_file;
        private readonly string m_fileName;
        private readonly long m_fileOffset;
        private readonly long m_length;
        private readonly bool m_isCompressed;

        public AFileStream(string fileName, long fileOffset, long length, bool isCompressed)
        {
            m_file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            m_fileName = fileName;
            m_fileOffset = fileOffset;
            m_length = length;
            m_isCompressed = isCompressed;
            m_file.Position = fileOffset;
        }

        public bool isCompressed
        {
            get { return m_isCompressed; }
        }

        public string FileName
        {
            get { return m_fileName; }
        }

        public long FileOffset
        {
            get { return m_fileOffset; }
        }

        public override bool CanRead
        {
            get { return m_file != null; }
        }

        public override bool CanSeek
        {
            get { return m_file != null; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override long Length
        {
            get { return m_length; }
        }

        public override long Position
        {
            get { return m_file.Position - m_fileOffset; }
            set { Seek(value, SeekOrigin.Begin); }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            long left = m_length - Position;
            if (count > left)
            {
                count = (int)Math.Max(left, 0);
            }
            return m_file.Read(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            long position = origin == SeekOrigin.Begin ? offset : origin == SeekOrigin.Current ? Position + offset : m_length + offset;
            if (position < 0 || position > m_length)
            {
                throw new IOException("seek out of the entry: " + position);
            }
            m_file.Position = m_fileOffset + position;
            return position;
        }

        public override void Flush()
        {
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_file != null)
            {
                m_file.Dispose();
                m_file = null;
            }
            base.Dispose(disposing);
        }
    }
}
