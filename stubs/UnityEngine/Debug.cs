// Stand-in for UnityEngine.Debug: the console log, written to standard output.
namespace UnityEngine
{
    public static partial class Debug
    {
        static void Write(string prefix, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            System.Console.WriteLine(prefix + text);
        }

        public static void Log(object message) { Write(string.Empty, message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogWarningFormat(string format, params object[] args) { Write("Warning: ", string.Format(format, args)); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }
        public static void LogException(System.Exception exception) { Write("Exception: ", exception); }

        // The player is a release build, not a development one.
        public static bool isDebugBuild { get { return false; } }
    }
}
