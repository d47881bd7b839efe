using UnityEngine;

/// <summary>
/// 弧线移动：在给定时间内沿抛物线移到目标点，弧顶高出给定高度，到达即成功
/// 参数：x, y, z（目标点）, height（米）, duration（秒）
/// </summary>
public class ECHPArcMoveBehavior : ECLuaBehavior
{
    Vector3 m_Start;
    Vector3 m_Target;
    float m_Height;
    float m_Duration;
    float m_Time;

    public ECHPArcMoveBehavior()
    {
        m_Type = BehaviorType.HPArcMove;
    }

    public override int ParamCount { get { return 5; } }

    protected override void Init(float[] param)
    {
        m_Target = new Vector3(param[0], param[1], param[2]);
        m_Height = param[3];
        m_Duration = param[4];
        m_Time = -1f;
    }

    public override bool Tick(float dt)
    {
        Transform t = m_ECObj.transform;
        if (m_Time < 0f)
        {
            m_Time = 0f;
            m_Start = t.position;
            Face(m_Target - m_Start);
        }
        m_Time = System.Math.Min(m_Time + dt, m_Duration);
        float k = m_Duration > 0f ? m_Time / m_Duration : 1f;
        t.position = Vector3.Lerp(m_Start, m_Target, k) + Vector3.up * 4f * m_Height * k * (1f - k);
        return k >= 1f;
    }
}
