// Stand-in for NGUI's UIWidget: a rectangle of a size around its pivot, with a colour, an alpha and a depth; nothing is drawn.
using UnityEngine;

public partial class UIWidget : UIRect
{
    // Where the transform sits on the rectangle: a 3 x 3 grid read row by row from the top left.
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public enum AspectRatioSource
    {
        Free,
        BasedOnWidth,
        BasedOnHeight,
    }

    int m_Width = 100;
    int m_Height = 100;
    int m_Depth;
    Pivot m_Pivot = Pivot.Center;
    Color m_Color = Color.white;
    UIPanel m_Panel;
    bool m_VisibleByAlpha = true;
    bool m_VisibleByPanel = true;
    Vector3 m_LastPosition;
    Quaternion m_LastRotation;
    Vector3 m_LastScale;

    public Vector4 drawRegion = new Vector4(0f, 0f, 1f, 1f);
    public bool autoResizeBoxCollider;
    public bool hideIfOffScreen;
    public AspectRatioSource keepAspectRatio;
    public float aspectRatio = 1f;
    public UIGeometry geometry = new UIGeometry();
    public bool fillGeometry = true;
    public UIDrawCall drawCall;
    public GameObject modelGameObject;

    public virtual bool IsLayerChanglable { get { return modelGameObject == null; } }

    public Vector2 pivotOffset
    {
        get
        {
            int p = (int)m_Pivot;
            return new Vector2(p % 3 * 0.5f, 1f - p / 3 * 0.5f);
        }
    }

    public int width
    {
        get { return m_Width; }
        set
        {
            m_Width = System.Math.Max(value, minWidth);
            if (keepAspectRatio == AspectRatioSource.BasedOnWidth)
                m_Height = (int)System.Math.Round(m_Width / aspectRatio);
            MarkAsChanged();
        }
    }

    public int height
    {
        get { return m_Height; }
        set
        {
            m_Height = System.Math.Max(value, minHeight);
            if (keepAspectRatio == AspectRatioSource.BasedOnHeight)
                m_Width = (int)System.Math.Round(m_Height * aspectRatio);
            MarkAsChanged();
        }
    }

    public Color color
    {
        get { return m_Color; }
        set
        {
            m_Color = value;
            Invalidate(true);
        }
    }

    public override float alpha
    {
        get { return m_Color.a; }
        set
        {
            m_Color.a = value;
            Invalidate(true);
        }
    }

    public bool isVisible
    {
        get { return m_VisibleByAlpha && m_VisibleByPanel && finalAlpha > 0.001f && enabled && gameObject.activeInHierarchy; }
    }

    public bool hasVertices { get { return geometry != null && geometry.hasVertices; } }

    // Changing the raw pivot leaves the transform where it is, so the rectangle moves.
    public Pivot rawPivot
    {
        get { return m_Pivot; }
        set { m_Pivot = value; }
    }

    // Changing the pivot moves the transform, so the rectangle stays where it is.
    public Pivot pivot
    {
        get { return m_Pivot; }
        set
        {
            if (m_Pivot == value)
                return;
            Vector3 before = worldCorners[0];
            m_Pivot = value;
            Vector3 after = worldCorners[0];
            transform.position += before - after;
        }
    }

    public int depth
    {
        get { return m_Depth; }
        set { m_Depth = value; }
    }

    // The depth touches are sorted by: the panel's depth first, then the widget's.
    public int raycastDepth
    {
        get
        {
            UIPanel p = panel;
            return p != null ? p.depth * 1000 + m_Depth : m_Depth;
        }
    }

    // Bottom-left, top-left, top-right and bottom-right, in the widget's own space.
    public override Vector3[] localCorners
    {
        get
        {
            Vector2 po = pivotOffset;
            float x0 = -po.x * m_Width;
            float y0 = -po.y * m_Height;
            float x1 = x0 + m_Width;
            float y1 = y0 + m_Height;
            return new Vector3[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
        }
    }

    public virtual Vector2 localSize { get { return new Vector2(m_Width, m_Height); } }

    public Vector3 localCenter
    {
        get
        {
            Vector3[] c = localCorners;
            return (c[0] + c[2]) * 0.5f;
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            Transform t = transform;
            for (int i = 0; i < 4; ++i)
                c[i] = t.TransformPoint(c[i]);
            return c;
        }
    }

    public Vector3 worldCenter { get { return transform.TransformPoint(localCenter); } }

    // The drawn part of the rectangle (left, bottom, right, top), after the draw region.
    public virtual Vector4 drawingDimensions
    {
        get
        {
            Vector3[] c = localCorners;
            return new Vector4(
                c[0].x + (c[2].x - c[0].x) * drawRegion.x,
                c[0].y + (c[2].y - c[0].y) * drawRegion.y,
                c[0].x + (c[2].x - c[0].x) * drawRegion.z,
                c[0].y + (c[2].y - c[0].y) * drawRegion.w);
        }
    }

    public virtual Material material { get; set; }

    public virtual Texture mainTexture { get; set; }

    public virtual Shader shader { get; set; }

    // The size relative to the widget's own.
    public Vector2 relativeSize { get { return new Vector2(1f, 1f); } }

    public bool hasBoxCollider { get { return GetComponent<BoxCollider>() != null; } }

    public virtual int minWidth { get { return 2; } }

    public virtual int minHeight { get { return 2; } }

    public virtual Vector4 border { get; set; }

    // The panel the widget belongs to: the one set on it, or the nearest above it.
    public UIPanel panel
    {
        get
        {
            if (m_Panel != null)
                return m_Panel;
            for (Transform t = transform; t != null; t = t.parent)
            {
                var p = t.GetComponent<UIPanel>();
                if (p != null)
                    return p;
            }
            return null;
        }
        set { m_Panel = value; }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    public override void SetRect(float x, float y, float width, float height)
    {
        Vector2 po = pivotOffset;
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(x + width * po.x, y + height * po.y, pos.z);
        this.width = (int)System.Math.Floor(width + 0.5f);
        this.height = (int)System.Math.Floor(height + 0.5f);
    }

    // Fits the box collider to the widget's rectangle.
    public void ResizeCollider()
    {
        var box = GetComponent<BoxCollider>();
        if (box == null)
            return;
        Vector3 c = localCenter;
        box.center = new Vector3(c.x, c.y, box.center.z);
        box.size = new Vector3(m_Width, m_Height, box.size.z);
    }

    // Sorts by panel first, then by the widgets' depth within it.
    public static int FullCompareFunc(UIWidget left, UIWidget right)
    {
        int r = UIPanel.CompareFunc(left.panel, right.panel);
        return r == 0 ? PanelCompareFunc(left, right) : r;
    }

    public static int PanelCompareFunc(UIWidget left, UIWidget right)
    {
        return left.m_Depth.CompareTo(right.m_Depth);
    }

    public Bounds CalculateBounds()
    {
        return CalculateBounds(null);
    }

    // The rectangle's bounds in relativeParent's space (the widget's own space without one).
    public Bounds CalculateBounds(Transform relativeParent)
    {
        Vector3[] c = relativeParent == null ? localCorners : worldCorners;
        if (relativeParent != null)
            for (int i = 0; i < 4; ++i)
                c[i] = relativeParent.InverseTransformPoint(c[i]);
        var b = new Bounds(c[0], Vector3.zero);
        for (int i = 1; i < 4; ++i)
            b.Encapsulate(c[i]);
        return b;
    }

    // The geometry is built again from the widget's state: nothing is drawn, so it is only emptied.
    public void SetDirty()
    {
        if (geometry != null)
            geometry.Clear();
    }

    public void RemoveFromPanel()
    {
        m_Panel = null;
        drawCall = null;
    }

    public virtual void MarkAsChanged()
    {
        SetDirty();
    }

    // The panel above the widget, added to the top of its hierarchy when there is none.
    public UIPanel CreatePanel()
    {
        UIPanel p = panel;
        if (p == null)
        {
            p = transform.root.gameObject.AddComponent<UIPanel>();
            m_Panel = p;
        }
        return p;
    }

    // A widget is drawn on its panel's layer.
    public void CheckLayer()
    {
        UIPanel p = panel;
        if (p != null && p.gameObject.layer != gameObject.layer)
            gameObject.layer = p.gameObject.layer;
    }

    public override void ParentHasChanged()
    {
        base.ParentHasChanged();
        CheckLayer();
    }

    // Returns whether the widget's visibility changed.
    public bool UpdateVisibility(bool visibleByAlpha, bool visibleByPanel)
    {
        if (m_VisibleByAlpha == visibleByAlpha && m_VisibleByPanel == visibleByPanel)
            return false;
        m_VisibleByAlpha = visibleByAlpha;
        m_VisibleByPanel = visibleByPanel;
        return true;
    }

    // Returns whether the transform moved since the last call.
    public bool UpdateTransform(int frame)
    {
        Transform t = transform;
        if (t.position == m_LastPosition && t.rotation.Equals(m_LastRotation) && t.lossyScale == m_LastScale)
            return false;
        m_LastPosition = t.position;
        m_LastRotation = t.rotation;
        m_LastScale = t.lossyScale;
        return true;
    }

    // Fills the geometry from the widget; returns whether it has any.
    public bool UpdateGeometry(int frame)
    {
        if (!fillGeometry || geometry == null)
            return false;
        geometry.Clear();
        OnFill(geometry.verts, geometry.uvs, geometry.cols);
        return geometry.hasVertices;
    }

    // The vertices the widget draws: nothing is drawn here.
    public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color> cols)
    {
    }

    // Snaps the position and size to whole pixels.
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3((float)System.Math.Round(pos.x), (float)System.Math.Round(pos.y), (float)System.Math.Round(pos.z));
    }
}
