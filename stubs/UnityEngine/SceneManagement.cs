// Stand-in for UnityEngine.SceneManagement: the player runs one scene, the GameObjects it holds;
// scene loading is the host's (UnityPlayer's) part. A default Scene is no scene (not valid).
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static partial class SceneManager
    {
    }

    public partial struct Scene
    {
        internal int m_Handle;

        public string name { get; internal set; }

        public string path { get; internal set; }

        public int buildIndex { get { return IsValid() ? 0 : -1; } }

        public bool isLoaded { get { return IsValid(); } }

        public bool isDirty { get { return false; } }

        public int rootCount { get { return GetRootGameObjects().Length; } }

        public bool IsValid()
        {
            return m_Handle != 0;
        }

        public GameObject[] GetRootGameObjects()
        {
            var roots = new List<GameObject>();
            GetRootGameObjects(roots);
            return roots.ToArray();
        }

        public void GetRootGameObjects(List<GameObject> rootGameObjects)
        {
            rootGameObjects.Clear();
            if (IsValid())
                rootGameObjects.AddRange(GameObject.s_Scene.FindAll(go => go.transform.parent == null));
        }

        public static bool operator ==(Scene lhs, Scene rhs)
        {
            return lhs.m_Handle == rhs.m_Handle;
        }

        public static bool operator !=(Scene lhs, Scene rhs)
        {
            return lhs.m_Handle != rhs.m_Handle;
        }

        public override bool Equals(object other)
        {
            return other is Scene && (Scene)other == this;
        }

        public override int GetHashCode()
        {
            return m_Handle;
        }
    }
}
