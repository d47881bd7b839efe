// Stand-in for NGUI's UITweener: a tween advancing each frame by the game clock, sampled through its easing method.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract partial class UITweener : MonoBehaviour
{
    public enum Method
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
        BounceIn,
        BounceOut,
    }

    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    // The tween whose onFinished list is running.
    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve;
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    public bool steeperCurves;
    public int tweenGroup;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    // The game's addition: a name the finish handlers hand on to Lua with the tween.
    public string identity;

    float m_Factor;
    int m_Direction = 1;
    float m_DelayLeft;
    bool m_Begun;

    // Factor change per second, signed by the direction of play.
    public float amountPerDelta
    {
        get { return duration > 0f ? m_Direction / duration : m_Direction * float.PositiveInfinity; }
        set
        {
            m_Direction = value < 0f ? -1 : 1;
            if (value != 0f)
                duration = 1f / Math.Abs(value);
        }
    }

    public float tweenFactor
    {
        get { return m_Factor; }
        set { m_Factor = Mathf.Clamp01(value); }
    }

    public AnimationOrTween.Direction direction
    {
        get { return m_Direction < 0 ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward; }
    }

    void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!m_Begun)
        {
            m_Begun = true;
            m_DelayLeft = delay;
        }
        if (m_DelayLeft > 0f)
        {
            m_DelayLeft -= delta;
            if (m_DelayLeft > 0f)
                return;
            delta = -m_DelayLeft;
        }

        float factor = duration > 0f ? m_Factor + delta * m_Direction / duration : (m_Direction > 0 ? 1f : 0f);
        if (style == Style.Loop)
        {
            if (factor > 1f || factor < 0f)
                factor -= (float)Math.Floor(factor);
        }
        else if (style == Style.PingPong)
        {
            if (factor > 1f)
            {
                factor = 1f - (factor - (float)Math.Floor(factor));
                m_Direction = -1;
            }
            else if (factor < 0f)
            {
                factor = -factor;
                factor -= (float)Math.Floor(factor);
                m_Direction = 1;
            }
        }

        if (style == Style.Once && (factor > 1f || factor < 0f || duration <= 0f))
        {
            m_Factor = Mathf.Clamp01(factor);
            Sample(m_Factor, true);
            enabled = false;
            Finish();
        }
        else
        {
            m_Factor = factor;
            Sample(m_Factor, false);
        }
    }

    void Finish()
    {
        UITweener before = current;
        current = this;
        EventDelegate.Execute(onFinished);
        current = before;
    }

    // Applies the tween at the given factor, eased by the method (and the curve when one is set).
    public void Sample(float factor, bool isFinished)
    {
        float t = Mathf.Clamp01(factor);
        float eased = Ease(t);
        if (steeperCurves && method != Method.Linear)
            eased = Ease(eased);
        if (animationCurve != null)
            eased = animationCurve.Evaluate(eased);
        OnUpdate(eased, isFinished);
    }

    float Ease(float t)
    {
        switch (method)
        {
            case Method.EaseIn:
                return 1f - (float)Math.Cos(t * Math.PI * 0.5);
            case Method.EaseOut:
                return (float)Math.Sin(t * Math.PI * 0.5);
            case Method.EaseInOut:
                return (1f - (float)Math.Cos(t * Math.PI)) * 0.5f;
            case Method.BounceIn:
                return 1f - Bounce(1f - t);
            case Method.BounceOut:
                return Bounce(t);
            default:
                return t;
        }
    }

    // A ball dropped from 1 that bounces three times, each bounce lower, landing at t = 1.
    static float Bounce(float t)
    {
        const float k = 7.5625f;
        if (t < 1f / 2.75f)
            return k * t * t;
        if (t < 2f / 2.75f)
        {
            t -= 1.5f / 2.75f;
            return k * t * t + 0.75f;
        }
        if (t < 2.5f / 2.75f)
        {
            t -= 2.25f / 2.75f;
            return k * t * t + 0.9375f;
        }
        t -= 2.625f / 2.75f;
        return k * t * t + 0.984375f;
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public void Play()
    {
        Play(true);
    }

    public void Play(bool forward)
    {
        m_Direction = forward ? 1 : -1;
        enabled = true;
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    // Back to the start of the current direction; the delay runs again.
    public void ResetToBeginning()
    {
        m_Begun = false;
        m_Factor = m_Direction < 0 ? 1f : 0f;
        Sample(m_Factor, false);
    }

    public void Toggle()
    {
        Play(m_Direction < 0);
    }

    // The tween of type T on the object (added if missing), set to play from the start over the duration.
    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T tween = go.GetComponent<T>();
        if (tween == null)
            tween = go.AddComponent<T>();
        tween.m_Begun = false;
        tween.m_Factor = 0f;
        tween.m_Direction = 1;
        tween.duration = duration;
        tween.enabled = true;
        return tween;
    }
}
