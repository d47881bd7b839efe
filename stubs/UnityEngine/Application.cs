// Stand-in for UnityEngine.Application: the player runs on Linux, on a local network, unless the
// host says otherwise; its folders are beside the engine, as a player's data is; the device's
// browser is not here, so an address opened is printed; the host stops its loop once Quit is called.
using System;
using System.IO;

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

        internal static NetworkReachability s_Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static NetworkReachability internetReachability
        {
            get { return s_Reachability; }
        }

        // The player's own folder
        public static string dataPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'); }
        }

        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets"); }
        }

        // The player's own writable folder (where the game keeps and caches its downloaded assets).
        public static string persistentDataPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PersistentData"); }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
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

    // Values as the game's LuaEnum tables give them.
    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }
}
