// Stand-in for UnityEngine.Font and FontStyle: a font keeps no glyphs; nothing is rasterized.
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
        // Rasterizes the characters into the font's texture on the GPU: there is none here.
        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
        }
    }
}
