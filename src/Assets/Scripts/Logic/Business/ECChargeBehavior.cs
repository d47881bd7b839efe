using UnityEngine;

/// <summary>
/// 冲刺：沿当前朝向在给定时间内冲出给定距离，冲完即成功
/// 参数：distance（米）, duration（秒）
/// </summary>
public class ECChargeBehavior : ECLuaBehavior
{
    float m_Distance;
    float m_Duration;
    Vector3 m_Target;
    bool m_Started;

    public ECChargeBehavior()
    {
        m_Type = BehaviorType.Charge;
    }

    public override int ParamCount { get { return 2; } }

    protected override void Init(float[] param)
    {
        m_Distance = param[0];
        m_Duration = param[1];
        m_Started = false;
    }

    public override bool Tick(float dt)
    {
        Transform t = m_ECObj.transform;
        if (!m_Started)
        {
            m_Started = true;
            m_Target = t.position + t.forward * m_Distance;
        }
        return StepTo(m_Target, m_Duration > 0f ? m_Distance / m_Duration : float.MaxValue, dt);
    }
}
