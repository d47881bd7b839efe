// Stand-in for UnityEngine.GUI (immediate-mode GUI): styles and colours are only kept, nothing is drawn;
// the texts of the labels drawn in the frame's GUI pass are kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class GUI
    {
        static GUISkin m_skin = new GUISkin();

        // The labels drawn in the last GUI pass (the host clears them before each pass)
        internal static readonly List<string> s_Labels = new List<string>();

        public static GUISkin skin
        {
            get { return m_skin; }
        }

        public static Color contentColor { get; set; } = Color.white;

        public static void Label(Rect position, string text)
        {
            s_Labels.Add(text);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            s_Labels.Add(text);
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
