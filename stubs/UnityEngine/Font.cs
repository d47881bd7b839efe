// Stand-in for UnityEngine.Font and FontStyle: a font asset only named and kept; nothing is drawn.
namespace UnityEngine
{
    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic,
    }

    public partial class Font : Object
    {
    }
}
