// Stand-in for NGUI's UIToggle: a check box or, in a group, one of radio buttons; only one of a group is on, none only if the group allows it.
using System.Collections.Generic;
using UnityEngine;

public partial class UIToggle : UIWidgetContainer
{
    // The toggles enabled now.
    public static BetterList<UIToggle> list = new BetterList<UIToggle>();
    public static UIToggle current;

    public int group;
    public UIWidget activeSprite;
    public bool invertSpriteState;
    public Animation activeAnimation;
    public Animator animator;
    public UITweener tween;
    public bool startsActive;
    public bool instantTween;
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool m_IsActive;
    bool m_Started;

    // Before its Start a toggle holds the state it starts in.
    public bool value
    {
        get { return m_Started ? m_IsActive : startsActive; }
        set
        {
            if (!m_Started)
                startsActive = value;
            else if (group == 0 || value || optionCanBeNone || !m_IsActive)
                Set(value, true);
        }
    }

    public bool isChecked { get { return value; } set { this.value = value; } }

    // A toggle without a collider is clicked through its widget.
    public bool isColliderEnabled
    {
        get
        {
            Collider box = GetComponent<Collider>();
            return box == null || box.enabled;
        }
    }

    public static UIToggle GetActiveToggle(int group)
    {
        for (int i = 0; i < list.size; ++i)
        {
            UIToggle toggle = list[i];
            if (toggle != null && toggle.group == group && toggle.m_IsActive)
                return toggle;
        }
        return null;
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    public void Start()
    {
        if (m_Started)
            return;
        m_Started = true;
        m_IsActive = !startsActive;
        Set(startsActive, false);
    }

    void OnClick()
    {
        if (enabled && isColliderEnabled)
            value = !value;
    }

    // Turning one of a group on turns the others off, each running its own onChange.
    public void Set(bool state, bool notify)
    {
        if (!m_Started)
        {
            startsActive = state;
            return;
        }
        if (m_IsActive == state)
            return;
        if (state && group != 0)
        {
            for (int i = 0; i < list.size; ++i)
            {
                UIToggle other = list[i];
                if (other != null && other != this && other.group == group)
                    other.Set(false, notify);
            }
        }
        m_IsActive = state;
        if (!notify)
            return;
        UIToggle previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(onChange);
        }
        finally
        {
            current = previous;
        }
    }
}
