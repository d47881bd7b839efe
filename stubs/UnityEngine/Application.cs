// Stand-in for UnityEngine.Application: the player runs on Linux unless the host says otherwise; the host stops its loop once Quit is called.
namespace UnityEngine
{
    public static partial class Application
    {
        internal static bool s_Quit;

        // The device the player runs as: Linux unless the host says otherwise.
        internal static RuntimePlatform s_Platform = RuntimePlatform.LinuxPlayer;

        public static RuntimePlatform platform
        {
            get { return s_Platform; }
        }

        // The player's own folder
        public static string dataPath
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'); }
        }

        public static void Quit()
        {
            s_Quit = true;
        }
    }

    // Values as the game's LuaEnum tables give them.
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
    }
}
