// Stand-in for NGUI's TweenFOV: changes its camera's field of view.
using UnityEngine;

public partial class TweenFOV : UITweener
{
    public float from = 45f;
    public float to = 45f;

    Camera m_Camera;

    public Camera cachedCamera
    {
        get { return m_Camera != null ? m_Camera : (m_Camera = gameObject.GetComponent<Camera>()); }
    }

    public float value
    {
        get { return cachedCamera.fieldOfView; }
        set { cachedCamera.fieldOfView = value; }
    }

    public float fov
    {
        get { return value; }
        set { this.value = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from + (to - from) * factor;
    }

    public static TweenFOV Begin(GameObject go, float duration, float to)
    {
        TweenFOV tween = Begin<TweenFOV>(go, duration);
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
