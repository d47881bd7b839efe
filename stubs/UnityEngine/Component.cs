// Stand-in for UnityEngine.Component and the plain component classes the game names; SendMessage
// calls the named method on the scripts of the component's GameObject.
namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }

    public partial class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public Transform transform { get { return m_GameObject.transform; } }

        public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }

        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

        public bool CompareTag(string tag)
        {
            return m_GameObject.tag == tag;
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (var c in m_GameObject.m_Components.ToArray())
            {
                var script = c as MonoBehaviour;
                if (script != null && script.Message(methodName, value))
                    received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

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
