// Stand-in for UnityEngine.Profiling.Profiler: the heap in use is the managed heap the runtime holds;
// named samples are recorded nowhere.
namespace UnityEngine.Profiling
{
    public static partial class Profiler
    {
        public static long usedHeapSizeLong
        {
            get { return System.GC.GetTotalMemory(false); }
        }

        public static void BeginSample(string name)
        {
        }

        public static void EndSample()
        {
        }
    }
}
