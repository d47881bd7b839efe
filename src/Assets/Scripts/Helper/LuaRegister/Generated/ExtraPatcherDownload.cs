using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using LuaInterface;
using UnityEngine;

// 额外补丁包下载：工作线程里用 HTTP 把文件下到本地，可限速，下完校验 MD5；
// 结束后在主线程调用 Lua 回调 callback(ok, err)，成功时 err 为 nil
public class ExtraPatcherDownload : MonoBehaviour
{
    // 正在下载的本地文件
    static readonly HashSet<string> s_downloading = new HashSet<string>();

    volatile float m_speedLimit;        // KB/s，0 不限速
    volatile bool m_cancel;
    volatile bool m_done;
    string m_error;
    LUACALLBACKFUNC m_callback;

    public static ExtraPatcherDownload Create()
    {
        var go = new GameObject("ExtraPatcherDownload");
        DontDestroyOnLoad(go);
        return go.AddComponent<ExtraPatcherDownload>();
    }

    public static bool IsFileDownloading(string localPath)
    {
        lock (s_downloading)
        {
            return s_downloading.Contains(Path.GetFullPath(localPath));
        }
    }

    // 小写十六进制；文件读不了时返回空串
    public static string CalcFileMd5(string filePath)
    {
        try
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(filePath))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty).ToLower();
            }
        }
        catch (IOException)
        {
            return string.Empty;
        }
    }

    public void setSpeedLimit(float kbPerSecond)
    {
        m_speedLimit = kbPerSecond;
    }

    public void Cancel()
    {
        m_cancel = true;
    }

    // timeout 秒，0 用默认
    public void Download(string url, string localPath, string md5, float timeout, LUACALLBACKFUNC callback)
    {
        string fullPath = Path.GetFullPath(localPath);
        lock (s_downloading)
        {
            if (!s_downloading.Add(fullPath))
            {
                Finish(callback, "already downloading " + localPath);
                return;
            }
        }
        m_callback = callback;
        m_cancel = false;
        m_done = false;
        var thread = new Thread(() => Run(url, fullPath, md5, timeout));
        thread.IsBackground = true;
        thread.Start();
    }

    void Run(string url, string fullPath, string md5, float timeout)
    {
        string tmpPath = fullPath + ".tmp";
        string error = null;
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            var request = (HttpWebRequest)WebRequest.Create(url);
            if (timeout > 0f)
                request.Timeout = request.ReadWriteTimeout = (int)(timeout * 1000f);
            using (var response = request.GetResponse())
            using (var input = response.GetResponseStream())
            using (var output = File.Create(tmpPath))
            {
                var buffer = new byte[16 * 1024];
                long received = 0;
                var clock = System.Diagnostics.Stopwatch.StartNew();
                int n;
                while (!m_cancel && (n = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, n);
                    received += n;
                    float limit = m_speedLimit;
                    if (limit > 0f)
                    {
                        long due = (long)(received / (limit * 1024f) * 1000f);
                        if (due > clock.ElapsedMilliseconds)
                            Thread.Sleep((int)(due - clock.ElapsedMilliseconds));
                    }
                }
            }
            if (m_cancel)
                error = "cancelled";
            else if (!string.IsNullOrEmpty(md5) && !string.Equals(CalcFileMd5(tmpPath), md5, StringComparison.OrdinalIgnoreCase))
                error = "md5 mismatch";
            else
            {
                File.Delete(fullPath);
                File.Move(tmpPath, fullPath);
            }
        }
        catch (Exception e)
        {
            error = e.Message;
        }
        if (error != null)
        {
            Debug.LogWarning("ExtraPatcherDownload " + url + ": " + error);
            try { File.Delete(tmpPath); } catch (IOException) { }
        }
        lock (s_downloading)
        {
            s_downloading.Remove(fullPath);
        }
        m_error = error;
        m_done = true;
    }

    void Update()
    {
        if (!m_done)
            return;
        m_done = false;
        LUACALLBACKFUNC callback = m_callback;
        m_callback = null;
        Finish(callback, m_error);
    }

    static void Finish(LUACALLBACKFUNC callback, string error)
    {
        if (callback == null || wLua.L == null)
            return;
        IntPtr L = wLua.L.L;
        LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, callback.funcRef);
        LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, callback.funcRef);
        LuaDLL.lua_pushboolean(L, error == null);
        if (error == null)
            LuaDLL.lua_pushnil(L);
        else
            LuaDLL.lua_pushstring(L, error);
        wLua.L.Call(2);
    }
}
