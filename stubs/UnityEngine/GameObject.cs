// Stand-in for UnityEngine.GameObject: a node of the scene graph holding components; activating
// and deactivating it sends OnEnable/OnDisable to its scripts and those of its children. A copy
// (Instantiate) takes its components, their fields and its children along.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum PrimitiveType
    {
        Sphere = 0,
        Capsule = 1,
        Cylinder = 2,
        Cube = 3,
        Plane = 4,
        Quad = 5,
    }

    public sealed partial class GameObject : Object
    {
        // Every live GameObject, in creation order: the scene the player loop runs.
        internal static readonly List<GameObject> s_Scene = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        bool m_ActiveSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            s_Scene.Add(this);
        }

        public int layer { get; set; }

        // Only kept: nothing is batched here.
        public bool isStatic { get; set; }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        // An active object by name; a name with '/' is a path down from an object named by its
        // first step (a root one when the path starts with '/').
        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            string[] steps = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (var go in s_Scene)
            {
                if (!go.activeInHierarchy || go.name != steps[0] || (rooted && go.transform.parent != null))
                    continue;
                if (steps.Length == 1)
                    return go;
                Transform found = go.transform.Find(steps[1]);
                if (found != null && found.gameObject.activeInHierarchy)
                    return found.gameObject;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            GameObject[] found = FindGameObjectsWithTag(tag);
            return found.Length > 0 ? found[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return s_Scene.FindAll(go => go.activeInHierarchy && go.tag == tag).ToArray();
        }

        // Sends to the scripts of this object, as Component.SendMessage does.
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            transform.SendMessage(methodName, value, options);
        }

        // An object of the primitive's name with its mesh components; a cube gets its box collider.
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>().mesh = new Mesh { name = type.ToString() };
            go.AddComponent<MeshRenderer>();
            if (type == PrimitiveType.Cube)
                go.AddComponent<BoxCollider>();
            return go;
        }

        public string tag { get; set; } = "Untagged";

        public Transform transform { get { return (Transform)m_Components[0]; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return m_ActiveSelf && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
                return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            if (was != activeInHierarchy)
                HierarchyActivated(value);
        }

        void HierarchyActivated(bool active)
        {
            foreach (var c in m_Components.ToArray())
            {
                var script = c as MonoBehaviour;
                if (script == null)
                {
                    // an engine behaviour sees its life change as when it is enabled or disabled
                    var behaviour = c as Behaviour;
                    if (behaviour != null && behaviour.enabled)
                        behaviour.OnEnabledChanged();
                    continue;
                }
                if (active)
                    script.Awaken();
                else
                    script.StopAllCoroutines();
                if (script.enabled)
                    script.Message(active ? "OnEnable" : "OnDisable");
            }
            for (int i = 0; i < transform.childCount; ++i)
            {
                GameObject child = transform.GetChild(i).gameObject;
                if (child.m_ActiveSelf)
                    child.HierarchyActivated(active);
            }
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.m_GameObject = this;
            m_Components.Add(component);
            var script = component as MonoBehaviour;
            if (script != null)
                Serialized(script);
            if (script != null && activeInHierarchy)
            {
                script.Awaken();
                if (script.enabled)
                    script.Message("OnEnable");
            }
            return component;
        }

        // A script's serialized fields (public or [SerializeField]) come out of serialization as the
        // inspector shows them: arrays, lists and strings empty rather than null.
        static void Serialized(MonoBehaviour script)
        {
            const System.Reflection.BindingFlags Fields = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly;
            for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (var field in t.GetFields(Fields))
                {
                    if (field.GetValue(script) != null || !UnityEngine.Serialized.IsSerialized(field))
                        continue;
                    Type type = field.FieldType;
                    if (type.IsArray)
                        field.SetValue(script, Array.CreateInstance(type.GetElementType(), 0));
                    else if (type == typeof(string))
                        field.SetValue(script, string.Empty);
                    else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                        field.SetValue(script, Activator.CreateInstance(type));
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in m_Components)
                if (type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        // By type name, as Unity resolves it: the short name of a component's class.
        public Component GetComponent(string type)
        {
            foreach (var c in m_Components)
                if (c.GetType().Name == type)
                    return c;
            return null;
        }

        public Component GetComponentInChildren(Type type)
        {
            Component[] found = GetComponentsInChildren(type, false);
            return found.Length > 0 ? found[0] : null;
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T));
        }

        public Component GetComponentInParent(Type type)
        {
            Component[] found = GetComponentsInParent(type, false);
            return found.Length > 0 ? found[0] : null;
        }

        // This object's components first, then its parent's and so on up to the root.
        public Component[] GetComponentsInParent(Type type, bool includeInactive)
        {
            var found = new List<Component>();
            for (Transform node = transform; node != null; node = node.parent)
                if (includeInactive || node.gameObject.activeInHierarchy)
                    found.AddRange(node.gameObject.GetComponents(type));
            return found.ToArray();
        }

        public Component[] GetComponents(Type type)
        {
            return m_Components.FindAll(c => type.IsInstanceOfType(c)).ToArray();
        }

        public T[] GetComponents<T>()
        {
            return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var found = new List<Component>();
            Collect(transform, type, includeInactive, found);
            return found.ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), false), c => (T)(object)c);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c);
        }

        static void Collect(Transform node, Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !node.gameObject.activeInHierarchy)
                return;
            found.AddRange(node.gameObject.GetComponents(type));
            for (int i = 0; i < node.childCount; ++i)
                Collect(node.GetChild(i), type, includeInactive, found);
        }

        internal override void OnDestroyObject()
        {
            for (int i = transform.childCount - 1; i >= 0; --i)
                DestroyImmediate(transform.GetChild(i).gameObject);
            foreach (var c in m_Components.ToArray())
            {
                c.SendDestroyMessages();
                c.m_Destroyed = true;
            }
            transform.parent = null;
            s_Scene.Remove(this);
        }

        // An asset (a prefab): a GameObject outside the scene, which only copies of it join.
        internal static GameObject Asset(string name)
        {
            var asset = new GameObject(name);
            s_Scene.Remove(asset);
            return asset;
        }

        // A copy of the hierarchy under source, placed as source is; the copies' scripts get
        // their Awake/OnEnable once every field of the copy is set.
        internal static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
        {
            GameObject root = CopyNode(source, copies);
            foreach (var pair in copies)
            {
                var from = pair.Key as Component;
                if (from == null || from == from.gameObject.transform)
                    continue;
                CopyFields(from, pair.Value, copies);
                var behaviour = from as Behaviour;
                if (behaviour != null)
                    ((Behaviour)pair.Value).enabled = behaviour.enabled;
                var placement = from as Transform;
                if (placement != null)
                    CopyPlacement(placement, (Transform)pair.Value);
            }
            root.name = source.name + "(Clone)";
            root.transform.position = source.transform.position;
            root.transform.rotation = source.transform.rotation;
            root.transform.localScale = source.transform.localScale;
            root.SetActive(source.activeSelf);
            return root;
        }

        static GameObject CopyNode(GameObject source, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(source.name);
            copy.m_ActiveSelf = false;
            copy.layer = source.layer;
            copy.tag = source.tag;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            for (int i = 1; i < source.m_Components.Count; ++i)
                copies[source.m_Components[i]] = copy.AddComponent(source.m_Components[i].GetType());
            for (int i = 0; i < source.transform.childCount; ++i)
            {
                GameObject child = source.transform.GetChild(i).gameObject;
                GameObject childCopy = CopyNode(child, copies);
                childCopy.transform.parent = copy.transform;
                CopyPlacement(child.transform, childCopy.transform);
                childCopy.m_ActiveSelf = child.m_ActiveSelf;
            }
            return copy;
        }

        static void CopyPlacement(Transform from, Transform to)
        {
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
        }
    }
}
