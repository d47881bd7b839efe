// Stand-in for the physics components the game names: their values are kept, nothing is simulated.
// Physics.Raycast finds the nearest box collider whose bounds a ray enters.
namespace UnityEngine
{
    public partial class Collider : Component
    {
        bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

        public bool isTrigger { get; set; }

        public float contactOffset { get; set; }

        public PhysicMaterial sharedMaterial { get; set; }

        // The world-space box around the collider; a collider of no shape here is a point.
        public Bounds bounds { get { return WorldBounds(); } }

        internal virtual Bounds WorldBounds()
        {
            return new Bounds(transform.position, Vector3.zero);
        }

        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            return bounds.ClosestPoint(position);
        }

        public virtual Vector3 ClosestPoint(Vector3 position)
        {
            return ClosestPointOnBounds(position);
        }

        // One material per collider here: the shared one.
        public PhysicMaterial material { get { return sharedMaterial; } set { sharedMaterial = value; } }

        // The rigidbody the collider moves with: on its GameObject or a parent.
        public Rigidbody attachedRigidbody
        {
            get { return (Rigidbody)gameObject.GetComponentInParent(typeof(Rigidbody)); }
        }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;

        internal override Bounds WorldBounds()
        {
            Vector3 half = size * 0.5f;
            var world = new Bounds(transform.TransformPoint(center - half), Vector3.zero);
            for (int corner = 1; corner < 8; ++corner)
            {
                var local = new Vector3((corner & 1) != 0 ? half.x : -half.x, (corner & 2) != 0 ? half.y : -half.y, (corner & 4) != 0 ? half.z : -half.z);
                world.Encapsulate(transform.TransformPoint(center + local));
            }
            return world;
        }

        // On the box itself, turned and scaled with its transform.
        public override Vector3 ClosestPoint(Vector3 position)
        {
            Vector3 half = size * 0.5f;
            Vector3 local = Vector3.Min(Vector3.Max(transform.InverseTransformPoint(position), center - half), center + half);
            return transform.TransformPoint(local);
        }
    }

    public partial class PhysicMaterial : Object
    {
    }

    public partial class Rigidbody : Component
    {
        public bool isKinematic { get; set; }

        public bool detectCollisions { get; set; }
    }

    public partial struct RaycastHit
    {
        public Vector3 point { get; internal set; }

        public Vector3 normal { get; internal set; }

        public float distance { get; internal set; }

        public Collider collider { get; internal set; }

        // Meaningful for mesh colliders only; none are hit here.
        public Vector3 barycentricCoordinate { get; internal set; }

        public Transform transform
        {
            get { return collider == null ? null : collider.transform; }
        }
    }

    public static partial class Physics
    {
        // Every layer but "Ignore Raycast".
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        }

        // The nearest enabled box collider, on an active object of a layer in layerMask, whose
        // bounds the ray enters within maxDistance; a ray starting inside a box does not hit it.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            bool hit = false;
            foreach (var go in GameObject.s_Scene)
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
                    continue;
                foreach (var c in go.m_Components)
                {
                    var box = c as BoxCollider;
                    float distance;
                    Vector3 normal;
                    if (box != null && box.enabled && Enter(box.bounds, origin, dir, out distance, out normal) && distance <= maxDistance && (!hit || distance < hitInfo.distance))
                    {
                        hit = true;
                        hitInfo = new RaycastHit { point = origin + dir * distance, normal = normal, distance = distance, collider = box };
                    }
                }
            }
            return hit;
        }

        // The slab test: the ray enters every axis' slab before it leaves any; it enters the box
        // through the face of the slab it enters last.
        static bool Enter(Bounds bounds, Vector3 origin, Vector3 dir, out float distance, out Vector3 normal)
        {
            distance = float.NegativeInfinity;
            normal = Vector3.zero;
            float leave = float.PositiveInfinity;
            Vector3 lo = bounds.min, hi = bounds.max;
            for (int i = 0; i < 3; ++i)
            {
                if (System.Math.Abs(dir[i]) < 1e-12f)
                {
                    if (origin[i] < lo[i] || origin[i] > hi[i])
                        return false;
                    continue;
                }
                float t1 = (lo[i] - origin[i]) / dir[i], t2 = (hi[i] - origin[i]) / dir[i];
                if (System.Math.Min(t1, t2) > distance)
                {
                    distance = System.Math.Min(t1, t2);
                    float side = dir[i] > 0f ? -1f : 1f;
                    normal = new Vector3(i == 0 ? side : 0f, i == 1 ? side : 0f, i == 2 ? side : 0f);
                }
                leave = System.Math.Min(leave, System.Math.Max(t1, t2));
            }
            return distance >= 0f && distance <= leave;
        }
    }
}
