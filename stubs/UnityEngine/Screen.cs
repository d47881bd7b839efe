// Stand-in for UnityEngine.Screen: the size in pixels of the player's window, and the device's
// screen-dimming setting, only kept.
namespace UnityEngine
{
    public static partial class Screen
    {
        // The host's window: 1280 x 720 unless the host sets another size.
        public static int width { get; internal set; } = 1280;

        public static int height { get; internal set; } = 720;

        // -1: never sleep, -2: the system's setting, else seconds.
        public static int sleepTimeout { get; set; } = -2;
    }
}
