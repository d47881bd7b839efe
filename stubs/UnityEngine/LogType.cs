// Stand-in for UnityEngine.LogType: the kind of a log line, as native code hands it to C#.
namespace UnityEngine
{
    public enum LogType
    {
        Exception,
        Assert,
        Warning,
        Error,
        Log,
    }
}
