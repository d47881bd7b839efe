// Stand-in for NGUI's UIPanel: the depth, alpha and clipping region its widgets are drawn with; nothing is drawn.
using UnityEngine;

public partial class UIPanel : UIRect
{
    float m_Alpha = 1f;
    int m_Depth;

    public UIDrawCall.Clipping clipping;
    public Vector4 baseClipRegion;
    public Vector2 clipOffset;

    public int depth
    {
        get { return m_Depth; }
        set { m_Depth = value; }
    }

    public override float alpha
    {
        get { return m_Alpha; }
        set
        {
            m_Alpha = Mathf.Clamp01(value);
            Invalidate(true);
        }
    }

    public bool hasClipping { get { return clipping != UIDrawCall.Clipping.None; } }

    // The region seen through the panel (centre x, centre y, width, height) in its own space:
    // the clip region moved by the clip offset, or the screen when it does not clip.
    public Vector4 finalClipRegion
    {
        get
        {
            if (!hasClipping)
                return new Vector4(0f, 0f, Screen.width, Screen.height);
            return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w);
        }
    }

    // Bottom-left, top-left, top-right and bottom-right of the region seen, in the panel's space.
    public override Vector3[] localCorners
    {
        get
        {
            Vector4 r = finalClipRegion;
            float x0 = r.x - r.z * 0.5f, y0 = r.y - r.w * 0.5f, x1 = x0 + r.z, y1 = y0 + r.w;
            return new Vector3[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
        }
    }

    public override Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            for (int i = 0; i < 4; ++i)
                c[i] = transform.TransformPoint(c[i]);
            return c;
        }
    }

    public override bool canBeAnchored { get { return hasClipping; } }

    // Sets the clip region to the rectangle, given in the parent's space.
    public override void SetRect(float x, float y, float width, float height)
    {
        Vector3 pos = transform.localPosition;
        baseClipRegion = new Vector4(x + width * 0.5f - pos.x - clipOffset.x, y + height * 0.5f - pos.y - clipOffset.y, width, height);
    }

    // Orders panels by depth; a missing panel comes first.
    public static int CompareFunc(UIPanel a, UIPanel b)
    {
        if (a == b)
            return 0;
        if (a == null)
            return -1;
        if (b == null)
            return 1;
        return a.m_Depth.CompareTo(b.m_Depth);
    }
}
