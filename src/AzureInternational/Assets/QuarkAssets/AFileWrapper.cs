using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

// Stand-in for the file functions of the native library "AzureMobile": file access for the Lua
// loaders, over plain files: a file's bytes in a native buffer
public static partial class AFileWrapper
{
    // Where the preview pack's files go (EntryPoint sets it under the assets folder)
    public static string PreviewDir = string.Empty;

    public static bool af_ReadFileAllBytes(string path, out IntPtr buffer, out int length)
    {
        buffer = IntPtr.Zero;
        length = 0;
        if (!File.Exists(path))
        {
            return false;
        }

        byte[] bytes = File.ReadAllBytes(path);
        buffer = Marshal.AllocHGlobal(Math.Max(bytes.Length, 1));
        Marshal.Copy(bytes, 0, buffer, bytes.Length);
        length = bytes.Length;
        return true;
    }

    public static void exp_af_ReleaseFileBuffer(IntPtr buffer)
    {
        if (buffer != IntPtr.Zero)
        {
            Marshal.FreeHGlobal(buffer);
        }
    }

    // A path as the native library takes it: the system's multi-byte text, ending in a zero byte
    public static byte[] StringToAnsi(string str)
    {
        return Encoding.UTF8.GetBytes(str + "\0");
    }
}
