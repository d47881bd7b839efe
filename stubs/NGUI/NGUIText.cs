// Stand-in for NGUI's NGUIText: the text settings of the label being printed and the measures made with them. Glyphs
// have a fixed advance of the font size (a bitmap font's own advance where it has the glyph); nothing is rasterized.
using System.Globalization;
using System.Text;
using UnityEngine;

public static partial class NGUIText
{
    public enum Alignment
    {
        Automatic,
        Left,
        Center,
        Right,
        Justified,
    }

    public enum SymbolStyle
    {
    }

    // A glyph's rectangle (v0 bottom-left, v1 top-right, from the pen position) and its advance.
    public partial class GlyphInfo
    {
        public Vector2 v0;
        public Vector2 v1;
        public float advance;
    }

    public static UIFont bitmapFont;
    public static Font dynamicFont;
    public static GlyphInfo glyph = new GlyphInfo();
    public static int fontSize = 16;
    public static float fontScale = 1f;
    public static float pixelDensity = 1f;
    public static FontStyle fontStyle;
    public static Alignment alignment;
    public static Color tint = Color.white;
    public static int rectWidth = 1000000;
    public static int rectHeight = 1000000;
    public static int regionWidth = 1000000;
    public static int regionHeight = 1000000;
    public static int maxLines;
    public static bool gradient;
    public static Color gradientBottom = Color.white;
    public static Color gradientTop = Color.white;
    public static bool encoding;
    public static float spacingX;
    public static float spacingY;
    public static bool premultiply;
    public static SymbolStyle symbolStyle;
    public static int finalSize;
    public static float finalSpacingX;
    public static float finalLineHeight;
    public static float baseline;
    public static bool useSymbols;

    public static void Update()
    {
        Update(true);
    }

    // Works out the final size, spacing and line height from the settings (a request for glyphs has nothing to rasterize).
    public static void Update(bool request)
    {
        finalSize = (int)System.Math.Round(fontSize * pixelDensity);
        finalSpacingX = spacingX * fontScale;
        finalLineHeight = (fontSize + spacingY) * fontScale;
        useSymbols = bitmapFont != null && bitmapFont.hasSymbols && encoding;
        baseline = bitmapFont != null && bitmapFont.bmFont != null ? bitmapFont.bmFont.baseOffset * fontScale : 0f;
    }

    // Asks the dynamic font for the text's characters.
    public static void Prepare(string text)
    {
        if (dynamicFont != null)
            dynamicFont.RequestCharactersInTexture(text, finalSize, fontStyle);
    }

    public static BMSymbol GetSymbol(string text, int index, int textLength)
    {
        return bitmapFont != null ? bitmapFont.MatchSymbol(text, index, textLength) : null;
    }

    // How far the pen moves for the character.
    public static float GetGlyphWidth(int ch, int prev)
    {
        BMGlyph bmg = BitmapGlyph(ch);
        if (bmg != null)
            return (bmg.advance + (prev != 0 ? bmg.GetKerning(prev) : 0)) * fontScale;
        return fontSize * fontScale;
    }

    public static GlyphInfo GetGlyph(int ch, int prev)
    {
        BMGlyph bmg = BitmapGlyph(ch);
        if (bmg != null)
        {
            glyph.v0 = new Vector2(bmg.offsetX * fontScale, (-bmg.offsetY - bmg.height) * fontScale);
            glyph.v1 = new Vector2((bmg.offsetX + bmg.width) * fontScale, -bmg.offsetY * fontScale);
        }
        else
        {
            glyph.v0 = new Vector2(0f, -fontSize * fontScale);
            glyph.v1 = new Vector2(fontSize * fontScale, 0f);
        }
        glyph.advance = GetGlyphWidth(ch, prev);
        return glyph;
    }

    static BMGlyph BitmapGlyph(int ch)
    {
        if (bitmapFont == null || bitmapFont.isDynamic || bitmapFont.bmFont == null)
            return null;
        return bitmapFont.bmFont.GetGlyph(ch);
    }

    static int Hex(char ch)
    {
        if (ch >= '0' && ch <= '9') return ch - '0';
        if (ch >= 'a' && ch <= 'f') return ch - 'a' + 10;
        if (ch >= 'A' && ch <= 'F') return ch - 'A' + 10;
        return 0xF;
    }

    static float HexByte(string text, int offset)
    {
        return ((Hex(text[offset]) << 4) | Hex(text[offset + 1])) / 255f;
    }

    // Two hex digits at offset, as an alpha 0..1.
    public static float ParseAlpha(string text, int offset)
    {
        return Mathf.Clamp01(HexByte(text, offset));
    }

    public static Color ParseColor(string text, int offset)
    {
        return ParseColor24(text, offset);
    }

    // Six hex digits at offset (rrggbb), opaque.
    public static Color ParseColor24(string text, int offset)
    {
        return new Color(HexByte(text, offset), HexByte(text, offset + 2), HexByte(text, offset + 4));
    }

    // Eight hex digits at offset (rrggbbaa).
    public static Color ParseColor32(string text, int offset)
    {
        return new Color(HexByte(text, offset), HexByte(text, offset + 2), HexByte(text, offset + 4), HexByte(text, offset + 6));
    }

    static string Byte(float v)
    {
        return ((int)System.Math.Round(Mathf.Clamp01(v) * 255f)).ToString("X2");
    }

    public static string EncodeColor(Color c)
    {
        return EncodeColor24(c);
    }

    // The text coloured: [rrggbb]text[-].
    public static string EncodeColor(string text, Color c)
    {
        return "[" + EncodeColor24(c) + "]" + text + "[-]";
    }

    public static string EncodeAlpha(float a)
    {
        return Byte(a);
    }

    public static string EncodeColor24(Color c)
    {
        return Byte(c.r) + Byte(c.g) + Byte(c.b);
    }

    public static string EncodeColor32(Color c)
    {
        return Byte(c.r) + Byte(c.g) + Byte(c.b) + Byte(c.a);
    }

    public static bool IsHex(char ch)
    {
        return (ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F');
    }

    // The length of the markup at index: [-], [aa] alpha, [rrggbb] and [rrggbbaa] colours, [url=...] and [/url].
    internal static int SymbolLength(string text, int index)
    {
        if (text[index] != '[')
            return 0;
        int close = text.IndexOf(']', index);
        if (close < 0)
            return 0;
        int len = close - index + 1;
        string inner = text.Substring(index + 1, len - 2);
        if (inner == "-" || inner == "/url" || inner.StartsWith("url=", System.StringComparison.Ordinal))
            return len;
        if (inner.Length == 2 || inner.Length == 6 || inner.Length == 8)
        {
            foreach (char ch in inner)
                if (!IsHex(ch))
                    return 0;
            return len;
        }
        return 0;
    }

    public static string StripSymbols(string text)
    {
        if (text == null)
            return null;
        var sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length;)
        {
            int len = SymbolLength(text, i);
            if (len > 0)
            {
                i += len;
                continue;
            }
            sb.Append(text[i++]);
        }
        return sb.ToString();
    }

    // Lays the text out line by line from the top left (y grows downwards as negative), calling
    // place(index, left, right, lineTop) for each printed character and lineEnd(index, x, lineTop)
    // at the end of each line.
    static void Layout(string text, System.Action<int, float, float, float> place, System.Action<int, float, float> lineEnd)
    {
        float x = 0f, y = 0f;
        int prev = 0;
        for (int i = 0; i < text.Length; ++i)
        {
            char ch = text[i];
            if (ch == '\n')
            {
                if (lineEnd != null)
                    lineEnd(i, x, y);
                x = 0f;
                y -= finalLineHeight;
                prev = 0;
                continue;
            }
            int len = encoding ? SymbolLength(text, i) : 0;
            if (len > 0)
            {
                i += len - 1;
                continue;
            }
            float w = GetGlyphWidth(ch, prev);
            if (place != null)
                place(i, x, x + w, y);
            x += w + finalSpacingX;
            prev = ch;
        }
        if (lineEnd != null)
            lineEnd(text.Length, x, y);
    }

    // The width and height of the printed text.
    public static Vector2 CalculatePrintedSize(string text)
    {
        if (string.IsNullOrEmpty(text))
            return Vector2.zero;
        float width = 0f, lines = 0f;
        Layout(text, null, (i, x, top) =>
        {
            width = System.Math.Max(width, x > 0f ? x - finalSpacingX : 0f);
            ++lines;
        });
        return new Vector2(width, lines * finalLineHeight - spacingY * fontScale);
    }

    static float LineWidth(string text)
    {
        return CalculatePrintedSize(text).x;
    }

    // Where the text must start for its end to fit the rectangle's width.
    public static int CalculateOffsetToFit(string text)
    {
        if (string.IsNullOrEmpty(text) || rectWidth < 1)
            return 0;
        int offset = 0;
        while (offset < text.Length && LineWidth(text.Substring(offset)) > rectWidth)
            ++offset;
        return offset;
    }

    public static string GetEndOfLineThatFits(string text)
    {
        return text.Substring(CalculateOffsetToFit(text));
    }

    // Wraps the text to the rectangle's width, breaking at the last space where there is one, and
    // keeps the lines that fit its height and the line limit; false if some text was left out.
    internal static bool WrapText(string text, out string finalText)
    {
        var sb = new StringBuilder();
        int lineCount = 1;
        int maxLineCount = maxLines > 0 ? maxLines : int.MaxValue;
        if (finalLineHeight > 0f)
            maxLineCount = System.Math.Min(maxLineCount, (int)((rectHeight + spacingY * fontScale) / finalLineHeight));
        if (maxLineCount < 1 || string.IsNullOrEmpty(text))
        {
            finalText = "";
            return string.IsNullOrEmpty(text);
        }
        var line = new StringBuilder();
        for (int i = 0; i < text.Length; ++i)
        {
            char ch = text[i];
            bool newLine = ch == '\n';
            if (!newLine)
            {
                int len = encoding ? SymbolLength(text, i) : 0;
                if (len > 0)
                {
                    line.Append(text, i, len);
                    i += len - 1;
                    continue;
                }
                line.Append(ch);
                if (LineWidth(line.ToString()) <= rectWidth || line.Length == 1)
                    continue;
                // The character does not fit: the line ends at its last space, or before the character.
                string s = line.ToString();
                int space = s.LastIndexOf(' ');
                string rest;
                if (space > 0)
                {
                    rest = s.Substring(space + 1);
                    s = s.Substring(0, space);
                }
                else
                {
                    rest = s.Substring(s.Length - 1);
                    s = s.Substring(0, s.Length - 1);
                }
                sb.Append(s);
                line.Length = 0;
                line.Append(rest);
            }
            else
            {
                sb.Append(line);
                line.Length = 0;
            }
            if (lineCount == maxLineCount)
            {
                finalText = sb.ToString();
                return false;
            }
            sb.Append('\n');
            ++lineCount;
        }
        sb.Append(line);
        finalText = sb.ToString();
        return true;
    }

    // For each printed character, the middle of its left edge and its index; then the end of each line.
    public static void PrintApproximateCharacterPositions(string text, BetterList<Vector3> verts, BetterList<int> indices)
    {
        if (string.IsNullOrEmpty(text))
            text = " ";
        float half = fontSize * fontScale * 0.5f;
        Layout(text, (i, left, right, top) =>
        {
            verts.Add(new Vector3(left, top - half, 0f));
            indices.Add(i);
        }, (i, x, top) =>
        {
            verts.Add(new Vector3(x > 0f ? x - finalSpacingX : 0f, top - half, 0f));
            indices.Add(i);
        });
    }

    // For each printed character, two corners of its rectangle (top left, bottom right) and its index.
    public static void PrintExactCharacterPositions(string text, BetterList<Vector3> verts, BetterList<int> indices)
    {
        if (string.IsNullOrEmpty(text))
            return;
        float h = fontSize * fontScale;
        Layout(text, (i, left, right, top) =>
        {
            verts.Add(new Vector3(left, top, 0f));
            verts.Add(new Vector3(right, top - h, 0f));
            indices.Add(i);
        }, null);
    }

    // The index of the character whose rectangle holds pos, or -1.
    public static int GetExactCharacterIndex(BetterList<Vector3> verts, BetterList<int> indices, Vector2 pos)
    {
        for (int i = 0; i < indices.size; ++i)
        {
            Vector3 a = verts[i * 2];
            Vector3 b = verts[i * 2 + 1];
            if (pos.x >= System.Math.Min(a.x, b.x) && pos.x < System.Math.Max(a.x, b.x)
                && pos.y >= System.Math.Min(a.y, b.y) && pos.y < System.Math.Max(a.y, b.y))
                return indices[i];
        }
        return -1;
    }

    // The index of the position nearest pos: on the nearest line first, then the nearest along it.
    public static int GetApproximateCharacterIndex(BetterList<Vector3> verts, BetterList<int> indices, Vector2 pos)
    {
        float bestY = float.MaxValue, bestX = float.MaxValue;
        int best = 0;
        for (int i = 0; i < verts.size; ++i)
        {
            float dy = System.Math.Abs(pos.y - verts[i].y);
            float dx = System.Math.Abs(pos.x - verts[i].x);
            if (dy < bestY - 0.001f || (System.Math.Abs(dy - bestY) <= 0.001f && dx < bestX))
            {
                bestY = dy;
                bestX = dx;
                best = indices[i];
            }
        }
        return best;
    }
}
