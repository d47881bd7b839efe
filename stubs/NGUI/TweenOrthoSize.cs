// Stand-in for NGUI's TweenOrthoSize: changes its camera's orthographic size.
using UnityEngine;

public partial class TweenOrthoSize : UITweener
{
    public float from = 1f;
    public float to = 1f;

    Camera m_Camera;

    public Camera cachedCamera
    {
        get { return m_Camera != null ? m_Camera : (m_Camera = gameObject.GetComponent<Camera>()); }
    }

    public float value
    {
        get { return cachedCamera.orthographicSize; }
        set { cachedCamera.orthographicSize = value; }
    }

    public float orthoSize
    {
        get { return value; }
        set { this.value = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from + (to - from) * factor;
    }

    public static TweenOrthoSize Begin(GameObject go, float duration, float to)
    {
        TweenOrthoSize tween = Begin<TweenOrthoSize>(go, duration);
        tween.from = tween.value;
        tween.to = to;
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
