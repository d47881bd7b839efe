using UnityEngine;

/// <summary>
/// 移动：面朝目标点直线走过去，到达即成功
/// 参数：x, y, z（目标点）, speed（米/秒）
/// </summary>
public class ECMoveBehavior : ECLuaBehavior
{
    Vector3 m_Target;
    float m_Speed;

    public ECMoveBehavior()
    {
        m_Type = BehaviorType.Move;
    }

    public override int ParamCount { get { return 4; } }

    protected override void Init(float[] param)
    {
        m_Target = new Vector3(param[0], param[1], param[2]);
        m_Speed = param[3];
    }

    public override bool Tick(float dt)
    {
        return StepTo(m_Target, m_Speed, dt);
    }
}
