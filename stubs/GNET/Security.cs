// Stand-in for GNET's security filters: a named filter the session runs its data through
// ("RANDOM" fills Octets with random bytes, "DECOMPRESSSECURITY" inflates the server's compressed
// blocks), and the HMAC-MD5 hash the session derives its key with.
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

namespace GNET.Common.Security
{
    public class Security
    {
        public static Security Create(string name)
        {
            switch (name)
            {
                case "RANDOM":
                    return new RandomSecurity();
                case "DECOMPRESSSECURITY":
                    return new DecompressSecurity();
                default:
                    return new Security();
            }
        }

        public virtual void SetParameter(Octets key)
        {
        }

        // Passes the data through the filter; returns what comes out.
        public virtual Octets Update(Octets data)
        {
            return data;
        }
    }

    public class RandomSecurity : Security
    {
        static readonly RandomNumberGenerator s_rng = RandomNumberGenerator.Create();

        public override Octets Update(Octets data)
        {
            byte[] bytes = new byte[data.size()];
            s_rng.GetBytes(bytes);
            return data.replace(bytes);
        }
    }

    // The server's data after the key exchange comes in blocks: compact raw size, compact packed
    // size, then that many bytes of deflate data. Update keeps a partial block until the rest comes.
    public class DecompressSecurity : Security
    {
        readonly OctetsStream m_pending = new OctetsStream();

        public override Octets Update(Octets data)
        {
            m_pending.insert(data.buffer(), 0, data.size());
            Octets output = new Octets();
            while (true)
            {
                int start = m_pending.position;
                int rawSize, packedSize;
                try
                {
                    rawSize = (int)m_pending.uncompact_uint32();
                    packedSize = (int)m_pending.uncompact_uint32();
                }
                catch (MarshalException)
                {
                    m_pending.position = start;
                    break;
                }
                if (m_pending.remain() < packedSize)
                {
                    m_pending.position = start;
                    break;
                }
                byte[] raw = new byte[rawSize];
                using (var inflater = new DeflateStream(new MemoryStream(m_pending.buffer(), m_pending.position, packedSize), CompressionMode.Decompress))
                {
                    int read = 0, n;
                    while (read < rawSize && (n = inflater.Read(raw, read, rawSize - read)) > 0)
                        read += n;
                    if (read != rawSize)
                        throw new InvalidDataException("compressed block shorter than its size");
                }
                m_pending.position += packedSize;
                output.insert(raw, 0, rawSize);
            }
            m_pending.erase(m_pending.position);
            m_pending.position = 0;
            return output;
        }
    }

    public class HMAC_MD5Hash
    {
        HMACMD5 m_hmac;

        public void SetParameter(Octets key)
        {
            m_hmac = new HMACMD5(key.getBytes());
        }

        public void Update(Octets data)
        {
            m_hmac.TransformBlock(data.buffer(), 0, data.size(), null, 0);
        }

        // Puts the digest into digest and returns it.
        public Octets Final(Octets digest)
        {
            m_hmac.TransformFinalBlock(new byte[0], 0, 0);
            return digest.replace(m_hmac.Hash);
        }
    }
}
