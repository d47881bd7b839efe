// Stand-in for UnityEngine.MeshCollider: a ray is tested against the triangles of the mesh beside
// it (the object's MeshFilter, as when the collider is added next to one); nothing is simulated.
namespace UnityEngine
{
    public partial class MeshCollider : Collider
    {
        Mesh FilterMesh()
        {
            var filter = (MeshFilter)gameObject.GetComponent(typeof(MeshFilter));
            return filter != null ? filter.sharedMesh : null;
        }

        // The nearest triangle the ray crosses within maxDistance, with the point's interpolated
        // texture coordinate.
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Mesh mesh = FilterMesh();
            if (mesh == null || !enabled)
                return false;
            Vector3[] vertices = mesh.vertices;
            Vector2[] uvs = mesh.uv;
            int[] triangles = mesh.triangles;
            Matrix4x4 toWorld = transform.localToWorldMatrix;
            bool hit = false;
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                int i0 = triangles[i], i1 = triangles[i + 1], i2 = triangles[i + 2];
                Vector3 a = toWorld.MultiplyPoint(vertices[i0]);
                Vector3 b = toWorld.MultiplyPoint(vertices[i1]);
                Vector3 c = toWorld.MultiplyPoint(vertices[i2]);
                float distance, u, v;
                if (!Cross(ray, a, b, c, out distance, out u, out v) || distance > maxDistance || (hit && distance >= hitInfo.distance))
                    continue;
                hit = true;
                Vector3 uv = uvs.Length > 0 ? (Vector3)uvs[i0] * (1f - u - v) + (Vector3)uvs[i1] * u + (Vector3)uvs[i2] * v : Vector3.zero;
                hitInfo = new RaycastHit
                {
                    point = ray.GetPoint(distance),
                    normal = Vector3.Cross(b - a, c - a).normalized,
                    distance = distance,
                    collider = this,
                    barycentricCoordinate = new Vector3(1f - u - v, u, v),
                    textureCoord = uv,
                };
            }
            return hit;
        }

        // Möller-Trumbore: where the ray crosses triangle abc, as a distance along the ray and the
        // weights u, v of b and c.
        static bool Cross(Ray ray, Vector3 a, Vector3 b, Vector3 c, out float distance, out float u, out float v)
        {
            distance = u = v = 0f;
            Vector3 ab = b - a, ac = c - a;
            Vector3 p = Vector3.Cross(ray.direction, ac);
            float det = Vector3.Dot(ab, p);
            if (System.Math.Abs(det) < 1e-12f)
                return false;
            Vector3 s = ray.origin - a;
            u = Vector3.Dot(s, p) / det;
            if (u < 0f || u > 1f)
                return false;
            Vector3 q = Vector3.Cross(s, ab);
            v = Vector3.Dot(ray.direction, q) / det;
            if (v < 0f || u + v > 1f)
                return false;
            distance = Vector3.Dot(ac, q) / det;
            return distance >= 0f;
        }
    }

    public partial struct RaycastHit
    {
        public Vector2 textureCoord { get; internal set; }
    }
}
