/// <summary>
/// PING时间单位
/// </summary>
public struct PINGTIME
{
    /// <summary>
    /// 联接ID
    /// </summary>
    public uint idLink;
    /// <summary>
    /// 时间(ms)
    /// </summary>
    public uint dwTime;
    /// <summary>
    /// 状态
    /// </summary>
    public uint dwStatus;
    /// <summary>
    /// 上次PING时间
    /// </summary>
    public uint dwLastPingTime;

}
