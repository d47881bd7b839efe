// Stand-in for UnityEngine.Time: advanced by the host's player loop each frame.
using System.Diagnostics;

namespace UnityEngine
{
    public static partial class Time
    {
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();

        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        // The frame's time before timeScale.
        public static float unscaledDeltaTime { get; internal set; }

        public static int frameCount { get; internal set; }

        // The host scales each frame's deltaTime by it.
        public static float timeScale { get; set; } = 1f;

        public static float realtimeSinceStartup
        {
            get { return (float)s_Clock.Elapsed.TotalSeconds; }
        }
    }
}
