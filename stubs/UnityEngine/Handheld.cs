// Stand-in for UnityEngine.Handheld: the phone's own features. Vibrating and full-screen movies are
// device output: nothing is shown, and a movie ends as soon as it starts.
namespace UnityEngine
{
    public enum FullScreenMovieControlMode
    {
        Full,
        Minimal,
        CancelOnInput,
        Hidden,
    }

    public enum FullScreenMovieScalingMode
    {
        None,
        AspectFit,
        AspectFill,
        Fill,
    }

    public static partial class Handheld
    {
        public static void Vibrate()
        {
        }

        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            return true;
        }
    }
}
