// Stand-in for NGUI's UIPlayTween: its settings and finished callbacks; playing shows a hidden target when asked. The tweens it would start are UITweener's.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public partial class UIPlayTween : MonoBehaviour
{
    public static UIPlayTween current;

    public GameObject tweenTarget;
    public int tweenGroup;
    public Trigger trigger = Trigger.OnClick;
    public Direction playDirection = Direction.Forward;
    public bool resetOnPlay;
    public bool resetIfDisabled;
    public bool includeChildren;
    public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
    public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        if (!go.activeInHierarchy && ifDisabledOnPlay == EnableCondition.EnableThenPlay)
            go.SetActive(true);
    }
}
