// Stand-in for NGUI's TweenAlpha: fades the widget or panel on its object.
using UnityEngine;

public partial class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIRect m_Rect;

    UIRect cachedRect
    {
        get { return m_Rect != null ? m_Rect : (m_Rect = gameObject.GetComponent<UIRect>()); }
    }

    public float value
    {
        get { return cachedRect != null ? cachedRect.alpha : 1f; }
        set
        {
            if (cachedRect != null)
                cachedRect.alpha = value;
        }
    }

    public float alpha
    {
        get { return value; }
        set { this.value = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from + (to - from) * factor;
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha tween = Begin<TweenAlpha>(go, duration);
        tween.from = tween.value;
        tween.to = alpha;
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
