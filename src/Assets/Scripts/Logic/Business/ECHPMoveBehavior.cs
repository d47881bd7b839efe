using UnityEngine;

/// <summary>
/// 主角移动：朝给定方向持续走，直到被移除；再加一次即改变方向
/// 参数：dirX, dirZ（水平方向）, speed（米/秒）
/// </summary>
public class ECHPMoveBehavior : ECLuaBehavior
{
    Vector3 m_Dir;
    float m_Speed;

    public ECHPMoveBehavior()
    {
        m_Type = BehaviorType.HPMove;
    }

    public override int ParamCount { get { return 3; } }

    protected override void Init(float[] param)
    {
        m_Dir = new Vector3(param[0], 0f, param[1]).normalized;
        m_Speed = param[2];
    }

    public override bool Tick(float dt)
    {
        Face(m_Dir);
        m_ECObj.transform.position += m_Dir * m_Speed * dt;
        return false;
    }
}
