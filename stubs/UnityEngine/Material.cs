// Stand-in for UnityEngine.Material and Shader: property values are kept, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Material : Object
    {
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

        public Shader shader { get; set; }

        // The main colour, the shader's "_Color" property (clear until it is set).
        public Color color
        {
            get
            {
                Color color;
                m_Colors.TryGetValue("_Color", out color);
                return color;
            }
            set { m_Colors["_Color"] = value; }
        }

        // The shader's "_MainTex", the texture NGUI's atlases and widgets draw from.
        public Texture mainTexture { get; set; }

        public bool HasProperty(string name)
        {
            return m_Colors.ContainsKey(name);
        }

        public void SetTexture(string name, Texture value)
        {
            m_Textures[name] = value;
        }

        public Texture GetTexture(string name)
        {
            Texture texture;
            m_Textures.TryGetValue(name, out texture);
            return texture;
        }
    }

    public partial class Shader : Object
    {
    }
}
