// Stand-in for UnityEngine.AndroidJavaClass: the player does not run on Android, so no Java class
// answers; a static call does nothing, as on a device without that class's library.
namespace UnityEngine
{
    public partial class AndroidJavaClass
    {
        public AndroidJavaClass(string className)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }
    }
}
