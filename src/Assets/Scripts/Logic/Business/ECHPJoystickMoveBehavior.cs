using UnityEngine;

/// <summary>
/// 虚拟摇杆移动：摇杆按下时按摇杆方向（x、y对应水平的x、z）走，直到被移除
/// 参数：speed（米/秒，摇杆推满时）
/// </summary>
public class ECHPJoystickMoveBehavior : ECLuaBehavior
{
    float m_Speed;

    public ECHPJoystickMoveBehavior()
    {
        m_Type = BehaviorType.HPJoystickMove;
    }

    public override int ParamCount { get { return 1; } }

    protected override void Init(float[] param)
    {
        m_Speed = param[0];
    }

    public override bool Tick(float dt)
    {
        UIJoystick joystick = Object.FindObjectOfType(typeof(UIJoystick)) as UIJoystick;
        if (joystick == null || !joystick.IsPressed)
            return false;
        Vector3 dir = new Vector3(joystick.JoyStickValue.x, 0f, joystick.JoyStickValue.y);
        Face(dir);
        m_ECObj.transform.position += dir * m_Speed * dt;
        return false;
    }
}
