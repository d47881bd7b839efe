// Stand-in for UnityEngine.Transform: parent and children of the scene graph; setting the
// parent keeps the world position, as Unity does.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Transform : Component
    {
        Transform m_Parent;
        readonly List<Transform> m_Children = new List<Transform>();

        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                Vector3 world = position;
                if (m_Parent != null)
                    m_Parent.m_Children.Remove(this);
                m_Parent = value;
                if (value != null)
                    value.m_Children.Add(this);
                position = world;
            }
        }

        public Vector3 localPosition { get; set; }

        // No rotation or scale is kept here, so the world position adds up the local ones.
        public Vector3 position
        {
            get { return m_Parent == null ? localPosition : m_Parent.position + localPosition; }
            set { localPosition = m_Parent == null ? value : value - m_Parent.position; }
        }

        public int childCount { get { return m_Children.Count; } }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        // A path of child names separated by '/', each step one level down.
        public Transform Find(string n)
        {
            Transform node = this;
            foreach (string step in n.Split('/'))
            {
                Transform next = null;
                foreach (var child in node.m_Children)
                {
                    if (child.name == step)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                    return null;
                node = next;
            }
            return node;
        }
    }
}
