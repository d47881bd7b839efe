using System;
using System.IO;
using UnityEngine;
using UnityEngine.Profiling;
using LuaInterface;
using GNET;
using GNET.Common;

/// <summary>
/// Lua接口：资源释放开关、采样、磁盘与文件、协议录制回放、截屏
/// </summary>
public partial class GameLuaInterface
{
    static int proto_record_count = 0;
    static float proto_record_start_time = 0;

    #region 资源与采样

    //资源释放后是否关闭其bundle
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int DisableBundleAfterAssetReleased(IntPtr L)
    {
        bool bDisable = LuaDLL.lua_toboolean(L, 1);
        AssetUtility.ResourceManager.Instance.DisableBundleAfterAssetReleased = bDisable;
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int BeginSamp(IntPtr L)
    {
        string name = LuaDLL.lua_tostring(L, 1);
        Profiler.BeginSample(name);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int EndSamp(IntPtr L)
    {
        Profiler.EndSample();
        return 0;
    }

    //lua函数调用计数：开启后EntryPoint每帧记下帧号，SaveProfilerToFile输出
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LuaProfilerStart(IntPtr L)
    {
        if (QProfilerUtil.exp_lua_qprofiler_init(false, EntryPoint.Instance.ProfilerPort))
        {
            EntryPoint.Instance.SetLuaProfilerState(true);
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int LuaProfilerStop(IntPtr L)
    {
        EntryPoint.Instance.SetLuaProfilerState(false);
        QProfilerUtil.exp_lua_qprofiler_shudown();
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int DestroyGameUpdateBackgroundDialog(IntPtr L)
    {
        EntryPoint.Instance.DestroyGameUpdateBackgroundDialog();
        return 0;
    }

    #endregion

    #region 设备与文件

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GenRandomSeed(IntPtr L)
    {
        int seed = Guid.NewGuid().GetHashCode() & 0x7fffffff;
        LuaDLL.lua_pushinteger(L, seed);
        return 1;
    }

    //path所在磁盘的剩余空间（字节），不给path时为资源目录所在磁盘；查不到时为-1
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetDiskFreeSpace(IntPtr L)
    {
        string path = LuaDLL.lua_isstring(L, 1) ? LuaDLL.lua_tostring(L, 1) : EntryPointParam.AssetsPath;
        double freeSpace = -1;
        try
        {
            string fullPath = Path.GetFullPath(path);
            DriveInfo disk = null;
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                string root = drive.RootDirectory.FullName;
                if (fullPath.StartsWith(root, StringComparison.Ordinal) && (disk == null || root.Length > disk.RootDirectory.FullName.Length))
                    disk = drive;
            }
            if (disk != null)
                freeSpace = disk.AvailableFreeSpace;
        }
        catch (Exception e)
        {
            Debug.LogWarning("GetDiskFreeSpace " + path + ": " + e.Message);
        }
        LuaDLL.lua_pushnumber(L, freeSpace);
        return 1;
    }

    //相对路径相对于资源目录
    static string GetAssetsFilePath(string path)
    {
        return Path.IsPathRooted(path) ? path : Path.Combine(EntryPointParam.AssetsPath, path);
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int IsFileExist(IntPtr L)
    {
        string path = LuaDLL.lua_tostring(L, 1);
        LuaDLL.lua_pushboolean(L, path != null && File.Exists(GetAssetsFilePath(path)));
        return 1;
    }

    //文件的全部内容，文件不存在时为nil
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadFileAllContent(IntPtr L)
    {
        string path = LuaDLL.lua_tostring(L, 1);
        IntPtr buffer;
        int length;
        if (path == null || !AFileWrapper.af_ReadFileAllBytes(GetAssetsFilePath(path), out buffer, out length))
        {
            LuaDLL.lua_pushnil(L);
            return 1;
        }
        byte[] content = new byte[length];
        System.Runtime.InteropServices.Marshal.Copy(buffer, content, 0, length);
        AFileWrapper.exp_af_ReleaseFileBuffer(buffer);
        LuaDLL.lua_pushlstring(L, content, length);
        return 1;
    }

    //文件实际所在：pck调试目录里的散文件优先，其次资源目录；返回实际路径、偏移和大小，找不到时为nil
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int GetFileInfoInRealPckFile(IntPtr L)
    {
        string path = LuaDLL.lua_tostring(L, 1);
        if (path == null)
        {
            LuaDLL.lua_pushnil(L);
            return 1;
        }
        string realPath = null;
        if (!string.IsNullOrEmpty(AFileWrapper.PckDebugDir) && File.Exists(Path.Combine(AFileWrapper.PckDebugDir, path)))
            realPath = Path.Combine(AFileWrapper.PckDebugDir, path);
        else if (File.Exists(GetAssetsFilePath(path)))
            realPath = GetAssetsFilePath(path);
        if (realPath == null)
        {
            LuaDLL.lua_pushnil(L);
            return 1;
        }
        LuaDLL.lua_pushstring(L, realPath);
        LuaDLL.lua_pushinteger(L, 0);
        LuaDLL.lua_pushnumber(L, new FileInfo(realPath).Length);
        return 3;
    }

    //删除文件，返回是否删掉了
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int DeleteFile(IntPtr L)
    {
        string path = LuaDLL.lua_tostring(L, 1);
        bool bDeleted = false;
        try
        {
            if (path != null && File.Exists(path))
            {
                File.Delete(path);
                bDeleted = true;
            }
        }
        catch (IOException e)
        {
            Debug.LogWarning("DeleteFile " + path + ": " + e.Message);
        }
        catch (UnauthorizedAccessException e)
        {
            Debug.LogWarning("DeleteFile " + path + ": " + e.Message);
        }
        LuaDLL.lua_pushboolean(L, bDeleted);
        return 1;
    }

    #endregion

    #region 协议录制与回放
    //录制文件每条：录制开始后的秒数(float)、协议类型(int)、长度(int)、协议数据

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RecordProtocolBegin(IntPtr L)
    {
        string filename = LuaDLL.lua_tostring(L, 1);
        CloseProtocolRecord();
        try
        {
            proto_fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
            proto_bw = new BinaryWriter(proto_fs);
        }
        catch (Exception e)
        {
            Debug.LogWarning("RecordProtocolBegin " + filename + ": " + e.Message);
            CloseProtocolRecord();
        }
        proto_record_count = 0;
        proto_record_start_time = Time.realtimeSinceStartup;
        LuaDLL.lua_pushboolean(L, proto_bw != null);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RecordProtocol(IntPtr L)
    {
        if (proto_bw == null)
            return 0;
        CommonData cd = GetCommonData(L, 1);
        if (cd == null)
            return 1;
        OctetsStream os = cd.GetData();
        proto_bw.Write(Time.realtimeSinceStartup - proto_record_start_time);
        proto_bw.Write(cd.getProtocolType());
        proto_bw.Write(os.size());
        proto_bw.Write(os.buffer(), 0, os.size());
        ++proto_record_count;
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RecordProtocolFlush(IntPtr L)
    {
        if (proto_bw != null)
            proto_bw.Flush();
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int RecordProtocolEnd(IntPtr L)
    {
        CloseProtocolRecord();
        return 0;
    }

    //录制了多少条协议、多少字节
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReportProtocolRecord(IntPtr L)
    {
        long bytes = (proto_bw != null) ? proto_fs.Position : 0;
        Debug.Log(string.Format("ProtocolRecord: {0} protocols, {1} bytes", proto_record_count, bytes));
        LuaDLL.lua_pushinteger(L, proto_record_count);
        LuaDLL.lua_pushnumber(L, bytes);
        return 2;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReplayProtocolBegin(IntPtr L)
    {
        string filename = LuaDLL.lua_tostring(L, 1);
        CloseProtocolRecord();
        try
        {
            proto_fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            proto_br = new BinaryReader(proto_fs);
        }
        catch (Exception e)
        {
            Debug.LogWarning("ReplayProtocolBegin " + filename + ": " + e.Message);
            CloseProtocolRecord();
        }
        LuaDLL.lua_pushboolean(L, proto_br != null);
        return 1;
    }

    //回放从头开始
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int OnReplayProtocolStart(IntPtr L)
    {
        if (proto_br != null)
            proto_fs.Seek(0, SeekOrigin.Begin);
        return 0;
    }

    //下一条录制的协议：协议数据、录制时的秒数；读完时为nil
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReadProtocol(IntPtr L)
    {
        if (proto_br == null || proto_fs.Position >= proto_fs.Length)
        {
            LuaDLL.lua_pushnil(L);
            return 1;
        }
        float time = proto_br.ReadSingle();
        int type = proto_br.ReadInt32();
        int size = proto_br.ReadInt32();
        byte[] data = proto_br.ReadBytes(size);
        CommonData cd = new CommonData(type, new OctetsStream(new Octets(data)));
        LuaStatic.AddGameObject2Lua(L, cd);
        LuaDLL.lua_pushnumber(L, time);
        return 2;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ReplayProtocolEnd(IntPtr L)
    {
        CloseProtocolRecord();
        return 0;
    }

    static CommonData GetCommonData(IntPtr L, int index)
    {
        IntPtr commonDataPtr = LuaDLL.lua_touserdata(L, index);
        System.Object returnObj = null;
        if (LuaStatic.GetObj(commonDataPtr, out returnObj))
            return returnObj as CommonData;
        LuaStatic.traceback(L, "Lua traceback:");
        LuaDLL.lua_error(L);
        return null;
    }

    static void CloseProtocolRecord()
    {
        if (proto_bw != null)
            proto_bw.Close();
        if (proto_br != null)
            proto_br.Close();
        if (proto_fs != null)
            proto_fs.Close();
        proto_bw = null;
        proto_br = null;
        proto_fs = null;
    }

    #endregion

    #region 截屏

    //截取屏幕的一块存为png：ScreenShot(filename, x, y, width, height, callback(bResult, filename))
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScreenShot(IntPtr L)
    {
        string fileName = LuaDLL.lua_tostring(L, 1);
        Rect rect = new Rect(LuaDLL.lua_tofloat(L, 2), LuaDLL.lua_tofloat(L, 3), LuaDLL.lua_tofloat(L, 4), LuaDLL.lua_tofloat(L, 5));
        if (!LuaDLL.lua_isfunction(L, 6))
        {
            LuaDLL.lua_pushstring(L, "ScreenShot: #6 param must be function");
            LuaDLL.lua_error(L);
            return 0;
        }
        Camera mainCamera = UICamera.mainCamera;
        UIScreenShot snaper = mainCamera.gameObject.GetComponent<UIScreenShot>();
        if (snaper == null)
            snaper = mainCamera.gameObject.AddComponent<UIScreenShot>();
        else
            snaper.enabled = true;

        LuaDLL.lua_pushvalue(L, 6);
        int callbackRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
        bool bStarted = snaper.SnapScreen(fileName, rect, callbackRef, SnapFullScreenCallback);
        if (!bStarted)
            LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
        LuaDLL.lua_pushboolean(L, bStarted);
        return 1;
    }

    //用指定相机画一张width x height的图存为png：ScreenShotWithCamera(camera, filename, width, height)，返回是否存下
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScreenShotWithCamera(IntPtr L)
    {
        Camera camera = Funcs.GetObj(L, 1) as Camera;
        if (camera == null)
        {
            LuaDLL.lua_pushstring(L, "ScreenShotWithCamera: #1 param must be camera");
            LuaDLL.lua_error(L);
            return 0;
        }
        string fileName = LuaDLL.lua_tostring(L, 2);
        int width = LuaDLL.lua_tointeger(L, 3);
        int height = LuaDLL.lua_tointeger(L, 4);

        RenderTexture rt = RenderTexture.GetTemporary(width, height, 24);
        RenderTexture oldTarget = camera.targetTexture;
        RenderTexture oldActive = RenderTexture.active;
        camera.targetTexture = rt;
        camera.Render();
        RenderTexture.active = rt;
        Texture2D shot = new Texture2D(width, height, TextureFormat.RGB24, false);
        shot.ReadPixels(new Rect(0, 0, width, height), 0, 0, false);
        shot.Apply();
        camera.targetTexture = oldTarget;
        RenderTexture.active = oldActive;
        RenderTexture.ReleaseTemporary(rt);
        byte[] png = shot.EncodeToPNG();
        UnityEngine.Object.Destroy(shot);

        bool bSaved = false;
        try
        {
            File.WriteAllBytes(fileName, png);
            bSaved = true;
        }
        catch (IOException e)
        {
            Debug.LogError("ScreenShotWithCamera: " + e.Message);
        }
        catch (UnauthorizedAccessException e)
        {
            Debug.LogError("ScreenShotWithCamera: " + e.Message);
        }
        LuaDLL.lua_pushboolean(L, bSaved);
        return 1;
    }

    #endregion
}
