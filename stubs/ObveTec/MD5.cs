// Stand-in for the MD5 of the vendor crypto library the game imports under two names,
// ObveTec.Crypto and FlowGroup.Crypto: System's MD5 does the hashing behind those names.
using System.Security.Cryptography;

namespace ObveTec.Crypto
{
    public class MD5 : HashAlgorithm
    {
        readonly System.Security.Cryptography.MD5 m_md5 = System.Security.Cryptography.MD5.Create();

        public static new MD5 Create()
        {
            return new MD5();
        }

        public override void Initialize()
        {
            m_md5.Initialize();
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            m_md5.TransformBlock(array, ibStart, cbSize, null, 0);
        }

        protected override byte[] HashFinal()
        {
            m_md5.TransformFinalBlock(new byte[0], 0, 0);
            return m_md5.Hash;
        }
    }
}

namespace FlowGroup.Crypto
{
    public class MD5 : ObveTec.Crypto.MD5
    {
        public static new MD5 Create()
        {
            return new MD5();
        }
    }
}
