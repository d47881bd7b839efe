// Stand-in for NGUI (an Asset Store package the game modified): widgets, text, atlases and fonts, panels and the UI root.
// The larger classes are in their own files (UIRect, UIWidget, UISprite, UILabel, UIPanel, UIRoot, UIAtlas, UIFont,
// NGUIText, BetterList); the small ones are here.
using System.Collections.Generic;
using UnityEngine;

// Keeps a side of the screen or container to stick to; the anchoring settings are only kept.
public partial class UIAnchor : MonoBehaviour
{
    public enum Side
    {
    }

    public Camera uiCamera;
    public GameObject container;
    public Side side;
    public bool runOnlyOnce = true;
    public Vector2 relativeOffset;
    public Vector2 pixelOffset;
}

// Keeps how to stretch to the screen or container; the stretching settings are only kept.
public partial class UIStretch : MonoBehaviour
{
    public enum Style
    {
    }

    public Camera uiCamera;
    public GameObject container;
    public Style style;
    public bool runOnlyOnce = true;
    public Vector2 relativeSize = new Vector2(1f, 1f);
    public Vector2 initialSize = new Vector2(1f, 1f);
    public Vector2 borderPadding;
}

public partial class UIOrthoCamera : MonoBehaviour
{
}

// The camera settings a snapshot of the object is taken with (a camera's own to start with), and the thumbnail kept.
public partial class UISnapshotPoint : MonoBehaviour
{
    public bool isOrthographic;
    public float nearClip = 0.3f;
    public float farClip = 1000f;
    public int fieldOfView = 60;
    public float orthoSize = 5f;
    public Texture2D thumbnail;
}

// A label holding the last paragraphs added to it, one per line.
public partial class UITextList : MonoBehaviour
{
    public enum Style
    {
    }

    readonly List<string> m_Paragraphs = new List<string>();
    float m_Scroll;

    public UILabel textLabel;
    public UIProgressBar scrollBar;
    public Style style;
    public int paragraphHistory = 100;

    public float scrollValue
    {
        get { return m_Scroll; }
        set { m_Scroll = Mathf.Clamp01(value); }
    }

    public bool isValid { get { return textLabel != null && textLabel.ambigiousFont != null; } }

    public void Clear()
    {
        m_Paragraphs.Clear();
        Rebuild();
    }

    public void Add(string text)
    {
        AddEx(text, true);
    }

    // Adds a paragraph, dropping the oldest beyond the history; the label shows it now when rebuild is set.
    public void AddEx(string text, bool rebuild)
    {
        m_Paragraphs.Add(text);
        while (m_Paragraphs.Count > paragraphHistory && m_Paragraphs.Count > 0)
            m_Paragraphs.RemoveAt(0);
        if (rebuild)
            Rebuild();
    }

    public void Rebuild()
    {
        if (textLabel != null)
            textLabel.text = string.Join("\n", m_Paragraphs.ToArray());
    }
}

// Shows a text in its label while there is one; the last enabled tooltip is the one shown.
public partial class UITooltip : MonoBehaviour
{
    static UITooltip s_Current;
    bool m_Visible;

    public Camera uiCamera;
    public UILabel text;
    public UISprite background;
    public float appearSpeed = 10f;
    public bool scalingTransitions = true;

    public static bool isVisible { get { return s_Current != null && s_Current.m_Visible; } }

    public static void ShowText(string tooltipText)
    {
        if (s_Current == null)
            return;
        s_Current.m_Visible = !string.IsNullOrEmpty(tooltipText);
        if (s_Current.text != null)
            s_Current.text.text = tooltipText;
    }

    void OnEnable()
    {
        s_Current = this;
    }

    void OnDisable()
    {
        if (s_Current == this)
            s_Current = null;
    }
}

// A batch of widgets drawn together: none is made, as nothing is drawn.
public partial class UIDrawCall : MonoBehaviour
{
    public enum Clipping
    {
        None,
    }

    // Frees the draw calls no longer used: there are none.
    public static void ReleaseInactive(int damping)
    {
    }
}

// Plays the atlas sprites whose names start with the prefix on the object's sprite, in name order.
public partial class UISpriteAnimation : MonoBehaviour
{
    readonly List<string> m_SpriteNames = new List<string>();
    UISprite m_Sprite;
    float m_Delta;
    int m_Index;
    bool m_Active = true;

    public int framesPerSecond = 30;
    public string namePrefix = "";
    public bool loop = true;

    public int frames { get { return m_SpriteNames.Count; } }

    public bool isPlaying { get { return m_Active; } }

    void Start()
    {
        RebuildSpriteList();
    }

    void Update()
    {
        if (!m_Active || m_SpriteNames.Count < 2 || framesPerSecond <= 0)
            return;
        m_Delta += Time.deltaTime;
        float rate = 1f / framesPerSecond;
        while (m_Delta >= rate)
        {
            m_Delta -= rate;
            if (++m_Index >= m_SpriteNames.Count)
            {
                m_Index = 0;
                m_Active = loop;
            }
            if (m_Active)
                m_Sprite.spriteName = m_SpriteNames[m_Index];
        }
    }

    public void RebuildSpriteList()
    {
        if (m_Sprite == null)
            m_Sprite = GetComponent<UISprite>();
        m_SpriteNames.Clear();
        if (m_Sprite == null || m_Sprite.atlas == null)
            return;
        foreach (UISpriteData sp in m_Sprite.atlas.spriteList)
            if (string.IsNullOrEmpty(namePrefix) || sp.name.StartsWith(namePrefix, System.StringComparison.Ordinal))
                m_SpriteNames.Add(sp.name);
        m_SpriteNames.Sort(string.CompareOrdinal);
    }

    public void ResetToBeginning()
    {
        m_Active = true;
        m_Index = 0;
        m_Delta = 0f;
        if (m_Sprite != null && m_SpriteNames.Count > 0)
            m_Sprite.spriteName = m_SpriteNames[0];
    }
}

public partial class UI2DSpriteAnimation : MonoBehaviour
{
}

// The vertices, UVs and colours a widget fills; nothing is drawn from them.
public partial class UIGeometry
{
    public BetterList<Vector3> verts = new BetterList<Vector3>();
    public BetterList<Vector2> uvs = new BetterList<Vector2>();
    public BetterList<Color> cols = new BetterList<Color>();

    public bool hasVertices { get { return verts.size > 0; } }

    public void Clear()
    {
        verts.Clear();
        uvs.Clear();
        cols.Clear();
    }
}

public static partial class NGUIMath
{
    // The bounds of the widgets under content (the inactive ones too when asked), in relativeTo's space.
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
    {
        if (content == null || relativeTo == null)
            return new Bounds(Vector3.zero, Vector3.zero);
        bool found = false;
        var b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (Component c in content.gameObject.GetComponentsInChildren(typeof(UIWidget), considerInactive))
        {
            var w = (UIWidget)c;
            if (!considerInactive && !w.enabled)
                continue;
            foreach (Vector3 corner in w.worldCorners)
            {
                Vector3 v = relativeTo.InverseTransformPoint(corner);
                if (!found)
                {
                    b = new Bounds(v, Vector3.zero);
                    found = true;
                }
                else
                {
                    b.Encapsulate(v);
                }
            }
        }
        return b;
    }
}
