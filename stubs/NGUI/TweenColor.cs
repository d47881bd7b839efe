// Stand-in for NGUI's TweenColor: tints the widget on its object.
using UnityEngine;

public partial class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    UIWidget m_Widget;

    UIWidget cachedWidget
    {
        get { return m_Widget != null ? m_Widget : (m_Widget = gameObject.GetComponent<UIWidget>()); }
    }

    public Color value
    {
        get { return cachedWidget != null ? cachedWidget.color : Color.white; }
        set
        {
            if (cachedWidget != null)
                cachedWidget.color = value;
        }
    }

    public Color color
    {
        get { return value; }
        set { this.value = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Color.Lerp(from, to, factor);
    }

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor tween = Begin<TweenColor>(go, duration);
        tween.from = tween.value;
        tween.to = color;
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
