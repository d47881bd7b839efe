// Stand-in for UnityEngine.Renderer: its values are kept, nothing is drawn.
namespace UnityEngine
{
    public partial class Renderer : Component
    {
        bool m_Enabled = true;

        public Material[] materials { get; set; } = new Material[0];

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

        public int lightmapIndex { get; set; }

        public Vector4 lightmapScaleOffset { get; set; }
    }
}
