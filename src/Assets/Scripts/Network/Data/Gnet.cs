/*
 * Fixed protocol type numbers; the members are not in numeric order, so rely on their values, not
 * their positions.
 */
using GNET.Common;

namespace GNET
{
    public enum NetProtocolType
    {
        PROTOCOL_GAMEDATASEND = 34,
        PROTOCOL_MARSHALDATA = 56,
        PROTOCOL_KEEPALIVE = 90,		// 发送保活协议,判断掉线用
        PROTOCOL_CHALLENGE = 1,
        PROTOCOL_KEYEXCHANGE = 2
    }
}
