// Stand-in for UnityEngine.GUI (immediate-mode GUI): styles and colours are only kept, nothing is drawn.
namespace UnityEngine
{
    public static partial class GUI
    {
        static GUISkin m_skin = new GUISkin();

        public static GUISkin skin
        {
            get { return m_skin; }
        }

        public static Color contentColor { get; set; } = Color.white;

        public static void Label(Rect position, string text)
        {
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
        }
    }

    public partial class GUISkin
    {
        GUIStyle m_label = new GUIStyle();

        public GUIStyle label
        {
            get { return m_label; }
        }
    }

    public partial class GUIStyle
    {
        GUIStyleState m_normal = new GUIStyleState();

        public int fontSize { get; set; }

        public GUIStyleState normal
        {
            get { return m_normal; }
        }
    }

    public partial class GUIStyleState
    {
        public Color textColor { get; set; }
    }
}
