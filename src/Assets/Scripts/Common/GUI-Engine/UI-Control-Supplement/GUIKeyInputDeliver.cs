/*
 * Lets other scripts subscribe to UI events on this GameObject without knowing which widget raised
 * them. Awake looks for each supported widget type on the same GameObject and registers a private
 * relay method on its submit, change or finish callback. Each relay passes the widget to the
 * matching public event if it has any subscribers. The input relays pass the UIInput cached in
 * mInput, the spring relay also passes its type and position, and the others pass their type's
 * static current member. Hooks are made only once, in Awake, so a widget added later is never
 * relayed.
 */
using UnityEngine;

public class GUIKeyInputDeliver : MonoBehaviour
{
	public delegate void KeyDeliverHandler(UIInput textControl);
	public event KeyDeliverHandler OnSubmitHandle;
	public event KeyDeliverHandler OnChangeHandle;

	public delegate void ToggleDeliverHandler(UIToggle toggle);
	public event ToggleDeliverHandler OnToggleHandle;

	public delegate void ToggleExDeliverHandler(UIToggleEx toggle);
	public event ToggleExDeliverHandler OnToggleExHandle;

	public delegate void ProgressBarDeliverHandler(UIProgressBar progressBar);
	public event ProgressBarDeliverHandler OnProgressBarHandle;

	public delegate void PopupListDeliverHandler(UIPopupList list);
	public event PopupListDeliverHandler OnPopupListHandle;

	public delegate void SpringPanelDeliverHandler(SpringPanel spring, int type, Vector3 pos);
	public event SpringPanelDeliverHandler OnSpringPanelHandle;

	public delegate void TweenerDeliverHandler(UITweener tweener);
	public event TweenerDeliverHandler OnTweenerHandle;

	public delegate void PlayerTweenDeliverHandler(UIPlayTween playTween);
	public event PlayerTweenDeliverHandler OnPlayTweenHandle;

	/// <summary>
	/// Cached so OnSubmit and OnChange can pass the input; it stays null when there is no UIInput,
	/// and then those two relays are never registered.
	/// </summary>
	UIInput mInput = null;
	/// <summary>
	/// Each widget type is checked on its own, so one GameObject holding several widgets relays all
	/// of them.
	/// </summary>
	void Awake()
	{
		mInput = gameObject.GetComponent<UIInput>();
		if (mInput != null)
		{
			EventDelegate.Add(mInput.onSubmit, OnSubmit);
			EventDelegate.Add(mInput.onChange, OnChange);
		}

		UIToggle toggle = gameObject.GetComponent<UIToggle>();
		if (toggle != null) 
		{
			EventDelegate.Add(toggle.onChange, OnToggle);
		}

		UIToggleEx toggleEx = gameObject.GetComponent<UIToggleEx>();
		if (toggleEx != null) 
		{
			EventDelegate.Add(toggleEx.onChange, OnToggleEx);
		}

		UIProgressBar progressBar = gameObject.GetComponent<UIProgressBar>();
		if (progressBar != null)
		{
			EventDelegate.Add(progressBar.onChange, OnProgressBar);
		}

		UIPopupList popupList = gameObject.GetComponent<UIPopupList>();
		if (popupList != null)
		{
			EventDelegate.Add(popupList.onChange, OnPopupList);
		}

		SpringPanel spring = gameObject.GetComponent<SpringPanel>();
		if (spring != null)
		{
			// This is a plain assignment, so it replaces any onFinishedEx delegate the panel
			// already had, unlike the EventDelegate.Add calls.
			spring.onFinishedEx = OnSpringPanel;
		}

		UITweener tweener = gameObject.GetComponent<UITweener>();
		if (tweener != null)
		{
			// GetComponent only tests whether a tweener exists; every UITweener on the object is
			// then hooked, so OnTweenerHandle fires once for each tween that finishes.
			var components = gameObject.GetComponents<UITweener>();
			foreach(var component in components)
			{
				EventDelegate.Add(component.onFinished, OnTweenerFinish);
			}
		}

		UIPlayTween playTween = gameObject.GetComponent<UIPlayTween>();
		if (playTween != null)
		{
			EventDelegate.Add(playTween.onFinished, OnPlayTweenFinish);
		}
	}

	/// <summary>
	/// Like every relay below, this does nothing when the event has no subscribers.
	/// </summary>
	void OnSubmit()
	{
		if (OnSubmitHandle != null)
		{
			OnSubmitHandle(mInput);
		}
	}
	void OnChange()
	{
		if (OnChangeHandle != null)
		{
			OnChangeHandle(mInput);
		}
	}

	void OnToggle()
	{
		if (OnToggleHandle != null)
		{
			OnToggleHandle(UIToggle.current);
		}
	}

	void OnToggleEx()
	{
		if (OnToggleExHandle != null)
		{
			OnToggleExHandle(UIToggleEx.current);
		}
	}
	void OnProgressBar()
	{
		if (OnProgressBarHandle != null)
		{
			OnProgressBarHandle(UIProgressBar.current);
		}
	}

	void OnPopupList()
	{
		if (OnPopupListHandle != null)
		{
			OnPopupListHandle(UIPopupList.current);
		}
	}

	void OnSpringPanel(int type, Vector3 pos)
	{
		if (OnSpringPanelHandle != null)
		{
			OnSpringPanelHandle(SpringPanel.current, type, pos);
		}
	}

	void OnTweenerFinish()
	{
		if (OnTweenerHandle != null)
		{
			OnTweenerHandle(UITweener.current);
		}
	}

	void OnPlayTweenFinish()
	{
		if (OnPlayTweenHandle != null)
		{
			OnPlayTweenHandle(UIPlayTween.current);
		}
	}
}
