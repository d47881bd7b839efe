using UnityEngine;

/// <summary>
/// 转身：以给定角速度转向水平方向，转到即成功
/// 参数：dirX, dirZ（水平方向）, angularSpeed（度/秒）
/// </summary>
public class ECTurnBehavior : ECLuaBehavior
{
    Quaternion m_Target;
    float m_AngularSpeed;

    public ECTurnBehavior()
    {
        m_Type = BehaviorType.Turn;
    }

    public override int ParamCount { get { return 3; } }

    protected override void Init(float[] param)
    {
        m_Target = Quaternion.LookRotation(new Vector3(param[0], 0f, param[1]));
        m_AngularSpeed = param[2];
    }

    public override bool Tick(float dt)
    {
        Transform t = m_ECObj.transform;
        t.rotation = Quaternion.RotateTowards(t.rotation, m_Target, m_AngularSpeed * dt);
        return Quaternion.Angle(t.rotation, m_Target) < 0.01f;
    }
}
