using System;
using System.Diagnostics;

// 内存检查：在启动的各个阶段记录托管堆和进程内存，与开始时比较
public static class MemInfoCheckHelper
{
	static long m_startManaged = 0;
	static long m_startProcess = 0;

	public static void InitChecker()
	{
		m_startManaged = GC.GetTotalMemory(false);
		m_startProcess = Process.GetCurrentProcess().WorkingSet64;
	}

	public static void CheckMemInfo(string tag)
	{
		long managed = GC.GetTotalMemory(false);
		long process = Process.GetCurrentProcess().WorkingSet64;
		UnityEngine.Debug.Log(string.Format("MemInfo [{0}] managed: {1}KB (+{2}KB) process: {3}KB (+{4}KB)",
			tag, managed / 1024, (managed - m_startManaged) / 1024, process / 1024, (process - m_startProcess) / 1024));
	}

	public static void OutputMemInfo()
	{
		CheckMemInfo("now");
	}
}
