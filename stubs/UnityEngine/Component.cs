// Stand-in for UnityEngine.Component and the plain component classes the game names.
namespace UnityEngine
{
    public partial class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }

        public Transform transform { get { return m_GameObject.transform; } }

        public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }

        // A script's last messages: OnDisable and OnDestroy while its object is active.
        internal void SendDestroyMessages()
        {
            var script = this as MonoBehaviour;
            if (script != null && gameObject.activeInHierarchy)
            {
                if (script.enabled)
                    script.Message("OnDisable");
                script.Message("OnDestroy");
            }
        }

        internal override void OnDestroyObject()
        {
            SendDestroyMessages();
            m_GameObject.m_Components.Remove(this);
        }
    }

    public partial class Behaviour : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                    return;
                m_Enabled = value;
                OnEnabledChanged();
            }
        }

        internal virtual void OnEnabledChanged()
        {
        }
    }
}
