/*
 * Holds a receive time, a count and a user value used for synchronisation.
 */
using GNET.Common;

namespace GNET.IO
{
    public struct SyncInfo
    {
        public double RecvTime;
        public ushort Times;
        public ushort UserData;
    };
}
