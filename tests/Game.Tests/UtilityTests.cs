using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public class UtilityTests
{
    [DllImport("libz.so.1")]
    static extern int compress(byte[] dest, ref UIntPtr destLen, byte[] source, UIntPtr sourceLen);

    [Fact]
    public void ZlibWrapperInflatesZlibData()
    {
        byte[] plain = Encoding.ASCII.GetBytes(new string('x', 300) + "end");
        var packed = new byte[1024];
        var packedLen = (UIntPtr)packed.Length;
        Assert.Equal(0, compress(packed, ref packedLen, plain, (UIntPtr)plain.Length));
        Array.Resize(ref packed, (int)packedLen);

        Assert.Equal(plain, ZlibWrapper.uncompress(packed, plain.Length));
        packed[packed.Length / 2] ^= 0xff;
        Assert.Null(ZlibWrapper.uncompress(packed, plain.Length));
    }

    [Fact]
    public void IdFilterClassifiesByPrefix()
    {
        Func<ulong, double> id = bits => BitConverter.Int64BitsToDouble((long)bits);

        Assert.True(ID_FILTER.ISPLAYERID(id(0x0000000000001234)));
        Assert.True(ID_FILTER.ISNPCID(id(0x0100000000001234)));
        Assert.True(ID_FILTER.ISMATTERID(id(0x0200000000001234)));
        Assert.True(ID_FILTER.ISSUBOBJECTID(id(0x0300000000001234)));
        Assert.True(ID_FILTER.ISDYNBLDID(id(0x0400000000001234)));
        Assert.True(ID_FILTER.ISMODELPROXYRENDERMODEL(id(0x8000000000001234)));
        // the proxy prefix is negative as a long: never a player
        Assert.False(ID_FILTER.ISPLAYERID(id(0x8000000000001234)));
        Assert.False(ID_FILTER.ISNPCID(id(0x0200000000001234)));
    }

    [Fact]
    public void Md5Unmarshals16Bytes()
    {
        var bytes = new byte[20];
        for (int i = 0; i < bytes.Length; ++i)
            bytes[i] = (byte)i;
        var reader = new BinaryReader(new MemoryStream(bytes));

        var md5 = new md5_t();
        md5.unmarshal(reader);
        Assert.Equal(16, md5.begin().Length);
        Assert.Equal(15, md5.begin()[15]);
        Assert.Equal(16, reader.BaseStream.Position);
    }
}
