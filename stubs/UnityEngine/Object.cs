// Stand-in for UnityEngine.Object: a named engine object that compares equal to
// null once destroyed, as Unity's objects do.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        internal bool m_Destroyed;

        public virtual string name { get; set; }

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

        // Scenes are not loaded here: every object lives until destroyed.
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }
}
