// Stand-in for UnityEngine.Application: the host stops its loop once Quit is called.
namespace UnityEngine
{
    public static partial class Application
    {
        internal static bool s_Quit;

        public static void Quit()
        {
            s_Quit = true;
        }
    }
}
