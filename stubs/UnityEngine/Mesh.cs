// Stand-in for UnityEngine.Mesh and the components holding meshes: vertex data, index lists and
// blend shapes are kept as set, bounds and normals computed from them; nothing is on a GPU.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum MeshTopology
    {
    }

    public partial struct Color32
    {
    }

    public partial struct BoneWeight
    {
    }

    public partial struct CombineInstance
    {
    }

    public partial class Mesh : Object
    {
        class BlendShapeFrame
        {
            public float weight;
            public Vector3[] vertices, normals, tangents;
        }

        class SubMesh
        {
            public int[] indices = new int[0];
            public MeshTopology topology;
        }

        Vector3[] m_Vertices = new Vector3[0];
        readonly List<SubMesh> m_SubMeshes = new List<SubMesh> { new SubMesh() };
        readonly List<Vector4>[] m_UVs = { new List<Vector4>(), new List<Vector4>(), new List<Vector4>(), new List<Vector4>() };
        readonly List<KeyValuePair<string, List<BlendShapeFrame>>> m_BlendShapes = new List<KeyValuePair<string, List<BlendShapeFrame>>>();

        public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = (Vector3[])value.Clone(); } }

        public int vertexCount { get { return m_Vertices.Length; } }

        public Vector3[] normals { get; set; } = new Vector3[0];

        public Vector4[] tangents { get; set; } = new Vector4[0];

        public Color[] colors { get; set; } = new Color[0];

        public Color32[] colors32 { get; set; } = new Color32[0];

        public BoneWeight[] boneWeights { get; set; } = new BoneWeight[0];

        public Matrix4x4[] bindposes { get; set; } = new Matrix4x4[0];

        public Vector2[] uv { get { return UV(0); } set { SetUV(0, value); } }

        public Vector2[] uv2 { get { return UV(1); } set { SetUV(1, value); } }

        public Vector2[] uv3 { get { return UV(2); } set { SetUV(2, value); } }

        public Vector2[] uv4 { get { return UV(3); } set { SetUV(3, value); } }

        Vector2[] UV(int channel)
        {
            return m_UVs[channel].ConvertAll(v => (Vector2)v).ToArray();
        }

        void SetUV(int channel, Vector2[] uvs)
        {
            m_UVs[channel] = new List<Vector4>(Array.ConvertAll(uvs, v => (Vector4)v));
        }

        public Bounds bounds { get; set; }

        public bool isReadable { get { return true; } }

        public int vertexBufferCount { get { return 1; } }

        public int subMeshCount
        {
            get { return m_SubMeshes.Count; }
            set
            {
                while (m_SubMeshes.Count > value)
                    m_SubMeshes.RemoveAt(m_SubMeshes.Count - 1);
                while (m_SubMeshes.Count < value)
                    m_SubMeshes.Add(new SubMesh());
            }
        }

        // Every sub-mesh's indices, one after another.
        public int[] triangles
        {
            get
            {
                var all = new List<int>();
                foreach (SubMesh s in m_SubMeshes)
                    all.AddRange(s.indices);
                return all.ToArray();
            }
            set
            {
                subMeshCount = 1;
                SetTriangles(value, 0);
            }
        }

        public void Clear(bool keepVertexLayout = true)
        {
            m_Vertices = new Vector3[0];
            normals = new Vector3[0];
            tangents = new Vector4[0];
            colors = new Color[0];
            colors32 = new Color32[0];
            boneWeights = new BoneWeight[0];
            foreach (List<Vector4> channel in m_UVs)
                channel.Clear();
            subMeshCount = 1;
            m_SubMeshes[0] = new SubMesh();
            bounds = new Bounds();
        }

        public void SetIndices(int[] indices, MeshTopology topology, int submesh, bool calculateBounds = true)
        {
            m_SubMeshes[submesh] = new SubMesh { indices = (int[])indices.Clone(), topology = topology };
            if (calculateBounds)
                RecalculateBounds();
        }

        public void SetTriangles(int[] triangles, int submesh, bool calculateBounds = true)
        {
            SetIndices(triangles, default(MeshTopology), submesh, calculateBounds);
        }

        public void SetTriangles(List<int> triangles, int submesh, bool calculateBounds = true)
        {
            SetTriangles(triangles.ToArray(), submesh, calculateBounds);
        }

        public int[] GetIndices(int submesh)
        {
            return (int[])m_SubMeshes[submesh].indices.Clone();
        }

        public void GetIndices(List<int> indices, int submesh)
        {
            indices.Clear();
            indices.AddRange(m_SubMeshes[submesh].indices);
        }

        public int[] GetTriangles(int submesh)
        {
            return GetIndices(submesh);
        }

        public void GetTriangles(List<int> triangles, int submesh)
        {
            GetIndices(triangles, submesh);
        }

        public MeshTopology GetTopology(int submesh)
        {
            return m_SubMeshes[submesh].topology;
        }

        public uint GetIndexStart(int submesh)
        {
            uint start = 0;
            for (int i = 0; i < submesh; ++i)
                start += (uint)m_SubMeshes[i].indices.Length;
            return start;
        }

        public uint GetIndexCount(int submesh)
        {
            return (uint)m_SubMeshes[submesh].indices.Length;
        }

        public void GetVertices(List<Vector3> vertices)
        {
            vertices.Clear();
            vertices.AddRange(m_Vertices);
        }

        public void SetVertices(List<Vector3> inVertices)
        {
            m_Vertices = inVertices.ToArray();
        }

        public void GetNormals(List<Vector3> normals)
        {
            normals.Clear();
            normals.AddRange(this.normals);
        }

        public void SetNormals(List<Vector3> inNormals)
        {
            normals = inNormals.ToArray();
        }

        public void GetTangents(List<Vector4> tangents)
        {
            tangents.Clear();
            tangents.AddRange(this.tangents);
        }

        public void SetTangents(List<Vector4> inTangents)
        {
            tangents = inTangents.ToArray();
        }

        public void GetColors(List<Color> colors)
        {
            colors.Clear();
            colors.AddRange(this.colors);
        }

        public void SetColors(List<Color> inColors)
        {
            colors = inColors.ToArray();
        }

        public void GetColors(List<Color32> colors)
        {
            colors.Clear();
            colors.AddRange(colors32);
        }

        public void SetColors(List<Color32> inColors)
        {
            colors32 = inColors.ToArray();
        }

        public void GetUVs(int channel, List<Vector2> uvs)
        {
            uvs.Clear();
            uvs.AddRange(UV(channel));
        }

        public void GetUVs(int channel, List<Vector3> uvs)
        {
            uvs.Clear();
            uvs.AddRange(m_UVs[channel].ConvertAll(v => (Vector3)v));
        }

        public void GetUVs(int channel, List<Vector4> uvs)
        {
            uvs.Clear();
            uvs.AddRange(m_UVs[channel]);
        }

        public void SetUVs(int channel, List<Vector2> uvs)
        {
            m_UVs[channel] = uvs.ConvertAll(v => (Vector4)v);
        }

        public void SetUVs(int channel, List<Vector3> uvs)
        {
            m_UVs[channel] = uvs.ConvertAll(v => (Vector4)v);
        }

        public void SetUVs(int channel, List<Vector4> uvs)
        {
            m_UVs[channel] = new List<Vector4>(uvs);
        }

        public void GetBindposes(List<Matrix4x4> bindposes)
        {
            bindposes.Clear();
            bindposes.AddRange(this.bindposes);
        }

        public void GetBoneWeights(List<BoneWeight> weights)
        {
            weights.Clear();
            weights.AddRange(boneWeights);
        }

        // The box around every vertex.
        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0)
            {
                bounds = new Bounds();
                return;
            }
            var box = new Bounds(m_Vertices[0], Vector3.zero);
            foreach (Vector3 v in m_Vertices)
                box.Encapsulate(v);
            bounds = box;
        }

        // Each vertex's normal: the mean direction of the triangles around it.
        public void RecalculateNormals()
        {
            var sums = new Vector3[m_Vertices.Length];
            foreach (SubMesh s in m_SubMeshes)
            {
                for (int i = 0; i + 2 < s.indices.Length; i += 3)
                {
                    int a = s.indices[i], b = s.indices[i + 1], c = s.indices[i + 2];
                    Vector3 face = Vector3.Cross(m_Vertices[b] - m_Vertices[a], m_Vertices[c] - m_Vertices[a]);
                    sums[a] += face;
                    sums[b] += face;
                    sums[c] += face;
                }
            }
            normals = Array.ConvertAll(sums, n => n.normalized);
        }

        // Tangents serve only the GPU's shading: they are left as set.
        public void RecalculateTangents()
        {
        }

        // The instances name no meshes (nothing sets one), so what they combine into is empty.
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true, bool hasLightmapData = false)
        {
            Clear();
        }

        public int blendShapeCount { get { return m_BlendShapes.Count; } }

        public void AddBlendShapeFrame(string shapeName, float frameWeight, Vector3[] deltaVertices, Vector3[] deltaNormals, Vector3[] deltaTangents)
        {
            int index = GetBlendShapeIndex(shapeName);
            if (index < 0)
            {
                m_BlendShapes.Add(new KeyValuePair<string, List<BlendShapeFrame>>(shapeName, new List<BlendShapeFrame>()));
                index = m_BlendShapes.Count - 1;
            }
            m_BlendShapes[index].Value.Add(new BlendShapeFrame
            {
                weight = frameWeight,
                vertices = (Vector3[])deltaVertices.Clone(),
                normals = (Vector3[])deltaNormals?.Clone(),
                tangents = (Vector3[])deltaTangents?.Clone(),
            });
        }

        public void ClearBlendShapes()
        {
            m_BlendShapes.Clear();
        }

        public string GetBlendShapeName(int shapeIndex)
        {
            return m_BlendShapes[shapeIndex].Key;
        }

        public int GetBlendShapeIndex(string blendShapeName)
        {
            return m_BlendShapes.FindIndex(s => s.Key == blendShapeName);
        }

        public int GetBlendShapeFrameCount(int shapeIndex)
        {
            return m_BlendShapes[shapeIndex].Value.Count;
        }

        public float GetBlendShapeFrameWeight(int shapeIndex, int frameIndex)
        {
            return m_BlendShapes[shapeIndex].Value[frameIndex].weight;
        }

        public void GetBlendShapeFrameVertices(int shapeIndex, int frameIndex, Vector3[] deltaVertices, Vector3[] deltaNormals, Vector3[] deltaTangents)
        {
            BlendShapeFrame frame = m_BlendShapes[shapeIndex].Value[frameIndex];
            Array.Copy(frame.vertices, deltaVertices, Math.Min(frame.vertices.Length, deltaVertices.Length));
            if (frame.normals != null && deltaNormals != null)
                Array.Copy(frame.normals, deltaNormals, Math.Min(frame.normals.Length, deltaNormals.Length));
            if (frame.tangents != null && deltaTangents != null)
                Array.Copy(frame.tangents, deltaTangents, Math.Min(frame.tangents.Length, deltaTangents.Length));
        }

        // What follows concerns the GPU's copy: nothing is done.
        public void MarkDynamic()
        {
        }

        public void UploadMeshData(bool markNoLongerReadable)
        {
        }

        public IntPtr GetNativeVertexBufferPtr(int bufferIndex)
        {
            return IntPtr.Zero;
        }

        public IntPtr GetNativeIndexBufferPtr()
        {
            return IntPtr.Zero;
        }
    }

    public partial class MeshFilter : Component
    {
        public Mesh mesh { get; set; }

        public Mesh sharedMesh { get { return mesh; } set { mesh = value; } }
    }
}
