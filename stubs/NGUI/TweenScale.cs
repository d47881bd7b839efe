// Stand-in for NGUI's TweenScale: scales its transform, and has the table above it laid out again when asked.
using UnityEngine;

public partial class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;
    public bool updateTable;

    Transform m_Transform;
    UITable m_Table;

    public Transform cachedTransform
    {
        get { return m_Transform != null ? m_Transform : (m_Transform = transform); }
        set { m_Transform = value; }
    }

    public Vector3 value
    {
        get { return cachedTransform.localScale; }
        set { cachedTransform.localScale = value; }
    }

    public Vector3 scale
    {
        get { return value; }
        set { this.value = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from + (to - from) * factor;
        if (updateTable)
        {
            if (m_Table == null)
                m_Table = (UITable)gameObject.GetComponentInParent(typeof(UITable));
            if (m_Table != null)
                m_Table.repositionNow = true;
        }
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale tween = Begin<TweenScale>(go, duration);
        tween.from = tween.value;
        tween.to = scale;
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
