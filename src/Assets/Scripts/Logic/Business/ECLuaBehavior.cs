using UnityEngine;

/// <summary>
/// Lua 通过 GameUtil.AddBehavior 加上的行为：参数是 AddBehavior 第 3 个起的数字，各行为在类的开头写明
/// </summary>
public abstract class ECLuaBehavior : ECBehavior
{
    /// <summary>
    /// 需要的参数个数
    /// </summary>
    public abstract int ParamCount { get; }

    protected abstract void Init(float[] param);

    public void Start(float[] param, OnBehaviorFinsh onFinish)
    {
        m_onFinish = onFinish;
        Init(param);
    }

    /// <summary>
    /// 先从缓存取，没有时新建；类型无效时返回null
    /// </summary>
    public static ECLuaBehavior Create(BehaviorType type)
    {
        if (type <= BehaviorType.Invalid || type >= BehaviorType.NumType)
            return null;
        ECLuaBehavior beh = ECBehaviorCache.Instance.GetBehavior(type) as ECLuaBehavior;
        if (beh != null)
            return beh;
        switch (type)
        {
            case BehaviorType.Move: return new ECMoveBehavior();
            case BehaviorType.HPMove: return new ECHPMoveBehavior();
            case BehaviorType.Turn: return new ECTurnBehavior();
            case BehaviorType.Jump: return new ECJumpBehavior();
            case BehaviorType.Charge: return new ECChargeBehavior();
            case BehaviorType.HPJoystickMove: return new ECHPJoystickMoveBehavior();
            case BehaviorType.HPArcMove: return new ECHPArcMoveBehavior();
            case BehaviorType.HPAutoMove: return new ECHPAutoMoveBehavior();
        }
        return null;
    }

    /// <summary>
    /// 朝水平方向dir转身
    /// </summary>
    protected void Face(Vector3 dir)
    {
        dir.y = 0f;
        if (dir.sqrMagnitude > 1e-6f)
            m_ECObj.transform.rotation = Quaternion.LookRotation(dir);
    }

    /// <summary>
    /// 以speed向target走一步，到达时返回true
    /// </summary>
    protected bool StepTo(Vector3 target, float speed, float dt)
    {
        Transform t = m_ECObj.transform;
        Vector3 to = target - t.position;
        Face(to);
        if (to.magnitude <= speed * dt)
        {
            t.position = target;
            return true;
        }
        t.position += to.normalized * speed * dt;
        return false;
    }
}
