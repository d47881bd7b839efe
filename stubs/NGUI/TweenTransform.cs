// Stand-in for NGUI's TweenTransform: carries its object from one transform's place, turn and scale to another's.
using UnityEngine;

public partial class TweenTransform : UITweener
{
    Transform m_From;
    Transform m_To;
    Vector3 m_StartPosition;
    Quaternion m_StartRotation;
    Vector3 m_StartScale;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (m_To == null)
            return;
        Vector3 position = m_From != null ? m_From.position : m_StartPosition;
        Quaternion rotation = m_From != null ? m_From.rotation : m_StartRotation;
        Vector3 scale = m_From != null ? m_From.localScale : m_StartScale;
        transform.position = position + (m_To.position - position) * factor;
        transform.rotation = Quaternion.Slerp(rotation, m_To.rotation, factor);
        transform.localScale = scale + (m_To.localScale - scale) * factor;
    }

    public static TweenTransform Begin(GameObject go, float duration, Transform to)
    {
        return Begin(go, duration, null, to);
    }

    // Without a start transform the tween starts from where the object is now.
    public static TweenTransform Begin(GameObject go, float duration, Transform from, Transform to)
    {
        TweenTransform tween = Begin<TweenTransform>(go, duration);
        tween.m_From = from;
        tween.m_To = to;
        tween.m_StartPosition = go.transform.position;
        tween.m_StartRotation = go.transform.rotation;
        tween.m_StartScale = go.transform.localScale;
        return tween;
    }
}
