// Stand-in for UnityEngine.SystemInfo: what the device reports about itself; Lua reaches it by name only.
namespace UnityEngine
{
    public static partial class SystemInfo
    {
    }
}
