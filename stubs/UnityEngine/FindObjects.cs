// Stand-in for UnityEngine.Object.FindObjectsOfType: the components of a type on the scene's active objects.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (var go in GameObject.s_Scene)
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (var c in go.m_Components)
                {
                    var t = c as T;
                    if (t != null)
                        found.Add(t);
                }
            }
            return found.ToArray();
        }
    }
}
