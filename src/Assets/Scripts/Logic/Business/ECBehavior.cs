/// <summary>
/// Base for behaviours driven by repeated Tick calls. Only derived classes can set m_Type and
/// m_onFinish, since neither has a setter. ECBehaviorCache reads Type to choose a pool, and clears
/// ECObj and resets IsValid before storing a behaviour for reuse.
/// </summary>
public abstract class ECBehavior
{
    protected BehaviorType m_Type = BehaviorType.Invalid;
    protected ECObjectComponent m_ECObj = null;
    protected OnBehaviorFinsh m_onFinish = null;
    protected bool m_valid = true;

    protected ECBehavior(){}

    public abstract bool Tick(float dt);

    public virtual ECObjectComponent ECObj
    {
        get { return m_ECObj; }
        set { m_ECObj = value; }
    }

    public BehaviorType Type
    {
        get { return m_Type; }
    }

    public OnBehaviorFinsh OnFinish
    {
        get { return m_onFinish;  }
    }

    public bool IsValid
    {
        get { return m_valid;  }
        set { m_valid = value; }
    }

    public virtual void OnRemoved(bool replace){}
}
