// Stand-in for UnityEngine.Screen.sleepTimeout: the device's screen-dimming setting, only kept.
namespace UnityEngine
{
    public static partial class Screen
    {
        // -1: never sleep, -2: the system's setting, else seconds.
        public static int sleepTimeout { get; set; } = -2;
    }
}
