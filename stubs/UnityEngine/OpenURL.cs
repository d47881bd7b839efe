// Stand-in for UnityEngine.Application.OpenURL: the device's browser is not here; the address is printed to standard output.
namespace UnityEngine
{
    public static partial class Application
    {
        public static void OpenURL(string url)
        {
            System.Console.WriteLine("OpenURL: " + url);
        }
    }
}
