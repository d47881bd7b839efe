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

public partial class UIProgressBar
{
    public float value;
}

public partial class BetterList<T>
{
    T[] m_Buffer = new T[0];
    public int size;

    public T this[int i]
    {
        get { return m_Buffer[i]; }
        set { m_Buffer[i] = value; }
    }

    public void Add(T item)
    {
        if (size == m_Buffer.Length)
            System.Array.Resize(ref m_Buffer, size == 0 ? 8 : size * 2);
        m_Buffer[size++] = item;
    }

    public bool Remove(T item)
    {
        int i = System.Array.IndexOf(m_Buffer, item, 0, size);
        if (i < 0)
            return false;
        --size;
        System.Array.Copy(m_Buffer, i + 1, m_Buffer, i, size - i);
        m_Buffer[size] = default(T);
        return true;
    }
}

public partial class EventDelegate
{
    public delegate void Callback();

    readonly Callback m_Callback;

    public EventDelegate(Callback call)
    {
        m_Callback = call;
    }

    public static void Add(List<EventDelegate> list, Callback callback)
    {
        list.Add(new EventDelegate(callback));
    }

    // Runs each delegate of the list in order.
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
            return;
        foreach (EventDelegate del in list.ToArray())
            if (del != null && del.m_Callback != null)
                del.m_Callback();
    }
}
