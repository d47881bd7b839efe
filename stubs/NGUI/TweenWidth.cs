// Stand-in for NGUI's TweenWidth: resizes its widget's width, and has the table above it laid out again when asked.
using UnityEngine;

public partial class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;
    public bool updateTable;

    UIWidget m_Widget;
    UITable m_Table;

    public UIWidget cachedWidget
    {
        get { return m_Widget != null ? m_Widget : (m_Widget = gameObject.GetComponent<UIWidget>()); }
    }

    public int value
    {
        get { return cachedWidget.width; }
        set { cachedWidget.width = value; }
    }

    public int width
    {
        get { return value; }
        set { this.value = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = (int)System.Math.Round(from + (to - from) * factor);
        if (updateTable)
        {
            if (m_Table == null)
                m_Table = (UITable)gameObject.GetComponentInParent(typeof(UITable));
            if (m_Table != null)
                m_Table.repositionNow = true;
        }
    }

    public static TweenWidth Begin(UIWidget widget, float duration, int width)
    {
        TweenWidth tween = Begin<TweenWidth>(widget.gameObject, duration);
        tween.from = widget.width;
        tween.to = width;
        return tween;
    }

    public void SetStartToCurrentValue()
    {
        from = value;
    }

    public void SetEndToCurrentValue()
    {
        to = value;
    }
}
