// Stand-in for UnityEngine.Screen: the size of the player's window, which the host may set.
namespace UnityEngine
{
    public static partial class Screen
    {
        public static int width { get; internal set; } = 1280;

        public static int height { get; internal set; } = 720;
    }
}
