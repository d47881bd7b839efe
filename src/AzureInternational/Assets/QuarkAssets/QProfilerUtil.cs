/*
 * Drives a Lua and C# sampling profiler through native AzureMobile routines. One shared instance,
 * created lazily by Instance, holds the on/off flag, and the start, stop and per-frame methods do
 * nothing unless EntryPoint.Instance.EnableQProfilerModule is set. QProfilerStart opens the native
 * side on a port, and only if that succeeds does it turn on Lua sampling and the flag. After that,
 * UpdateQProfiler begins a record each frame, and LateUpdateQProfiler adds the C# frame data, ends
 * the Lua record and passes Time.frameCount to native code.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using wLuaAPI;

public class QProfilerUtil
{
    private static QProfilerUtil instance = null;

    /// <summary>
    /// Set true only after native init succeeds in QProfilerStart; the per-frame methods record
    /// nothing while it is false.
    /// </summary>
    public bool m_QProfilerEnable;

    public static QProfilerUtil Instance()
    {
        if (null == instance)
        {
            instance = new QProfilerUtil();
        }

        return instance;
    }

    const string IMPORT_NAME = "AzureMobile";

    [DllImport(IMPORT_NAME, EntryPoint = "exp_lua_qprofiler_update")]
    public static extern void exp_lua_qprofiler_update(int framecount);

    [DllImport(IMPORT_NAME, EntryPoint = "exp_lua_qprofiler_init")]
    public static extern bool exp_lua_qprofiler_init(bool bAsync, int port);

    [DllImport(IMPORT_NAME, EntryPoint = "exp_lua_qprofiler_shudown")]
    public static extern void exp_lua_qprofiler_shudown();

    [DllImport(IMPORT_NAME, EntryPoint = "exp_lua_profiler_update")]
    public static extern void exp_lua_profiler_update(int framecount);

    [DllImport(IMPORT_NAME, EntryPoint = "exp_profiler_savefile")]
    public static extern void exp_profiler_savefile([MarshalAs(UnmanagedType.LPArray)]byte[] szPath, double t);

    public static void profiler_savefile(string strFilePath, double t)
    {
        // The native routine takes an ANSI byte array, so the path string is converted first.
        byte[] bufMap = AFileWrapper.StringToAnsi(strFilePath);
        exp_profiler_savefile(bufMap, t);
    }

    #region 模块开关
    public bool CheckModuleActive()
    {
        return EntryPoint.Instance.EnableQProfilerModule;
    }
    #endregion

    #region lua采样控制接口

    /// <summary>
    /// 放在Update位置，记录lua的stack状态
    /// </summary>
    public void UpdateQProfiler()
    {
        if (CheckModuleActive() == false)
        {
            return;
        }
        if (m_QProfilerEnable)
        {
            // This begin and the end in LateUpdateQProfiler bracket one frame of Lua work, so both
            // must run every frame while profiling is on.
            QProfilerRecord.GetInstance().BeginProfilerRecord(wLua.L.L);
        }
    }


    /// <summary>
    /// 在LateUpdate位置，值栈处理，发送网络数据
    /// </summary>
    public void LateUpdateQProfiler()
    {
        if (CheckModuleActive() == false)
        {
            return;
        }
        if (m_QProfilerEnable)
        {
            //c#的profile部分
            QProfilerRecord.GetInstance().UpdateFrameCSProfilerRecord();

            QProfilerRecord.GetInstance().EndProfilerRecord(wLua.L.L);        //lua中需要判断是否开启,在Lua绑定的最上面即可,避免每个函数堆栈
            exp_lua_qprofiler_update(Time.frameCount);
        }
    }
    #endregion

    #region 通用接口 

    /// <summary>
    /// 开启采样模式
    /// </summary>
    public void QProfilerStart(bool bAsyncWait, int port)
    {
        if (CheckModuleActive() == false)
        {
            return;
        }
        // If init fails, Lua sampling stays off and m_QProfilerEnable stays false.
        if (exp_lua_qprofiler_init(bAsyncWait, port))   //开始网络接收
        {
            QProfilerRecord.GetInstance().EnableQProfiler(wLua.L.L, true);    //lua采样开启
            m_QProfilerEnable = true;
        }
    }

    /// <summary>
    /// 结束采样模式
    /// </summary>
    public void QProfilerStop()
    {
        if (CheckModuleActive() == false)
        {
            return;
        }
        // Runs whether or not Start succeeded, because m_QProfilerEnable is not checked here.
        exp_lua_qprofiler_shudown();
        QProfilerRecord.GetInstance().EnableQProfiler(wLua.L.L, false);
        m_QProfilerEnable = false;
    }

    [DllImport(IMPORT_NAME, EntryPoint = "exp_lua_qprofiler_local_flag")]
    public static extern void exp_lua_qprofiler_local_flag(bool flag);

    #endregion
}
