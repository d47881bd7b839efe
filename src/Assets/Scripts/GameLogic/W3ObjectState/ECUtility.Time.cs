using System.Diagnostics;

public static partial class ECUtility
{
    static readonly Stopwatch s_clock = Stopwatch.StartNew();

    // 程序运行以来的真实时间（秒），暂停期间也在走
    public static double GetTime()
    {
        return s_clock.Elapsed.TotalSeconds;
    }
}
