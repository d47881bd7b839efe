// Stand-in for UnityEngine.Object: a named engine object that compares equal to
// null once destroyed, as Unity's objects do; Instantiate makes a copy of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags
    {
    }

    public partial class Object
    {
        static int s_LastInstanceID;

        internal bool m_Destroyed;
        int m_InstanceID = ++s_LastInstanceID;

        public virtual string name { get; set; }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID()
        {
            return m_InstanceID;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = ReferenceEquals(x, null) || x.m_Destroyed;
            bool yNull = ReferenceEquals(y, null) || y.m_Destroyed;
            if (xNull || yNull)
                return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static implicit operator bool(Object exists) { return exists != null; }

        public override bool Equals(object other)
        {
            if (other == null)
                return m_Destroyed;
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode() { return base.GetHashCode(); }

        internal virtual void OnDestroyObject()
        {
        }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (obj == null)
                return;
            obj.OnDestroyObject();
            obj.m_Destroyed = true;
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyImmediate(obj, false);
        }

        // Objects Destroy was called on, destroyed by the player loop at the end of the frame.
        internal static readonly List<Object> s_DestroyAtFrameEnd = new List<Object>();

        public static void Destroy(Object obj)
        {
            if (obj != null && !s_DestroyAtFrameEnd.Contains(obj))
                s_DestroyAtFrameEnd.Add(obj);
        }

        // Destroyed at the end of the first frame at least t seconds from now.
        public static void Destroy(Object obj, float t)
        {
            if (t <= 0f)
                Destroy(obj);
            else if (obj != null)
                s_DestroyLater.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal static readonly List<KeyValuePair<Object, float>> s_DestroyLater = new List<KeyValuePair<Object, float>>();

        // Called by the player loop before it destroys the frame's objects.
        internal static void DestroyDue()
        {
            foreach (var later in s_DestroyLater.FindAll(d => d.Value <= Time.time))
            {
                s_DestroyLater.Remove(later);
                Destroy(later.Key);
            }
        }

        // Scenes are not loaded here: every object lives until destroyed.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        // A copy: a GameObject with its components and children, a component with its whole
        // GameObject (the copy's matching component is returned), any other object field by field.
        // References into the copied hierarchy point at the copy's counterparts.
        public static Object Instantiate(Object original)
        {
            if (original == null)
                return null;
            var component = original as Component;
            GameObject source = component != null ? component.gameObject : original as GameObject;
            var copies = new Dictionary<Object, Object>();
            if (source == null)
            {
                var copy = (Object)original.MemberwiseClone();
                copy.m_InstanceID = ++s_LastInstanceID;
                copies[original] = copy;
                CopyFields(original, copy, copies);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject.Copy(source, copies);
            return copies[original];
        }

        // A copy placed at position and rotation.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            var component = copy as Component;
            Transform placed = component != null ? component.transform : copy is GameObject ? ((GameObject)copy).transform : null;
            if (placed != null)
            {
                placed.position = position;
                placed.rotation = rotation;
            }
            return copy;
        }

        // The fields a copy takes over: an engine class's own, a script's serialized ones (public or
        // [SerializeField]; not [NonSerialized], readonly or delegates); the base classes' state is
        // the copy's own.
        internal static void CopyFields(Object from, Object to, Dictionary<Object, Object> copies)
        {
            for (Type t = from.GetType(); t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (engine ? field.IsNotSerialized : !Serialized.IsSerialized(field))
                        continue;
                    field.SetValue(to, CopyValue(field.GetValue(from), copies));
                }
            }
        }

        // A field's value in the copy: arrays, lists and the game's [Serializable] classes and structs
        // are copied, engine objects inside the copied hierarchy are mapped to their copies.
        static object CopyValue(object value, Dictionary<Object, Object> copies)
        {
            var obj = value as Object;
            Object copy;
            if (!ReferenceEquals(obj, null))
                return copies.TryGetValue(obj, out copy) ? copy : obj;
            Type type = value == null ? null : value.GetType();
            if (type != null && type.IsSerializable && !type.IsPrimitive && !type.IsEnum && !type.IsArray && !type.IsGenericType
                && type.Assembly != typeof(object).Assembly && type.Assembly != typeof(Object).Assembly)
            {
                object serialized = type.IsValueType ? value : Serialized.New(type);
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    field.SetValue(serialized, CopyValue(field.GetValue(value), copies));
                return serialized;
            }
            var array = value as Array;
            if (array != null && array.Rank == 1)
            {
                var newArray = (Array)array.Clone();
                for (int i = 0; i < newArray.Length; ++i)
                    newArray.SetValue(CopyValue(array.GetValue(i), copies), i);
                return newArray;
            }
            if (value == null || !value.GetType().IsGenericType)
                return value;
            Type generic = value.GetType().GetGenericTypeDefinition();
            if (generic == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in (IList)value)
                    list.Add(CopyValue(item, copies));
                return list;
            }
            if (generic == typeof(Dictionary<,>))
                return Activator.CreateInstance(value.GetType(), value);
            return value;
        }

        // The components on the scene's active objects (a destroyed one has left its object).
        static IEnumerable<Component> SceneComponents()
        {
            foreach (var go in GameObject.s_Scene)
                if (go.activeInHierarchy)
                    foreach (var component in go.m_Components)
                        yield return component;
        }

        // The first script or component of type on an active object in the scene, or null.
        public static Object FindObjectOfType(Type type)
        {
            foreach (var component in SceneComponents())
                if (type.IsInstanceOfType(component))
                    return component;
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (var component in SceneComponents())
            {
                var t = component as T;
                if (t != null)
                    found.Add(t);
            }
            return found.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }
    }
}
