/*
 * Inflates zlib data through a native export into an unmanaged buffer of the size the caller
 * gives, then copies it to a managed array of exactly that length. It returns null when the native
 * call reports failure, and the buffer is freed on both paths.
 */
using System;
using System.Runtime.InteropServices;

public static class ZlibWrapper
{
    private const string DLL_NAME = "AzureMobile";
    [DllImport(DLL_NAME, EntryPoint = "exp_zlib_uncompress")]
    private static extern bool exp_zlib_uncompress(byte[] data, int dataSize, IntPtr pBuffer, int uncompressedDataSize);

    public static byte[] uncompress(byte[] data, int uncompressedDataSize)
    {
        IntPtr ptr = Marshal.AllocHGlobal(uncompressedDataSize);
        bool isNoErr = exp_zlib_uncompress(data, data.Length, ptr, uncompressedDataSize);
        if (!isNoErr)
        {
            Marshal.FreeHGlobal(ptr);
            return null;
        }

        byte[] managedBuffer = new byte[uncompressedDataSize];
        Marshal.Copy(ptr, managedBuffer, 0, uncompressedDataSize);
        Marshal.FreeHGlobal(ptr);
        return managedBuffer;
    }
}
