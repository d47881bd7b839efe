// Stand-in for UnityEngine.Renderer and its kinds: their values are kept, nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SkinQuality
    {
    }

    public partial class Renderer : Component
    {
        bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

        public Material[] materials { get; set; } = new Material[0];

        // Materials are not copied per renderer here: the shared ones are the renderer's own.
        public Material[] sharedMaterials { get { return materials; } set { materials = value; } }

        public Material material
        {
            get { return materials.Length > 0 ? materials[0] : null; }
            set
            {
                if (materials.Length == 0)
                    materials = new Material[1];
                materials[0] = value;
            }
        }

        public Material sharedMaterial { get { return material; } set { material = value; } }

        public int lightmapIndex { get; set; }

        public Vector4 lightmapScaleOffset { get; set; }

        public bool castShadows { get; set; }

        public bool receiveShadows { get; set; }

        public bool useLightProbes { get; set; }

        public int sortingLayerID { get; set; }

        public string sortingLayerName { get; set; }

        public int sortingOrder { get; set; }

        public bool isPartOfStaticBatch { get; internal set; }

        // Nothing is rendered, so no camera sees it.
        public bool isVisible { get { return false; } }

        public Matrix4x4 localToWorldMatrix { get { return transform.localToWorldMatrix; } }

        public Matrix4x4 worldToLocalMatrix { get { return transform.worldToLocalMatrix; } }

        internal virtual Bounds LocalBounds()
        {
            return new Bounds();
        }

        // The world box around the renderer's local bounds.
        public Bounds bounds
        {
            get
            {
                Bounds local = LocalBounds();
                Matrix4x4 m = localToWorldMatrix;
                var world = new Bounds(m.MultiplyPoint(local.center), Vector3.zero);
                Vector3 c = local.center, e = local.extents;
                for (int i = 0; i < 8; ++i)
                    world.Encapsulate(m.MultiplyPoint(new Vector3(
                        (i & 1) == 0 ? c.x - e.x : c.x + e.x,
                        (i & 2) == 0 ? c.y - e.y : c.y + e.y,
                        (i & 4) == 0 ? c.z - e.z : c.z + e.z)));
                return world;
            }
        }
    }

    public partial class MeshRenderer : Renderer
    {
        public Mesh additionalVertexStreams { get; set; }

        internal override Bounds LocalBounds()
        {
            foreach (Component c in gameObject.m_Components)
            {
                var filter = c as MeshFilter;
                if (filter != null && filter.sharedMesh != null)
                    return filter.sharedMesh.bounds;
            }
            return new Bounds();
        }
    }

    public partial class SkinnedMeshRenderer : Renderer
    {
        readonly Dictionary<int, float> m_BlendShapeWeights = new Dictionary<int, float>();

        public Transform[] bones { get; set; } = new Transform[0];

        public Mesh sharedMesh { get; set; }

        public Bounds localBounds { get; set; }

        public SkinQuality quality { get; set; }

        public bool updateWhenOffscreen { get; set; }

        internal override Bounds LocalBounds()
        {
            return localBounds;
        }

        public float GetBlendShapeWeight(int index)
        {
            float weight;
            return m_BlendShapeWeights.TryGetValue(index, out weight) ? weight : 0f;
        }

        public void SetBlendShapeWeight(int index, float value)
        {
            m_BlendShapeWeights[index] = value;
        }

        // The shared mesh as it stands now: its vertices moved by each blend shape's last frame at
        // the shape's weight (0..100). Bones carry no weights here, so they move nothing.
        public void BakeMesh(Mesh mesh)
        {
            mesh.Clear();
            Vector3[] vertices = sharedMesh.vertices;
            var delta = new Vector3[vertices.Length];
            foreach (KeyValuePair<int, float> shape in m_BlendShapeWeights)
            {
                int frame = sharedMesh.GetBlendShapeFrameCount(shape.Key) - 1;
                sharedMesh.GetBlendShapeFrameVertices(shape.Key, frame, delta, null, null);
                float t = shape.Value / 100f;
                for (int i = 0; i < vertices.Length; ++i)
                    vertices[i] += delta[i] * t;
            }
            mesh.vertices = vertices;
            mesh.normals = sharedMesh.normals;
            mesh.subMeshCount = sharedMesh.subMeshCount;
            for (int s = 0; s < sharedMesh.subMeshCount; ++s)
                mesh.SetIndices(sharedMesh.GetIndices(s), sharedMesh.GetTopology(s), s);
        }
    }

    // Marks the renderers it is given as drawn in one static batch.
    public static partial class StaticBatchingUtility
    {
        public static void Combine(GameObject staticBatchRoot)
        {
            Mark(staticBatchRoot.transform);
        }

        public static void Combine(GameObject[] gos, GameObject staticBatchRoot)
        {
            foreach (GameObject go in gos)
                Mark(go.transform);
        }

        static void Mark(Transform t)
        {
            foreach (Component c in t.gameObject.m_Components)
            {
                var renderer = c as MeshRenderer;
                if (renderer != null)
                    renderer.isPartOfStaticBatch = true;
            }
            for (int i = 0; i < t.childCount; ++i)
                Mark(t.GetChild(i));
        }
    }
}
