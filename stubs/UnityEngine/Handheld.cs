// Stand-in for UnityEngine.Handheld: the phone's own features; vibrating is device output, so it does nothing here.
namespace UnityEngine
{
    public static partial class Handheld
    {
        public static void Vibrate()
        {
        }
    }
}
