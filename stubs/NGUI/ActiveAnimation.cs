// Stand-in for NGUI's ActiveAnimation and UIPlayAnimation: a legacy Animation clip (or an Animator state) played forward or back, which runs the finished callbacks and may hide its object when it ends.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public partial class ActiveAnimation : MonoBehaviour
{
    public static ActiveAnimation current;

    internal readonly List<EventDelegate> m_OnFinished = new List<EventDelegate>();

    Animation m_Animation;
    Animator m_Animator;
    string m_Clip;
    Direction m_Direction = Direction.Forward;
    DisableCondition m_Disable;
    bool m_Running;

    AnimationState State { get { return m_Animation == null || m_Clip == null ? null : m_Animation[m_Clip]; } }

    // An Animator state plays forward only here: it ends when its normalized time reaches 1.
    public bool isPlaying
    {
        get
        {
            if (m_Animator != null)
                return m_Animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f;
            AnimationState state = State;
            if (state == null || !state.enabled)
                return false;
            return m_Direction != Direction.Reverse || state.time > 0f;
        }
    }

    public static ActiveAnimation Play(Animation anim, Direction playDirection)
    {
        return Play(anim, null, playDirection, EnableCondition.DoNothing, DisableCondition.DoNotDisable);
    }

    public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection)
    {
        return Play(anim, clipName, playDirection, EnableCondition.DoNothing, DisableCondition.DoNotDisable);
    }

    public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection, EnableCondition enableBeforePlay, DisableCondition disableCondition)
    {
        if (anim == null || !Enable(anim.gameObject, enableBeforePlay))
            return null;
        ActiveAnimation active = Attach(anim.gameObject, disableCondition);
        active.m_Animation = anim;
        active.m_Animator = null;
        active.m_Clip = string.IsNullOrEmpty(clipName) ? (anim.clip != null ? anim.clip.name : null) : clipName;
        active.Begin(playDirection);
        return active;
    }

    public static ActiveAnimation Play(Animator anim, string clipName, Direction playDirection, EnableCondition enableBeforePlay, DisableCondition disableCondition)
    {
        if (anim == null || !Enable(anim.gameObject, enableBeforePlay))
            return null;
        ActiveAnimation active = Attach(anim.gameObject, disableCondition);
        active.m_Animation = null;
        active.m_Animator = anim;
        active.m_Clip = clipName;
        active.Begin(playDirection);
        return active;
    }

    static bool Enable(GameObject go, EnableCondition condition)
    {
        if (go.activeInHierarchy)
            return true;
        if (condition != EnableCondition.EnableThenPlay)
            return false;
        go.SetActive(true);
        return go.activeInHierarchy;
    }

    static ActiveAnimation Attach(GameObject go, DisableCondition disableCondition)
    {
        ActiveAnimation active = go.GetComponent<ActiveAnimation>();
        if (active == null)
            active = go.AddComponent<ActiveAnimation>();
        active.m_Disable = disableCondition;
        active.m_OnFinished.Clear();
        return active;
    }

    // Toggle plays the other way from the last time.
    void Begin(Direction playDirection)
    {
        if (playDirection == Direction.Toggle)
            playDirection = m_Direction == Direction.Forward ? Direction.Reverse : Direction.Forward;
        m_Direction = playDirection;
        m_Running = true;
        enabled = true;
        if (m_Animator != null)
        {
            m_Animator.Play(m_Clip, 0, 0f);
            return;
        }
        AnimationState state = State;
        if (state == null)
        {
            m_Running = false;
            return;
        }
        if (!state.enabled)
            m_Animation.Play(m_Clip);
        state.speed = System.Math.Abs(state.speed) * (m_Direction == Direction.Reverse ? -1f : 1f);
        if (m_Direction == Direction.Reverse && state.time <= 0f)
            state.time = state.length;
    }

    // Back to where the clip starts in its direction.
    public void Reset()
    {
        if (m_Animator != null)
        {
            m_Animator.Play(m_Clip, 0, 0f);
            return;
        }
        AnimationState state = State;
        if (state != null)
            state.time = m_Direction == Direction.Reverse ? state.length : 0f;
    }

    // Jumps to where the clip ends; the finished callbacks run on the next update.
    public void Finish()
    {
        if (m_Animator != null)
        {
            m_Animator.Play(m_Clip, 0, 1f);
            return;
        }
        AnimationState state = State;
        if (state == null)
            return;
        state.time = m_Direction == Direction.Reverse ? 0f : state.length;
        m_Animation.Stop(m_Clip);
    }

    void Update()
    {
        if (!m_Running)
            return;
        AnimationState state = State;
        if (state != null && state.enabled && m_Direction == Direction.Reverse && state.time <= 0f)
        {
            state.time = 0f;
            m_Animation.Stop(m_Clip);
        }
        if (isPlaying)
            return;
        m_Running = false;
        ActiveAnimation previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(m_OnFinished);
        }
        finally
        {
            current = previous;
        }
        if ((m_Disable == DisableCondition.DisableAfterForward && m_Direction == Direction.Forward) ||
            (m_Disable == DisableCondition.DisableAfterReverse && m_Direction == Direction.Reverse))
            gameObject.SetActive(false);
    }
}

public partial class UIPlayAnimation : MonoBehaviour
{
    public static UIPlayAnimation current;

    public Animation target;
    public Animator animator;
    public string clipName;
    public Trigger trigger = Trigger.OnClick;
    public Direction playDirection = Direction.Forward;
    public bool resetOnPlay;
    public bool clearSelection;
    public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
    public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    void OnClick()
    {
        if (trigger == Trigger.OnClick && enabled)
            Play(true);
    }

    // Plays the target, or the Animation on this object; forward false plays the other way.
    public void Play(bool forward)
    {
        Direction dir = forward ? playDirection : (Direction)(-(int)playDirection);
        ActiveAnimation active;
        if (animator != null)
            active = ActiveAnimation.Play(animator, clipName, dir, ifDisabledOnPlay, disableWhenFinished);
        else
            active = ActiveAnimation.Play(target != null ? target : GetComponent<Animation>(), clipName, dir, ifDisabledOnPlay, disableWhenFinished);
        if (active == null)
            return;
        if (resetOnPlay)
            active.Reset();
        EventDelegate.Add(active.m_OnFinished, OnFinished, true);
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    void OnFinished()
    {
        UIPlayAnimation previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(onFinished);
        }
        finally
        {
            current = previous;
        }
    }
}
