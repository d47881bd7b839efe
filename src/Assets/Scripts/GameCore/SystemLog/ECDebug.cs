// 调试日志：按 EntryPoint.WriteLogLevel 决定写入日志文件的级别
public static class ECDebug
{
	static ECLogLevel m_level = ECLogLevel.None;

	public static void init()
	{
		EntryPoint ep = EntryPoint.Instance;
		m_level = (ep != null && ep.WriteLogFile) ? ep.WriteLogLevel : ECLogLevel.None;
		if (m_level >= ECLogLevel.Log)
		{
			ECLogFile.Write(string.Format("log start {0:yyyy-MM-dd HH:mm:ss} level {1}", System.DateTime.Now, m_level));
		}
	}
}
