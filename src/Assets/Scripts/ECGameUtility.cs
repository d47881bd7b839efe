using System.Net;
using System.Net.Sockets;

/// <summary>
/// 游戏用到的设备信息
/// </summary>
public static class ECGameUtility
{
    /// <summary>
    /// 本机的IPv4地址，没有联网时为空串
    /// </summary>
    public static string GetIpAddress()
    {
        try
        {
            foreach (IPAddress addr in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (addr.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(addr))
                {
                    return addr.ToString();
                }
            }
        }
        catch (SocketException)
        {
        }
        return string.Empty;
    }
}
