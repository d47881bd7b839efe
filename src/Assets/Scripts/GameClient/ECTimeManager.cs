using System;
using System.Collections.Generic;
using System.Diagnostics;

// 时间管理：本机时间（从 1970 年起、从启动起的毫秒数）、与服务器的时间差、服务器 GMT 时间，
// 以及按编号记录的技能冷却
public class ECTimeManager
{
    public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    static readonly Stopwatch s_startWatch = Stopwatch.StartNew();

    // 服务器时间减本机时间（毫秒）
    public static double ServerDeltaTime = 0;

    // 移动协议的序号
    public static byte MoveStampSn = 0;

    // 服务器所在时区与 GMT 的差（分钟）
    int m_zoneMinuteBias = 0;

    Dictionary<int, CoolDownItem> m_coolDowns = new Dictionary<int, CoolDownItem>();

    public static double GetMillisecondsFromEpoch()
    {
        return (DateTime.UtcNow - Epoch).TotalMilliseconds;
    }

    public static double GetMillisecondsFromStart()
    {
        return s_startWatch.Elapsed.TotalMilliseconds;
    }

    public void SetTimeZoneBias(int zoneMinuteBias)
    {
        m_zoneMinuteBias = zoneMinuteBias;
    }

    // 服务器时间戳（游戏数据 31）：recvTime 为收到协议时的本机毫秒数，seconds 为服务器 GMT 秒数，
    // milliseconds 为其后的毫秒数
    public void OnCmd_ServerTimeStamp(double recvTime, int seconds, int milliseconds)
    {
        ServerDeltaTime = seconds * 1000.0 + milliseconds - recvTime;
    }

    // 服务器当前 GMT 时间（秒）
    public int GetServerGMTTime()
    {
        return (int)((GetMillisecondsFromEpoch() + ServerDeltaTime) / 1000.0);
    }

    // 冷却 id 还剩 curTime 秒，共 maxTime 秒
    public void SetCoolDownData(int id, float curTime, float maxTime)
    {
        CoolDownItem item;
        if (!m_coolDowns.TryGetValue(id, out item))
        {
            item = new CoolDownItem();
            m_coolDowns[id] = item;
        }
        item.Set(curTime, maxTime);
    }

    public CoolDownItem GetCoolDownData(int id)
    {
        CoolDownItem item;
        m_coolDowns.TryGetValue(id, out item);
        return item;
    }

    public void ClearCoolDownData()
    {
        m_coolDowns.Clear();
    }
}
