/*
 * Holds a 16-byte MD5 digest read from a binary stream; data stays null until unmarshal runs, and
 * is shorter if the stream ends early.
 */
using System.IO;

public class md5_t
{
    public const int MD5_SIZE = 16;
    public byte[] data;

    public md5_t()
    {
    }

    public uint size()
    {
        return MD5_SIZE;
    }

    public byte[] begin()
    {
        return data;
    }    
    
    public void unmarshal(BinaryReader br)
    {
        data = br.ReadBytes(MD5_SIZE);
    }
}
