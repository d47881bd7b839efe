using System;

// Lua 5.1 的 number 放不下 64 位整数：在 Lua 里 64 位整数用 8 字节字符串（小端序）表示，
// 这里在它和 ulong 之间转换；不足 8 字节的字符串按高位补 0 处理
public static class LuaUInt64
{
    public const int SIZE = 8;

    public static ulong BytesToUInt64(byte[] bytes)
    {
        byte[] value = new byte[SIZE];
        if (bytes != null)
            Buffer.BlockCopy(bytes, 0, value, 0, Math.Min(bytes.Length, SIZE));
        if (!BitConverter.IsLittleEndian)
            Array.Reverse(value);
        return BitConverter.ToUInt64(value, 0);
    }

    public static byte[] UInt64ToBytes(ulong value)
    {
        byte[] bytes = BitConverter.GetBytes(value);
        if (!BitConverter.IsLittleEndian)
            Array.Reverse(bytes);
        return bytes;
    }
}
