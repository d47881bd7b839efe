using UnityEngine;

/// <summary>
/// 自动寻路：走向目标点，途中摇杆（有的话）显示行走方向，到达即成功
/// 参数：x, y, z（目标点）, speed（米/秒）
/// </summary>
public class ECHPAutoMoveBehavior : ECLuaBehavior
{
    Vector3 m_Target;
    float m_Speed;

    public ECHPAutoMoveBehavior()
    {
        m_Type = BehaviorType.HPAutoMove;
    }

    public override int ParamCount { get { return 4; } }

    protected override void Init(float[] param)
    {
        m_Target = new Vector3(param[0], param[1], param[2]);
        m_Speed = param[3];
    }

    public override bool Tick(float dt)
    {
        Vector3 to = m_Target - m_ECObj.transform.position;
        SetJoystick(new Vector3(to.x, to.z, 0f).normalized);
        return StepTo(m_Target, m_Speed, dt);
    }

    public override void OnRemoved(bool replace)
    {
        SetJoystick(Vector3.zero);
    }

    static void SetJoystick(Vector3 value)
    {
        UIJoystick joystick = Object.FindObjectOfType(typeof(UIJoystick)) as UIJoystick;
        if (joystick != null)
            joystick.JoyStickValue = value;
    }
}
