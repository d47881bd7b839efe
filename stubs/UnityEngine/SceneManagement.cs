// Stand-in for UnityEngine.SceneManagement: scene loading is the host's (UnityPlayer's) part.
namespace UnityEngine.SceneManagement
{
    public static partial class SceneManager
    {
    }
}
