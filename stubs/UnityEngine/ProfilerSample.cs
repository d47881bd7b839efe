// Stand-in for UnityEngine.Profiling.Profiler's named samples: nothing records them here.
namespace UnityEngine.Profiling
{
    public static partial class Profiler
    {
        public static void BeginSample(string name)
        {
        }

        public static void EndSample()
        {
        }
    }
}
