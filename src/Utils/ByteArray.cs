/// <summary>
/// Wraps a byte array: either the passed array itself, not a copy, or a new zero-filled array of
/// the given length.
/// </summary>
public class ByteArray
{
    public byte[] bytes;

    public ByteArray(byte[] bs)
    {
        bytes = bs;
    }

    public ByteArray(int length)
    {

        byte[] ba = new byte[length];
        bytes = ba;
    }
}
