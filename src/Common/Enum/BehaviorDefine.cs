/// <summary>
/// 角色行为的类型
/// </summary>
public enum BehaviorType
{
    Invalid = -1, //无效
    Move = 0,     //移动
    HPMove = 1,   //根据主角坐标设置主角的移动方向，主角持续走，运动中修改方向
    Turn = 2,     //转身
    Jump = 3,     //跳跃
    Charge = 4,   //冲刺
    HPJoystickMove = 5,//虚拟摇杆
    HPArcMove = 6,//弧线移动
    HPAutoMove = 7,//自动寻路，会触发摇杆
    NumType = 8,
}

/// <summary>
/// 行为结束原因
/// </summary>
public enum BehaviorFinishState
{
    Cancel = 0,//被取消
    Success,   //成功
    Clear,     //被清除
    Replace,   //被替换
}

/// <summary>
/// 行为结束回调
/// </summary>
public delegate void OnBehaviorFinsh(BehaviorFinishState FinishState);
