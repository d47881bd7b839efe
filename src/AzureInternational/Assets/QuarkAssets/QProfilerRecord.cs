using System;
using System.Diagnostics;
using LuaInterface;

/// <summary>
/// lua采样的每帧记录：Update时记下lua的栈顶，LateUpdate时检查栈是否平衡并恢复；
/// 记下每帧c#部分的耗时，采样结束时输出
/// </summary>
public partial class QProfilerRecord
{
    private static QProfilerRecord instance = null;

    private int m_luaTop = -1;
    private readonly Stopwatch m_frameWatch = new Stopwatch();
    private int m_frameCount;
    private double m_csTotalMs;
    private double m_csMaxMs;

    public static QProfilerRecord GetInstance()
    {
        if (null == instance)
        {
            instance = new QProfilerRecord();
        }

        return instance;
    }

    /// <summary>
    /// 清空记录
    /// </summary>
    public void InitProfilerRecord(IntPtr L)
    {
        m_luaTop = -1;
        m_frameWatch.Reset();
        m_frameCount = 0;
        m_csTotalMs = 0;
        m_csMaxMs = 0;
    }

    /// <summary>
    /// 开启时清空记录，关闭时输出c#每帧耗时
    /// </summary>
    public void EnableQProfiler(IntPtr L, bool bEnable)
    {
        if (bEnable)
        {
            InitProfilerRecord(L);
        }
        else if (m_frameCount > 0)
        {
            UnityEngine.Debug.Log(string.Format("QProfiler: {0} frames, c# {1:F2} ms per frame, {2:F2} ms at most",
                m_frameCount, m_csTotalMs / m_frameCount, m_csMaxMs));
        }
    }

    /// <summary>
    /// 一帧开始：记下lua栈顶，开始计c#耗时
    /// </summary>
    public void BeginProfilerRecord(IntPtr L)
    {
        m_luaTop = LuaDLL.lua_gettop(L);
        m_frameWatch.Reset();
        m_frameWatch.Start();
    }

    /// <summary>
    /// 这一帧c#部分的耗时
    /// </summary>
    public void UpdateFrameCSProfilerRecord()
    {
        if (!m_frameWatch.IsRunning)
        {
            return;
        }
        m_frameWatch.Stop();
        double ms = m_frameWatch.Elapsed.TotalMilliseconds;
        m_frameCount++;
        m_csTotalMs += ms;
        m_csMaxMs = Math.Max(m_csMaxMs, ms);
    }

    /// <summary>
    /// 一帧结束：这一帧里留在lua栈上的值是漏掉的，报出来并清掉
    /// </summary>
    public void EndProfilerRecord(IntPtr L)
    {
        if (m_luaTop < 0)
        {
            return;
        }
        int top = LuaDLL.lua_gettop(L);
        if (top != m_luaTop)
        {
            UnityEngine.Debug.LogWarning(string.Format("QProfiler: lua stack {0} at frame end, {1} at its start", top, m_luaTop));
            LuaDLL.lua_settop(L, m_luaTop);
        }
        m_luaTop = -1;
    }
}
