// Stand-in for HTMLEngine for NGUI's adapter: NGUIHTMLEntry readies the engine and NGUIHTML lays
// its HTML-ish text out as the plain text of one UILabel (line-breaking tags give new lines, other
// tags are dropped, entities decoded); nothing is drawn.
using System.Collections.Generic;
using System.Text;
using HTMLEngine.Core;
using UnityEngine;

public static class NGUIHTMLEntry
{
    static HashSet<string> s_LineBreaks;

    // The engine lays nothing out before this is called.
    public static bool ready
    {
        get { return s_LineBreaks != null; }
    }

    public static void Init()
    {
        s_LineBreaks = new HashSet<string> { "br", "p", "/p", "div", "/div" };
    }

    internal static bool BreaksLine(string tag)
    {
        return s_LineBreaks.Contains(tag);
    }
}

public class NGUIHTML : MonoBehaviour
{
    public enum AutoScrollType
    {
        None,
        Top,
        Bottom,
    }

    // What a new NGUIHTML starts with.
    public static UIRoot currentRoot;
    public static int currentDepth;
    public static UILabel.Overflow currentLabelOverflow;
    public static UILabel.Crispness currentLabelCrispness;
    public static Font currentDefaultFont;

    public string _html = "";
    public int maxLineWidth;
    public int maxLineNumber;
    public AutoScrollType autoScroll;
    public int depth;
    public UILabel.Overflow labelOverflow;
    public UILabel.Crispness labelCrispness;
    public Font defaultFont;
    public int height;
    public int width;
    public bool reverse;
    public Transform target;
    public UIWidget widget;
    public bool resizeWidth;
    public bool resizeHeight;
    public bool forseUpdateNow;

    UILabel m_Label;
    string m_LaidOut;

    public string html
    {
        get { return _html; }
        set
        {
            _html = value ?? "";
            if (forseUpdateNow)
                ForceUpdate();
        }
    }

    void Awake()
    {
        depth = currentDepth;
        labelOverflow = currentLabelOverflow;
        labelCrispness = currentLabelCrispness;
        defaultFont = currentDefaultFont;
    }

    void Update()
    {
        if (m_LaidOut != _html)
            ForceUpdate();
    }

    public void ForceHtmlText(string text)
    {
        _html = text ?? "";
        ForceUpdate();
    }

    public void ForceUpdate()
    {
        if (!NGUIHTMLEntry.ready)
        {
            Debug.LogError("NGUIHTML: HTMLEngine is not initialised (NGUIHTMLEntry.Init)");
            return;
        }
        m_LaidOut = _html;
        UILabel label = Label();
        int lineWidth = maxLineWidth > 0 ? maxLineWidth : width;
        label.depth = depth;
        label.keepCrispWhenShrunk = labelCrispness;
        label.trueTypeFont = defaultFont;
        label.maxLineCount = maxLineNumber;
        if (lineWidth > 0)
        {
            label.overflowMethod = labelOverflow;
            label.width = lineWidth;
            if (height > 0)
                label.height = height;
        }
        else
        {
            label.overflowMethod = UILabel.Overflow.ResizeFreely;
        }
        label.text = PlainText(_html);
        if (widget != null && resizeWidth)
            widget.width = TotalWidth();
        if (widget != null && resizeHeight)
            widget.height = TotlaHeight();
    }

    public int TotlaHeight()
    {
        return m_Label == null ? 0 : (int)System.Math.Ceiling(m_Label.printedSize.y);
    }

    public int TotalWidth()
    {
        return m_Label == null ? 0 : (int)System.Math.Ceiling(m_Label.printedSize.x);
    }

    // The label the text is shown on, under the target (this object when none is set), top-left at its origin.
    UILabel Label()
    {
        Transform parent = target != null ? target : transform;
        if (m_Label == null)
        {
            var go = new GameObject("html") { layer = parent.gameObject.layer };
            m_Label = go.AddComponent<UILabel>();
            m_Label.rawPivot = UIWidget.Pivot.TopLeft;
        }
        if (m_Label.transform.parent != parent)
        {
            m_Label.transform.parent = parent;
            m_Label.transform.localPosition = Vector3.zero;
            m_Label.transform.localScale = Vector3.one;
        }
        return m_Label;
    }

    string PlainText(string source)
    {
        var text = new StringBuilder();
        var reader = new Reader(source);
        while (!reader.IsEof)
        {
            if (!reader.IsOnTag)
                text.Append(reader.ReadText());
            else if (NGUIHTMLEntry.BreaksLine(reader.ReadTag()) && text.Length > 0 && text[text.Length - 1] != '\n')
                text.Append('\n');
        }
        string plain = text.ToString().TrimEnd('\n');
        if (!reverse)
            return plain;
        string[] lines = plain.Split('\n');
        System.Array.Reverse(lines);
        return string.Join("\n", lines);
    }
}
