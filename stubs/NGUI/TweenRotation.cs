// Stand-in for NGUI's TweenRotation: turns its transform between two sets of Euler angles.
using UnityEngine;

public partial class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool quaternionLerp;

    Transform m_Transform;

    public Transform cachedTransform
    {
        get { return m_Transform != null ? m_Transform : (m_Transform = transform); }
        set { m_Transform = value; }
    }

    public Quaternion value
    {
        get { return cachedTransform.localRotation; }
        set { cachedTransform.localRotation = value; }
    }

    public Quaternion rotation
    {
        get { return value; }
        set { this.value = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = quaternionLerp
            ? Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor)
            : Quaternion.Euler(from + (to - from) * factor);
    }

    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
    {
        TweenRotation tween = Begin<TweenRotation>(go, duration);
        tween.from = tween.value.eulerAngles;
        tween.to = rot.eulerAngles;
        return tween;
    }

    public void SetStartToCurrentValue()
    {
        from = value.eulerAngles;
    }

    public void SetEndToCurrentValue()
    {
        to = value.eulerAngles;
    }
}
