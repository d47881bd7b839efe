// Stand-in for UnityEngine.LineRenderer and SpriteRenderer: their points and settings are kept,
// nothing is drawn.
using System;

namespace UnityEngine
{
    public enum LineAlignment
    {
    }

    public enum LineTextureMode
    {
    }

    public enum SpriteDrawMode
    {
    }

    public enum SpriteTileMode
    {
    }

    public partial class Gradient
    {
    }

    public partial class Sprite : Object
    {
    }

    public partial class LineRenderer : Renderer
    {
        Vector3[] m_Positions = new Vector3[0];

        public int positionCount
        {
            get { return m_Positions.Length; }
            set { Array.Resize(ref m_Positions, value); }
        }

        public int numPositions { get { return positionCount; } set { positionCount = value; } }

        public void SetVertexCount(int count)
        {
            positionCount = count;
        }

        public void SetPosition(int index, Vector3 position)
        {
            m_Positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return m_Positions[index];
        }

        public void SetPositions(Vector3[] positions)
        {
            m_Positions = (Vector3[])positions.Clone();
        }

        // Copies as many points as fit and returns how many there are.
        public int GetPositions(Vector3[] positions)
        {
            Array.Copy(m_Positions, positions, Math.Min(positions.Length, m_Positions.Length));
            return m_Positions.Length;
        }

        public void SetColors(Color start, Color end)
        {
            startColor = start;
            endColor = end;
        }

        public void SetWidth(float start, float end)
        {
            startWidth = start;
            endWidth = end;
        }

        public Color startColor { get; set; }

        public Color endColor { get; set; }

        public float startWidth { get; set; }

        public float endWidth { get; set; }

        public float widthMultiplier { get; set; }

        public AnimationCurve widthCurve { get; set; }

        public Gradient colorGradient { get; set; }

        public bool loop { get; set; }

        public bool useWorldSpace { get; set; }

        public int numCapVertices { get; set; }

        public int numCornerVertices { get; set; }

        public LineAlignment alignment { get; set; }

        public LineTextureMode textureMode { get; set; }
    }

    public partial class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }

        public Color color { get; set; }

        public bool flipX { get; set; }

        public bool flipY { get; set; }

        public Vector2 size { get; set; }

        public SpriteDrawMode drawMode { get; set; }

        public SpriteTileMode tileMode { get; set; }

        public float adaptiveModeThreshold { get; set; }
    }
}
