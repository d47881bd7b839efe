using System.Collections.Generic;
using UnityEngine;

// A toggle with a look for each state (activeSprite/Animation when on, inactiveSprite/Animation when off);
// its own groups and lists, apart from UIToggle's: only one of a group is on, none only if the group allows it.
public class UIToggleEx : UIWidgetContainer
{
	public static BetterList<UIToggleEx> list = new BetterList<UIToggleEx>();
	public static UIToggleEx current;

	public int group;
	public UIWidget activeSprite;
	public Animation activeAnimation;
	public UIWidget inactiveSprite;
	public Animation inactiveAnimation;
	public bool startsActive;
	public bool instantTween;
	public bool optionCanBeNone;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive;
	bool mStarted;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted)
				startsActive = value;
			else if (group == 0 || value || optionCanBeNone || !mIsActive)
				Set(value, true);
		}
	}

	public bool isChecked { get { return value; } set { this.value = value; } }

	public static UIToggleEx GetActiveToggle(int group)
	{
		for (int i = 0; i < list.size; ++i)
		{
			UIToggleEx toggle = list[i];
			if (toggle != null && toggle.group == group && toggle.mIsActive)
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

	void Start()
	{
		if (mStarted)
			return;
		mStarted = true;
		mIsActive = !startsActive;
		Set(startsActive, false);
	}

	void OnClick()
	{
		if (enabled)
			value = !value;
	}

	void Set(bool state, bool notify)
	{
		if (!mStarted)
		{
			startsActive = state;
			return;
		}
		if (mIsActive == state)
			return;
		if (state && group != 0)
		{
			for (int i = 0; i < list.size; ++i)
			{
				UIToggleEx other = list[i];
				if (other != null && other != this && other.group == group)
					other.Set(false, notify);
			}
		}
		mIsActive = state;
		ShowState();
		if (!notify)
			return;
		UIToggleEx previous = current;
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

	// The state's animation plays from its start; the other's stops.
	void ShowState()
	{
		Animation on = mIsActive ? activeAnimation : inactiveAnimation;
		Animation off = mIsActive ? inactiveAnimation : activeAnimation;
		if (off != null)
			off.Stop();
		if (on != null)
		{
			on.Stop();
			on.Play();
		}
	}
}
