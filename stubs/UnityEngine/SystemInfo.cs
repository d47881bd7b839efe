// Stand-in for UnityEngine.SystemInfo: what the device reports about itself; Lua reaches it by name only.
namespace UnityEngine
{
    public static partial class SystemInfo
    {
        // The host's operating system, as it names itself.
        public static string operatingSystem
        {
            get { return System.Environment.OSVersion.VersionString; }
        }
    }
}
