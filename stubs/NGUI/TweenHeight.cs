// Stand-in for NGUI's TweenHeight: resizes its widget's height, and has the table above it laid out again when asked.
using UnityEngine;

public partial class TweenHeight : UITweener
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
        get { return cachedWidget.height; }
        set { cachedWidget.height = value; }
    }

    public int height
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

    public static TweenHeight Begin(UIWidget widget, float duration, int height)
    {
        TweenHeight tween = Begin<TweenHeight>(widget.gameObject, duration);
        tween.from = widget.height;
        tween.to = height;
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
