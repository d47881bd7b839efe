using UnityEngine;

/// <summary>
/// 跳跃：原地跳起给定高度，落回起跳点即成功
/// 参数：height（米）, duration（秒）
/// </summary>
public class ECJumpBehavior : ECLuaBehavior
{
    float m_Height;
    float m_Duration;
    float m_Time;
    float m_StartY;

    public ECJumpBehavior()
    {
        m_Type = BehaviorType.Jump;
    }

    public override int ParamCount { get { return 2; } }

    protected override void Init(float[] param)
    {
        m_Height = param[0];
        m_Duration = param[1];
        m_Time = 0f;
        m_StartY = float.NaN;
    }

    public override bool Tick(float dt)
    {
        Transform t = m_ECObj.transform;
        if (float.IsNaN(m_StartY))
            m_StartY = t.position.y;
        m_Time = System.Math.Min(m_Time + dt, m_Duration);
        float k = m_Duration > 0f ? m_Time / m_Duration : 1f;
        Vector3 p = t.position;
        p.y = m_StartY + 4f * m_Height * k * (1f - k);
        t.position = p;
        return k >= 1f;
    }
}
