// Stand-in for NGUI's fonts: UIFont (a bitmap font in an atlas, or a dynamic font), BMFont's glyphs (BMGlyph) and the
// symbols a font draws as sprites (BMSymbol); nothing is rasterized.
using System.Collections.Generic;
using UnityEngine;

public partial class UIFont : MonoBehaviour
{
    BMFont m_Font = new BMFont();
    UIAtlas m_Atlas;
    Material m_Material;
    List<BMSymbol> m_Symbols = new List<BMSymbol>();
    Font m_DynamicFont;
    int m_DynamicFontSize = 16;

    public UIFont replacement;
    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
    public FontStyle dynamicFontStyle;

    // A replacement font stands in for this one.
    public BMFont bmFont
    {
        get { return replacement != null ? replacement.bmFont : m_Font; }
        set
        {
            if (replacement != null)
                replacement.bmFont = value;
            else
                m_Font = value;
        }
    }

    public int texWidth
    {
        get { return bmFont != null ? bmFont.texWidth : 1; }
        set { if (bmFont != null) bmFont.texWidth = value; }
    }

    public int texHeight
    {
        get { return bmFont != null ? bmFont.texHeight : 1; }
        set { if (bmFont != null) bmFont.texHeight = value; }
    }

    public List<BMSymbol> symbols { get { return replacement != null ? replacement.symbols : m_Symbols; } }

    public bool hasSymbols { get { return symbols.Count != 0; } }

    public UIAtlas atlas
    {
        get { return replacement != null ? replacement.atlas : m_Atlas; }
        set
        {
            if (replacement != null)
                replacement.atlas = value;
            else
                m_Atlas = value;
        }
    }

    // The atlas' material when the font is in one.
    public Material material
    {
        get
        {
            if (replacement != null)
                return replacement.material;
            return m_Atlas != null ? m_Atlas.spriteMaterial : m_Material;
        }
        set
        {
            if (replacement != null)
                replacement.material = value;
            else
                m_Material = value;
        }
    }

    // Shader kinds only matter when drawing: none is drawn here.
    public bool premultipliedAlphaShader { get { return false; } }

    public bool packedFontShader { get { return false; } }

    public Texture2D texture
    {
        get
        {
            Material mat = material;
            return mat != null ? mat.mainTexture as Texture2D : null;
        }
    }

    public string spriteName
    {
        get { return bmFont != null ? bmFont.spriteName : null; }
        set { if (bmFont != null) bmFont.spriteName = value; }
    }

    public bool isValid { get { return dynamicFont != null || (bmFont != null && bmFont.isValid); } }

    public bool isDynamic { get { return dynamicFont != null; } }

    public Font dynamicFont
    {
        get { return replacement != null ? replacement.dynamicFont : m_DynamicFont; }
        set
        {
            if (replacement != null)
                replacement.dynamicFont = value;
            else
                m_DynamicFont = value;
        }
    }

    // The font's size in pixels: a dynamic font's chosen size, a bitmap font's character size.
    public int size
    {
        get
        {
            if (replacement != null)
                return replacement.size;
            return isDynamic || bmFont == null ? m_DynamicFontSize : bmFont.charSize;
        }
        set
        {
            if (replacement != null)
                replacement.size = value;
            else
                m_DynamicFontSize = value;
        }
    }

    public int defaultSize
    {
        get { return size; }
        set { size = value; }
    }

    // The atlas sprite the bitmap font's glyphs are in.
    public UISpriteData sprite
    {
        get
        {
            UIAtlas a = atlas;
            return a != null ? a.GetSprite(spriteName) : null;
        }
    }

    // Labels read the font each time: nothing is cached to rebuild.
    public void MarkAsChanged()
    {
        foreach (BMSymbol s in symbols)
            s.MarkAsChanged();
    }

    // The UV rectangle of the font's sprite within the atlas texture.
    public void UpdateUVRect()
    {
        Texture tex = atlas != null ? atlas.texture : null;
        UISpriteData sp = sprite;
        if (tex == null || sp == null || tex.width == 0 || tex.height == 0)
            return;
        uvRect = new Rect((float)sp.x / tex.width, 1f - (float)(sp.y + sp.height) / tex.height,
            (float)sp.width / tex.width, (float)sp.height / tex.height);
    }

    // The longest symbol whose sequence starts the text at offset, within textLength.
    public BMSymbol MatchSymbol(string text, int offset, int textLength)
    {
        BMSymbol best = null;
        foreach (BMSymbol s in symbols)
        {
            int len = s.length;
            if (len == 0 || len > textLength - offset || (best != null && len <= best.length))
                continue;
            if (string.CompareOrdinal(text, offset, s.sequence, 0, len) != 0)
                continue;
            if (atlas != null && !s.Validate(atlas))
                continue;
            best = s;
        }
        return best;
    }

    public void AddSymbol(string sequence, string spriteName)
    {
        BMSymbol s = GetSymbol(sequence);
        if (s == null)
        {
            s = new BMSymbol();
            s.sequence = sequence;
            symbols.Add(s);
        }
        s.spriteName = spriteName;
        s.MarkAsChanged();
    }

    public void RemoveSymbol(string sequence)
    {
        BMSymbol s = GetSymbol(sequence);
        if (s != null)
            symbols.Remove(s);
    }

    public void RenameSymbol(string before, string after)
    {
        BMSymbol s = GetSymbol(before);
        if (s != null)
            s.sequence = after;
    }

    BMSymbol GetSymbol(string sequence)
    {
        foreach (BMSymbol s in symbols)
            if (s.sequence == sequence)
                return s;
        return null;
    }

    // Whether the font draws the sprite: as its glyphs or as a symbol.
    public bool UsesSprite(string s)
    {
        if (string.IsNullOrEmpty(s))
            return false;
        if (s == spriteName)
            return true;
        foreach (BMSymbol sym in symbols)
            if (sym.spriteName == s)
                return true;
        return false;
    }

    // Whether either font is the other or stands in for it through replacements.
    public static bool CheckIfRelated(UIFont a, UIFont b)
    {
        if (a == null || b == null)
            return false;
        return a == b || ReplacedBy(a, b) || ReplacedBy(b, a);
    }

    static bool ReplacedBy(UIFont a, UIFont b)
    {
        for (UIFont r = a.replacement; r != null; r = r.replacement)
            if (r == b)
                return true;
        return false;
    }
}

public partial class BMFont
{
    List<BMGlyph> m_Glyphs = new List<BMGlyph>();

    public int charSize = 16;
    public int baseOffset;
    public int texWidth;
    public int texHeight;
    public string spriteName;

    public bool isValid { get { return m_Glyphs.Count > 0; } }

    public int glyphCount { get { return m_Glyphs.Count; } }

    public List<BMGlyph> glyphs { get { return m_Glyphs; } }

    public BMGlyph GetGlyph(int index)
    {
        return GetGlyph(index, false);
    }

    public BMGlyph GetGlyph(int index, bool createIfMissing)
    {
        foreach (BMGlyph g in m_Glyphs)
            if (g.index == index)
                return g;
        if (!createIfMissing)
            return null;
        var glyph = new BMGlyph();
        glyph.index = index;
        m_Glyphs.Add(glyph);
        return glyph;
    }

    public void Clear()
    {
        m_Glyphs.Clear();
    }

    // Cuts every glyph to the rectangle.
    public void Trim(int xMin, int yMin, int xMax, int yMax)
    {
        foreach (BMGlyph g in m_Glyphs)
            g.Trim(xMin, yMin, xMax, yMax);
    }
}

public partial class BMGlyph
{
    public int index;
    public int x;
    public int y;
    public int width;
    public int height;
    public int offsetX;
    public int offsetY;
    public int advance;
    public int channel;

    // Pairs: the previous character, then the amount to add after it.
    public List<int> kerning;

    public int GetKerning(int previousChar)
    {
        if (kerning != null)
            for (int i = 0; i + 1 < kerning.Count; i += 2)
                if (kerning[i] == previousChar)
                    return kerning[i + 1];
        return 0;
    }

    public void SetKerning(int previousChar, int amount)
    {
        if (kerning == null)
            kerning = new List<int>();
        for (int i = 0; i + 1 < kerning.Count; i += 2)
        {
            if (kerning[i] == previousChar)
            {
                kerning[i + 1] = amount;
                return;
            }
        }
        kerning.Add(previousChar);
        kerning.Add(amount);
    }

    // Cuts the glyph's rectangle to the given one, moving its offsets by what is cut from the left and top.
    public void Trim(int xMin, int yMin, int xMax, int yMax)
    {
        int x1 = x + width;
        int y1 = y + height;
        if (x < xMin)
        {
            offsetX += xMin - x;
            x = xMin;
        }
        if (y < yMin)
        {
            offsetY += yMin - y;
            y = yMin;
        }
        width = System.Math.Max(0, System.Math.Min(x1, xMax) - x);
        height = System.Math.Max(0, System.Math.Min(y1, yMax) - y);
    }
}

public partial class BMSymbol
{
    bool m_Validated;
    int m_OffsetX;
    int m_OffsetY;
    int m_Width;
    int m_Height;
    int m_Advance;
    Rect m_UV;

    public string sequence;
    public string spriteName;

    public int length { get { return sequence != null ? sequence.Length : 0; } }

    public int offsetX { get { return m_OffsetX; } }

    public int offsetY { get { return m_OffsetY; } }

    public int width { get { return m_Width; } }

    public int height { get { return m_Height; } }

    public int advance { get { return m_Advance; } }

    public Rect uvRect { get { return m_UV; } }

    public void MarkAsChanged()
    {
        m_Validated = false;
    }

    // Takes the size, offsets and UVs of its sprite from the atlas; false when the atlas has no such sprite.
    public bool Validate(UIAtlas atlas)
    {
        if (atlas == null)
            return false;
        if (m_Validated)
            return true;
        UISpriteData sp = atlas.GetSprite(spriteName);
        if (sp == null)
            return false;
        m_OffsetX = sp.paddingLeft;
        m_OffsetY = sp.paddingTop;
        m_Width = sp.width;
        m_Height = sp.height;
        m_Advance = sp.width + sp.paddingLeft + sp.paddingRight;
        Texture tex = atlas.texture;
        if (tex != null && tex.width > 0 && tex.height > 0)
            m_UV = new Rect((float)sp.x / tex.width, 1f - (float)(sp.y + sp.height) / tex.height,
                (float)sp.width / tex.width, (float)sp.height / tex.height);
        m_Validated = true;
        return true;
    }
}
