// Stand-in for NGUI's UILabel: its text wrapped, clamped, shrunk or resized to the widget by the overflow rule, measured
// with NGUIText; nothing is drawn.
using UnityEngine;

public partial class UILabel : UIWidget
{
    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    public enum Effect
    {
    }

    public enum Crispness
    {
    }

    public enum Modifier
    {
    }

    string m_Text = "";
    string m_Processed = "";
    Vector2 m_PrintedSize;
    bool m_ShouldProcess = true;
    bool m_Processing;
    int m_FontSize = 16;
    int m_FinalFontSize;
    Overflow m_Overflow;
    int m_MaxLineCount;
    UIFont m_Font;
    Font m_TrueTypeFont;
    Material m_Material;

    public FontStyle fontStyle;
    public NGUIText.Alignment alignment;
    public bool applyGradient;
    public Color gradientTop = Color.white;
    public Color gradientBottom = Color.white;
    public int spacingX;
    public int spacingY;
    public bool useFloatSpacing;
    public float floatSpacingX;
    public float floatSpacingY;
    public bool overflowEllipsis;
    public int overflowWidth;
    public bool supportEncoding = true;
    public NGUIText.SymbolStyle symbolStyle;
    public Effect effectStyle;
    public Color effectColor = Color.black;
    public Vector2 effectDistance = new Vector2(1f, 1f);
    public Modifier modifier;
    public Crispness keepCrispWhenShrunk;

    public string text
    {
        get { return m_Text; }
        set
        {
            value = value ?? "";
            if (m_Text == value)
                return;
            m_Text = value;
            MarkAsChanged();
        }
    }

    public Color textColor
    {
        get { return color; }
        set { color = value; }
    }

    public int fontSize
    {
        get { return m_FontSize; }
        set
        {
            value = System.Math.Max(0, value);
            if (m_FontSize == value)
                return;
            m_FontSize = value;
            MarkAsChanged();
        }
    }

    // The size a bitmap font was made at, or the label's own size with a dynamic font.
    public int defaultFontSize
    {
        get { return m_TrueTypeFont == null && m_Font != null ? m_Font.defaultSize : m_FontSize; }
    }

    // The size the text is printed at, smaller than the font size when shrunk to fit.
    public int finalFontSize
    {
        get
        {
            Process();
            return m_FinalFontSize;
        }
    }

    public UIFont bitmapFont
    {
        get { return m_Font; }
        set
        {
            if (m_Font == value)
                return;
            m_Font = value;
            if (value != null)
                m_TrueTypeFont = null;
            MarkAsChanged();
        }
    }

    public UIFont font
    {
        get { return bitmapFont; }
        set { bitmapFont = value; }
    }

    public Font trueTypeFont
    {
        get { return m_TrueTypeFont != null ? m_TrueTypeFont : m_Font != null ? m_Font.dynamicFont : null; }
        set
        {
            if (m_TrueTypeFont == value)
                return;
            m_TrueTypeFont = value;
            if (value != null)
                m_Font = null;
            MarkAsChanged();
        }
    }

    // Either kind of font.
    public Object ambigiousFont
    {
        get { return m_Font != null ? (Object)m_Font : m_TrueTypeFont; }
        set
        {
            var bm = value as UIFont;
            if (bm != null)
                bitmapFont = bm;
            else
                trueTypeFont = value as Font;
        }
    }

    public override Material material
    {
        get { return m_Material != null ? m_Material : m_Font != null ? m_Font.material : null; }
        set { m_Material = value; }
    }

    public float effectiveSpacingX { get { return useFloatSpacing ? floatSpacingX : spacingX; } }

    public float effectiveSpacingY { get { return useFloatSpacing ? floatSpacingY : spacingY; } }

    public Overflow overflowMethod
    {
        get { return m_Overflow; }
        set
        {
            if (m_Overflow == value)
                return;
            m_Overflow = value;
            MarkAsChanged();
        }
    }

    public bool shrinkToFit
    {
        get { return m_Overflow == Overflow.ShrinkContent; }
        set
        {
            if (value)
                overflowMethod = Overflow.ShrinkContent;
            else if (m_Overflow == Overflow.ShrinkContent)
                overflowMethod = Overflow.ClampContent;
        }
    }

    public int lineWidth
    {
        get { return width; }
        set { width = value; }
    }

    public int lineHeight
    {
        get { return height; }
        set { height = value; }
    }

    // At most this many lines; 0 for no limit.
    public int maxLineCount
    {
        get { return m_MaxLineCount; }
        set
        {
            if (m_MaxLineCount == value)
                return;
            m_MaxLineCount = System.Math.Max(value, 0);
            MarkAsChanged();
        }
    }

    public bool multiLine
    {
        get { return m_MaxLineCount != 1; }
        set { maxLineCount = value ? 0 : 1; }
    }

    // The text as it is printed: wrapped and cut to the label.
    public string processedText
    {
        get
        {
            Process();
            return m_Processed;
        }
    }

    public string printedText { get { return processedText; } }

    public Vector2 printedSize
    {
        get
        {
            Process();
            return m_PrintedSize;
        }
    }

    bool resizes { get { return m_Overflow == Overflow.ResizeFreely || m_Overflow == Overflow.ResizeHeight; } }

    // A label that resizes to its text does so at once.
    public override void MarkAsChanged()
    {
        base.MarkAsChanged();
        if (m_Processing)
            return;
        m_ShouldProcess = true;
        if (resizes)
            ProcessText();
    }

    void Process()
    {
        if (m_ShouldProcess)
            ProcessText();
    }

    // Wraps the text to the label, shrinking the font until it fits for ShrinkContent, and sizes the
    // label to the text for ResizeFreely (both ways) and ResizeHeight (its height).
    public void ProcessText()
    {
        m_Processing = true;
        m_FinalFontSize = m_FontSize;
        UpdateNGUIText();
        bool fits = NGUIText.WrapText(m_Text, out m_Processed);
        while (!fits && m_Overflow == Overflow.ShrinkContent && m_FinalFontSize > 1)
        {
            --m_FinalFontSize;
            UpdateNGUIText();
            fits = NGUIText.WrapText(m_Text, out m_Processed);
        }
        m_PrintedSize = NGUIText.CalculatePrintedSize(m_Processed);
        if (m_Overflow == Overflow.ResizeFreely)
        {
            width = (int)System.Math.Ceiling(m_PrintedSize.x);
            height = (int)System.Math.Ceiling(m_PrintedSize.y);
        }
        else if (m_Overflow == Overflow.ResizeHeight)
        {
            height = (int)System.Math.Ceiling(m_PrintedSize.y);
        }
        m_ShouldProcess = false;
        m_Processing = false;
    }

    // Puts the label's settings into NGUIText, for measuring its text.
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = m_FinalFontSize > 0 ? m_FinalFontSize : m_FontSize;
        NGUIText.fontScale = 1f;
        NGUIText.fontStyle = fontStyle;
        NGUIText.alignment = alignment;
        NGUIText.bitmapFont = m_Font;
        NGUIText.dynamicFont = trueTypeFont;
        NGUIText.spacingX = effectiveSpacingX;
        NGUIText.spacingY = effectiveSpacingY;
        NGUIText.encoding = supportEncoding;
        NGUIText.symbolStyle = symbolStyle;
        NGUIText.tint = color;
        NGUIText.gradient = applyGradient;
        NGUIText.gradientTop = gradientTop;
        NGUIText.gradientBottom = gradientBottom;
        NGUIText.maxLines = m_MaxLineCount;
        int w = m_Overflow == Overflow.ResizeFreely ? (overflowWidth > 0 ? overflowWidth : 1000000) : width;
        int h = resizes ? 1000000 : height;
        NGUIText.rectWidth = NGUIText.regionWidth = w;
        NGUIText.rectHeight = NGUIText.regionHeight = h;
        NGUIText.Update(false);
    }

    // The label takes its text's size at the default font size, unwrapped.
    public void AssumeNaturalSize()
    {
        int saved = m_FinalFontSize;
        m_FinalFontSize = defaultFontSize;
        UpdateNGUIText();
        NGUIText.rectWidth = NGUIText.rectHeight = 1000000;
        Vector2 size = NGUIText.CalculatePrintedSize(m_Text);
        m_FinalFontSize = saved;
        width = (int)System.Math.Ceiling(size.x);
        height = (int)System.Math.Ceiling(size.y);
        ProcessText();
    }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        ProcessText();
    }

    // The top left of the rectangle, where the text starts, in the label's space.
    Vector2 textOrigin
    {
        get
        {
            Vector3[] c = localCorners;
            return new Vector2(c[1].x, c[1].y);
        }
    }

    public int GetCharacterIndex(Vector3 localPos)
    {
        return GetCharacterIndexAtPosition((Vector2)localPos, false);
    }

    public int GetCharacterIndex(Vector2 localPos)
    {
        return GetCharacterIndexAtPosition(localPos, false);
    }

    public int GetCharacterIndexAtPosition(Vector3 worldPosition, bool precise)
    {
        Vector3 local = transform.InverseTransformPoint(worldPosition);
        return GetCharacterIndexAtPosition(new Vector2(local.x, local.y), precise);
    }

    // The index in the processed text of the character at the position: the one under it when
    // precise (-1 for none), else the nearest.
    public int GetCharacterIndexAtPosition(Vector2 localPosition, bool precise)
    {
        string s = processedText;
        if (string.IsNullOrEmpty(s))
            return 0;
        UpdateNGUIText();
        var verts = new BetterList<Vector3>();
        var indices = new BetterList<int>();
        Vector2 o = textOrigin;
        var pos = new Vector2(localPosition.x - o.x, localPosition.y - o.y);
        if (precise)
        {
            NGUIText.PrintExactCharacterPositions(s, verts, indices);
            return NGUIText.GetExactCharacterIndex(verts, indices, pos);
        }
        NGUIText.PrintApproximateCharacterPositions(s, verts, indices);
        return NGUIText.GetApproximateCharacterIndex(verts, indices, pos);
    }

    public string GetWordAtPosition(Vector3 worldPosition)
    {
        return GetWordAtCharacterIndex(GetCharacterIndexAtPosition(worldPosition, true));
    }

    public string GetWordAtPosition(Vector2 localPosition)
    {
        return GetWordAtCharacterIndex(GetCharacterIndexAtPosition(localPosition, true));
    }

    static bool IsSeparator(char ch)
    {
        return char.IsWhiteSpace(ch) || char.IsPunctuation(ch);
    }

    // The word of the processed text around the character, without markup; null for none.
    public string GetWordAtCharacterIndex(int characterIndex)
    {
        string s = processedText;
        if (characterIndex < 0 || characterIndex >= s.Length || IsSeparator(s[characterIndex]))
            return null;
        int start = characterIndex, end = characterIndex;
        while (start > 0 && !IsSeparator(s[start - 1]))
            --start;
        while (end + 1 < s.Length && !IsSeparator(s[end + 1]))
            ++end;
        string word = NGUIText.StripSymbols(s.Substring(start, end - start + 1));
        return word.Length != 0 ? word : null;
    }

    public string GetUrlAtPosition(Vector3 worldPosition)
    {
        return GetUrlAtCharacterIndex(GetCharacterIndexAtPosition(worldPosition, true));
    }

    public string GetUrlAtPosition(Vector2 localPosition)
    {
        return GetUrlAtCharacterIndex(GetCharacterIndexAtPosition(localPosition, true));
    }

    // The link the character is inside ([url=link]...[/url]); null for none.
    public string GetUrlAtCharacterIndex(int characterIndex)
    {
        string s = processedText;
        if (characterIndex < 0 || characterIndex >= s.Length)
            return null;
        int open = s.LastIndexOf("[url=", characterIndex, System.StringComparison.Ordinal);
        if (open < 0)
            return null;
        int close = s.IndexOf(']', open);
        if (close < 0 || close >= characterIndex)
            return null;
        int end = s.IndexOf("[/url]", close, System.StringComparison.Ordinal);
        if (end >= 0 && end < characterIndex)
            return null;
        return s.Substring(open + 5, close - open - 5);
    }

    // Where the caret goes from currentIndex on a key: Home goes to the start of its line.
    public int GetCharacterIndex(int currentIndex, KeyCode key)
    {
        string s = processedText;
        currentIndex = System.Math.Max(0, System.Math.Min(currentIndex, s.Length));
        if (key == KeyCode.Home)
            return currentIndex == 0 ? 0 : s.LastIndexOf('\n', currentIndex - 1) + 1;
        return currentIndex;
    }

    // The caret and selection are drawn into these: nothing is drawn, they are emptied.
    public void PrintOverlay(int start, int end, UIGeometry caret, UIGeometry highlight, Color caretColor, Color highlightColor)
    {
        if (caret != null)
            caret.Clear();
        if (highlight != null)
            highlight.Clear();
    }

    // Moves the vertices from start by the rectangle's top left, where the text is printed from.
    public Vector2 ApplyOffset(BetterList<Vector3> verts, int start)
    {
        Vector2 o = textOrigin;
        for (int i = start; i < verts.size; ++i)
        {
            Vector3 v = verts[i];
            verts[i] = new Vector3(v.x + o.x, v.y + o.y, v.z);
        }
        return o;
    }

    // Adds a shadow copy of the vertices from start to end, moved by the effect distance, in the
    // effect colour scaled by alpha and fade.
    public void ApplyShadow(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color> cols, int start, int end, float alpha, float fade)
    {
        Color c = effectColor;
        c.a *= alpha * fade;
        for (int i = start; i < end && i < verts.size; ++i)
        {
            Vector3 v = verts[i];
            verts.Add(new Vector3(v.x + effectDistance.x, v.y - effectDistance.y, v.z));
            if (i < uvs.size)
                uvs.Add(uvs[i]);
            cols.Add(c);
        }
    }

    public int CalculateOffsetToFit(string text)
    {
        UpdateNGUIText();
        return NGUIText.CalculateOffsetToFit(text);
    }

    // Event targets that show the current progress bar's value, its percentage, or the current
    // popup list's selection.
    public void SetCurrentProgress()
    {
        if (UIProgressBar.current != null)
            text = UIProgressBar.current.value.ToString("F2");
    }

    public void SetCurrentPercent()
    {
        if (UIProgressBar.current != null)
            text = System.Math.Round(UIProgressBar.current.value * 100f) + "%";
    }

    public void SetCurrentSelection()
    {
        if (UIPopupList.current != null)
            text = UIPopupList.current.value;
    }
}
