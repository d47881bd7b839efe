// Stand-in for UnityEngine.Application.internetReachability: this machine is on a local network unless the host says otherwise.
namespace UnityEngine
{
    public static partial class Application
    {
        internal static NetworkReachability s_Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static NetworkReachability internetReachability
        {
            get { return s_Reachability; }
        }
    }

    // Values as the game's LuaEnum tables give them.
    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }
}
