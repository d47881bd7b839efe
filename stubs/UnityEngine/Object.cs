// Stand-in for UnityEngine.Object: a named engine object that compares equal to
// null once destroyed, as Unity's objects do.
namespace UnityEngine
{
    public class Object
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
    }
}
