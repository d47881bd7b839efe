// Stand-in for the Bugly crash-report SDK: 崩溃上报 SDK（Bugly）的初始化；这里没有可上报的服务，初始化不做任何事
public static class BuglyInit
{
	public static void Init()
	{
	}
}
