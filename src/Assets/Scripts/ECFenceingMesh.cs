using UnityEngine;

// 围栏网格：沿给定的一串点竖起一道墙，墙脚在各点的高度，高 FenceHeight；
// 纹理 u 沿墙的长度（每单位长度 1），v 从墙脚 0 到墙顶 1。首尾点相同即为一圈封闭的围栏
public static class ECFenceingMesh
{
	public const float FenceHeight = 2f;

	public static void CreateMesh(GameObject go, Vector3[] points)
	{
		int n = points.Length;
		Vector3[] vertices = new Vector3[n * 2];
		Vector2[] uv = new Vector2[n * 2];
		float u = 0f;
		for (int i = 0; i < n; i++)
		{
			if (i > 0)
			{
				u += Vector3.Distance(points[i - 1], points[i]);
			}
			vertices[i * 2] = points[i];
			vertices[i * 2 + 1] = points[i] + Vector3.up * FenceHeight;
			uv[i * 2] = new Vector2(u, 0f);
			uv[i * 2 + 1] = new Vector2(u, 1f);
		}

		int[] triangles = new int[n > 1 ? (n - 1) * 6 : 0];
		for (int i = 0; i < n - 1; i++)
		{
			int b = i * 2;
			triangles[i * 6] = b;
			triangles[i * 6 + 1] = b + 1;
			triangles[i * 6 + 2] = b + 2;
			triangles[i * 6 + 3] = b + 2;
			triangles[i * 6 + 4] = b + 1;
			triangles[i * 6 + 5] = b + 3;
		}

		Mesh mesh = new Mesh();
		mesh.vertices = vertices;
		mesh.uv = uv;
		mesh.triangles = triangles;
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();

		MeshFilter filter = go.GetComponent<MeshFilter>();
		if (filter == null)
		{
			filter = go.AddComponent<MeshFilter>();
		}
		filter.mesh = mesh;
	}
}
