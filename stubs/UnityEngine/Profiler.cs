// Stand-in for UnityEngine.Profiling.Profiler: the heap in use is the managed heap the runtime holds.
namespace UnityEngine.Profiling
{
    public static partial class Profiler
    {
        public static long usedHeapSizeLong
        {
            get { return System.GC.GetTotalMemory(false); }
        }
    }
}
