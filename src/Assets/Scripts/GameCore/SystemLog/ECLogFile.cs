using System.IO;

// 日志文件：EntryPoint.WriteLogFile 打开时，在资源目录的 log 下建立本次运行的日志文件
public static class ECLogFile
{
	static string m_path = null;

	// 建立日志文件（已有则清空），没有打开写日志时不建
	public static void Touch()
	{
		EntryPoint ep = EntryPoint.Instance;
		if (ep == null || !ep.WriteLogFile || ep.WriteLogLevel == ECLogLevel.None)
		{
			m_path = null;
			return;
		}
		string dir = Path.Combine(ep.AssetsPath, "log");
		Directory.CreateDirectory(dir);
		m_path = Path.Combine(dir, "game.log");
		File.WriteAllText(m_path, string.Empty);
	}

	// 写一行到日志文件，没有日志文件时不写
	internal static void Write(string line)
	{
		if (m_path != null)
		{
			File.AppendAllText(m_path, line + "\n");
		}
	}
}
