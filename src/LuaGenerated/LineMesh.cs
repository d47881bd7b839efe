using System.Collections.Generic;
using UnityEngine;

// A ribbon mesh along a chain of cubic Bezier curves, lying flat (its width across the up axis).
// Each curve point has a position and its two control points as offsets (previousCurveOffset
// towards the point before, nextCurveOffset towards the next); the curve to the next point is
// divided into divideCount pieces and the width goes from this point's to the next one's.
// Texture v runs along the line, one repeat per m_uvLength (or once over the whole line when
// m_fullUv), shifted by m_uvOffset; the first m_cut_length of the line is left out.
public class LineMesh : MonoBehaviour
{
    public class CurveInfo
    {
        public Vector3 position;
        public Vector3 nextCurveOffset;
        public Vector3 previousCurveOffset;
        public int divideCount = 10;
        public float width = 1f;

        // control point towards the next point
        public Vector3 np { get { return position + nextCurveOffset; } }

        // control point towards the previous point
        public Vector3 pp { get { return position + previousCurveOffset; } }
    }

    public Material m_material;
    public float m_uvLength = 1f;
    public float m_uvOffset;
    public float m_widthModifier = 1f;
    public bool m_fullUv;
    public float m_cut_length;
    public List<CurveInfo> curvePoints = new List<CurveInfo>();

    private Mesh m_mesh;
    private bool m_dirty;

    public Mesh Mesh
    {
        get
        {
            if (m_mesh == null)
            {
                m_mesh = new Mesh();
                m_mesh.name = "LineMesh";
                GetComponent<MeshFilter>().mesh = m_mesh;
            }
            return m_mesh;
        }
    }

    public void SetCurvePointCount(int count)
    {
        while (curvePoints.Count > count)
        {
            curvePoints.RemoveAt(curvePoints.Count - 1);
        }
        while (curvePoints.Count < count)
        {
            curvePoints.Add(new CurveInfo());
        }
        m_dirty = true;
    }

    // points: p0, c0, c1, p1, c2, c3, p2 ... each curve's end points with its two control points
    public void SetBezierPointList(List<Vector3> points)
    {
        int count = points.Count == 0 ? 0 : (points.Count - 1) / 3 + 1;
        SetCurvePointCount(count);
        for (int i = 0; i < count; ++i)
        {
            CurveInfo info = curvePoints[i];
            int p = i * 3;
            info.position = points[p];
            info.previousCurveOffset = p > 0 ? points[p - 1] - points[p] : Vector3.zero;
            info.nextCurveOffset = p + 1 < points.Count ? points[p + 1] - points[p] : Vector3.zero;
        }
        m_dirty = true;
    }

    void Awake()
    {
        if (GetComponent<MeshFilter>() == null)
        {
            gameObject.AddComponent<MeshFilter>();
        }
        if (GetComponent<MeshRenderer>() == null)
        {
            gameObject.AddComponent<MeshRenderer>();
        }
    }

    void LateUpdate()
    {
        if (m_dirty)
        {
            RepaintMesh();
        }
    }

    public void RepaintMesh()
    {
        m_dirty = false;
        GetComponent<MeshRenderer>().sharedMaterial = m_material;

        List<Vector3> centers = new List<Vector3>();
        List<float> widths = new List<float>();
        for (int i = 0; i + 1 < curvePoints.Count; ++i)
        {
            CurveInfo from = curvePoints[i];
            CurveInfo to = curvePoints[i + 1];
            if (from == null || to == null)
            {
                continue;
            }
            int pieces = Mathf.Max(1, from.divideCount);
            for (int k = centers.Count == 0 ? 0 : 1; k <= pieces; ++k)
            {
                float t = (float)k / pieces;
                centers.Add(Bezier(from.position, from.np, to.pp, to.position, t));
                widths.Add(Mathf.Lerp(from.width, to.width, t) * m_widthModifier);
            }
        }

        List<float> lengths = new List<float>();
        float total = 0;
        for (int i = 0; i < centers.Count; ++i)
        {
            if (i > 0)
            {
                total += Vector3.Distance(centers[i - 1], centers[i]);
            }
            lengths.Add(total);
        }

        List<Vector3> vertices = new List<Vector3>();
        List<Vector2> uvs = new List<Vector2>();
        List<int> triangles = new List<int>();
        for (int i = 0; i < centers.Count; ++i)
        {
            if (lengths[i] < m_cut_length)
            {
                continue;
            }
            Vector3 dir = centers[Mathf.Min(i + 1, centers.Count - 1)] - centers[Mathf.Max(i - 1, 0)];
            Vector3 side = Vector3.Cross(Vector3.up, dir).normalized * (widths[i] * 0.5f);
            float v = m_fullUv ? (total > 0 ? lengths[i] / total : 0) : (m_uvLength > 0 ? lengths[i] / m_uvLength : 0);
            v += m_uvOffset;
            if (vertices.Count > 0)
            {
                int n = vertices.Count;
                triangles.Add(n - 2); triangles.Add(n); triangles.Add(n - 1);
                triangles.Add(n - 1); triangles.Add(n); triangles.Add(n + 1);
            }
            vertices.Add(centers[i] - side);
            vertices.Add(centers[i] + side);
            uvs.Add(new Vector2(0, v));
            uvs.Add(new Vector2(1, v));
        }

        Mesh mesh = Mesh;
        mesh.Clear();
        mesh.SetVertices(vertices);
        mesh.SetUVs(0, uvs);
        mesh.SetTriangles(triangles, 0);
        mesh.RecalculateBounds();
    }

    static Vector3 Bezier(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
    {
        float u = 1 - t;
        return u * u * u * p0 + 3 * u * u * t * p1 + 3 * u * t * t * p2 + t * t * t * p3;
    }
}
