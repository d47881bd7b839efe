// Stand-in for UnityEngine.GameObject: a node of the scene graph holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
        }

        public int layer { get; set; }

        public Transform transform { get { return (Transform)m_Components[0]; } }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.m_GameObject = this;
            m_Components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in m_Components)
                if (type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        // By type name, as Unity resolves it: the short name of a component's class.
        public Component GetComponent(string type)
        {
            foreach (var c in m_Components)
                if (c.GetType().Name == type)
                    return c;
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            return m_Components.FindAll(c => type.IsInstanceOfType(c)).ToArray();
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var found = new List<Component>();
            Collect(transform, type, found);
            return found.ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), false), c => (T)(object)c);
        }

        static void Collect(Transform node, Type type, List<Component> found)
        {
            found.AddRange(node.gameObject.GetComponents(type));
            for (int i = 0; i < node.childCount; ++i)
                Collect(node.GetChild(i), type, found);
        }

        internal override void OnDestroyObject()
        {
            transform.parent = null;
            foreach (var c in m_Components)
                c.m_Destroyed = true;
        }
    }
}
