using UnityEngine;

//游戏：时间管理、断线自动重连的剩余时间、登录时上报的设备信息
public partial class ECGame
{
    private ECTimeManager m_timeMgr = new ECTimeManager();

    //自动重连进行中（大于 0）时不发送游戏数据
    public float AutoConnectTTL = 0f;

    public ECTimeManager TimeMgr
    {
        get { return m_timeMgr; }
    }

    public static string GenerateDeviceInfo()
    {
        return string.Format("platform={0};os={1}", Application.platform, SystemInfo.operatingSystem);
    }
}
