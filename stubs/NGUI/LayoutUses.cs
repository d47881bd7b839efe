// Stand-in for NGUI: the members of widgets, panels, progress bars, lists and event delegates that the layout, spring and tween classes use.
using System.Collections.Generic;
using UnityEngine;

public abstract partial class UIRect
{
    public abstract float alpha { get; set; }
}

public partial class UIWidget
{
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

    public Pivot pivot = Pivot.Center;
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

public partial class UIPanel
{
    float m_Alpha = 1f;

    public override float alpha
    {
        get { return m_Alpha; }
        set { m_Alpha = Mathf.Clamp01(value); }
    }

    // The clipping rectangle: centre (x, y) and size (z, w) in the panel's space, shifted by clipOffset.
    public Vector4 baseClipRegion;
    public Vector2 clipOffset;
}
