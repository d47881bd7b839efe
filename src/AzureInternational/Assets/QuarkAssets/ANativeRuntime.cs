/*
 * Binds managed code to the native library named by IMPORT_NAME through P/Invoke, and lets that
 * library report back into Unity. Init hands the native side the application data path as an ANSI
 * byte buffer and then registers two managed callbacks, held in static fields, through which
 * native log and exception messages reach Unity's console. The remaining externs expose Lua state
 * setup and clearing, a LuaJIT query, a debug-build flag and main-thread task setup, all called
 * directly by other code.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;
using wLuaAPI;
using UnityEngine.SceneManagement;
using UnityEngine;
using LitJson;
using AOT;

public static class ANativeRuntime
{
    /// <summary>
    /// Every DllImport in this class resolves against this single library name, so changing it
    /// retargets all bindings at once.
    /// </summary>
    const string IMPORT_NAME = "AzureMobile";

    private static Delegate_UnityLog s_unityLogHandler;
    private static Delegate_UnityException s_unityExceptionHandler;

    /// <summary>
    /// Receives raw bytes marshaled as a pointer to the array's first element; managed callers go
    /// through the string overload below instead.
    /// </summary>
    [DllImport(IMPORT_NAME, EntryPoint = "setupAssetFILEWrapper")]
    private static extern void setupAssetFILEWrapper([MarshalAs(UnmanagedType.LPArray)]byte[] szPath);

    /// <summary>
    /// Converts the path with AFileWrapper.StringToAnsi so the native side gets narrow ANSI bytes
    /// rather than UTF-16 chars.
    /// </summary>
    private static void setupAssetFILEWrapper(string strPath)
    {
        byte[] bufMap = AFileWrapper.StringToAnsi(strPath);
        setupAssetFILEWrapper(bufMap);
    }



    /// <summary>
    /// Sets the native file search path from Application.dataPath first, then registers the log and
    /// exception callbacks.
    /// </summary>
    public static void Init()
    {
        // 设置AFILE的相对搜索路径
        setupAssetFILEWrapper(UnityEngine.Application.dataPath);
        InitEncodingConvertor();
    }

    #region log
    public delegate void Delegate_UnityLog(LogType logType, string log);
    [DllImport(IMPORT_NAME, EntryPoint = "exp_init_UnityLog")]
    public static extern void exp_init_UnityLog(Delegate_UnityLog func);

    public delegate void Delegate_UnityException(string log);
    [DllImport(IMPORT_NAME, EntryPoint = "exp_init_UnityException")]
    public static extern void exp_init_UnityException(Delegate_UnityException func);

    [DllImport(IMPORT_NAME, EntryPoint = "exp_setup_luastate")]
    public static extern void exp_setup_luastate(IntPtr L);

    [DllImport(IMPORT_NAME, EntryPoint = "exp_clear_luastate")]
    public static extern void exp_clear_luastate(IntPtr L);
    /// <summary>
    /// Convenience overload that forwards IntPtr.Zero as the Lua state argument.
    /// </summary>
    public static void exp_clear_luastate() { exp_clear_luastate(IntPtr.Zero); }

    [DllImport(IMPORT_NAME, EntryPoint = "exp_is_use_luajit")]
    public static extern bool exp_is_use_luajit();

    [DllImport(IMPORT_NAME, EntryPoint = "exp_set_is_debugbuild")]
    public static extern void exp_set_is_debugbuild(bool is_debug);

    #endregion

    #region convertor

	public delegate int Delegate_mbstowcs_converter(int codePage, IntPtr inStr, int inLen, IntPtr outBuffer, int outSize);
	public delegate int Delegate_wcstombs_converter(int codePage, IntPtr inStr, int inLen, IntPtr outBuffer, int outSize);

    [MonoPInvokeCallback(typeof(Delegate_wcstombs_converter))]
    private static int WcsToMbsConverter(int codePage, IntPtr inStr, int inLen, IntPtr outBuffer, int outSize)
    {
        char[] chars = new char[inLen];
        Marshal.Copy(inStr, chars, 0, chars.Length);
        Encoding inEncoding;
        if (codePage == 936)
        {
            inEncoding = UTF8Encoding.UTF8;
        }
        else
        {
            inEncoding = System.Text.Encoding.GetEncoding(codePage);
        }
        if (outBuffer == IntPtr.Zero)
        {
            return inEncoding.GetByteCount(chars);
        }
        else
        {
            byte[] outByte = inEncoding.GetBytes(chars);

            if (outByte.Length > outSize)
            {
                return -1;
            }
            else
            {
                Marshal.Copy(outByte, 0, outBuffer, outByte.Length);
                return outByte.Length;
            }
        }
    }

    [MonoPInvokeCallback(typeof(Delegate_mbstowcs_converter))]
    private static int MbsToWcsConverter(int codePage, IntPtr inStr, int inLen, IntPtr outBuffer, int outSize)
    {
        byte[] outBytes = new byte[inLen];
        Marshal.Copy(inStr, outBytes, 0, outBytes.Length);
        Encoding inEncoding;
        if (codePage == 936)
        {
            inEncoding = UTF8Encoding.UTF8;
        }
        else
        {
            inEncoding = System.Text.Encoding.GetEncoding(codePage);
        }

        if (outBuffer == IntPtr.Zero)
        {
            return inEncoding.GetCharCount(outBytes);
        }
        else
        {
            char [] chars = inEncoding.GetChars(outBytes);
            if (chars.Length > outSize)
            {
                return -1;
            }
            else
            {
                Marshal.Copy(chars, 0, outBuffer, chars.Length);
                return chars.Length;
            }
        }
    }

    private static void InitEncodingConvertor()
    {

        // The delegates are stored in static fields before being passed to native code so they
        // stay reachable; a delegate referenced only by native code could be garbage collected,
        // leaving the native side calling a dead function pointer.
        s_unityLogHandler = UnityLog;
        s_unityExceptionHandler = UnityException;
        exp_init_UnityLog(s_unityLogHandler);
        exp_init_UnityException(s_unityExceptionHandler);
    }

    /// <summary>
    /// MonoPInvokeCallback marks this static method as callable from native code, which AOT builds
    /// need for reverse P/Invoke.
    /// </summary>
    [MonoPInvokeCallback(typeof(Delegate_UnityLog))]
    private static void UnityLog(LogType logType, string log)
    {
        // A null string from native code is replaced with a placeholder so the Debug calls below
        // always receive text.
        if (log == null)
        {
            log = "<log is null>";
        }
        // Exception, Assert and Error all map to LogError, Warning to LogWarning and Log to Log;
        // any other LogType value falls through and logs nothing.
        switch (logType)
        {
            case LogType.Exception:
                Debug.LogError(log);
                break;
            case LogType.Assert:
                Debug.LogError(log);
                break;
            case LogType.Warning:
                Debug.LogWarning(log);
                break;
            case LogType.Error:
                Debug.LogError(log);
                break;
            case LogType.Log:
                Debug.Log(log);
                break;
        }
    }

    /// <summary>
    /// Native exceptions arrive as a bare message string and are written as a plain error, with no
    /// managed exception object.
    /// </summary>
    [MonoPInvokeCallback(typeof(Delegate_UnityException))]
    private static void UnityException(string log)
    {
        Debug.LogError(log);
    }
    #endregion

	#region mainthread dispatch
	[DllImport(IMPORT_NAME, EntryPoint = "exp_mainThreadTaskInit")]
	public static extern void exp_mainThreadTaskInit();
	#endregion
}
