/*
 * Turns NGUI press and drag events into a virtual joystick. The handle is moved to the touch point
 * and clamped to radius around its parent's origin, and its direction and deflection are stored.
 * Each press or release is sent to C# subscribers and to the Lua global OnJoystickPress. While the
 * stick is held, Update repeats the press message about every 0.1 seconds. Releasing or disabling
 * resets the handle, and widget alphas move between 0, 0.5 and 1 through direct sets, tweens and a
 * delayed coroutine.
 */
using System;
using System.Collections;
using LuaInterface;
using UnityEngine;

[AddComponentMenu("NGUI/Dummy/UIJoystick")]
public class UIJoystick : MonoBehaviour
{
	public delegate void EventHandler();

	/// <summary>
	/// Largest distance of the handle from its parent's origin, in local units. It is also the
	/// divisor for movePercent, so it must be nonzero.
	/// </summary>
	public float radius = 50f;

	public float fadeOutDelay = 0.2f;

	public Transform handle;

	public Transform dir;

	public Vector3 userInitTouchPos;

	public BoxCollider boxCollider;

	public UIWidget[] widgetsToFade;

	public Transform JoyStickHandle;

	public Transform JoyStickbase;

	public Vector3 LastJoyStickValue;

	public Vector3 JoyStickValue;

	public bool IsPressed;

	/// <summary>
	/// Deflection from 0 to 1: the unclamped handle distance divided by radius, clamped to that
	/// range, and set back to 0 by every reset.
	/// </summary>
	[HideInInspector]
	public float movePercent;

	/// <summary>
	/// Time of the last press message, which Update compares against to throttle repeats.
	/// </summary>
	private float lastPressMsgSend;

	public event UIJoystick.EventHandler JoystickPress;

	public event UIJoystick.EventHandler JoystickRelease;

	/// <summary>
	/// Notifies C# subscribers first, then calls the Lua global with three arguments: this
	/// GameObject, true and movePercent. It also records the send time for the Update throttle.
	/// </summary>
	private void SendMsgJoystickPress()
	{
		UIJoystick.EventHandler handler = this.JoystickPress;
		if (handler != null)
		{
			handler();
		}
		LuaDLL.lua_getglobal(wLua.L.L, "OnJoystickPress");
		LuaStatic.AddGameObject2Lua(wLua.L.L, base.transform.gameObject);
		LuaDLL.lua_pushboolean(wLua.L.L, true);
		LuaDLL.lua_pushnumber(wLua.L.L, (double)this.movePercent);
		wLua.L.Call(3);
		this.lastPressMsgSend = Time.time;
	}

	/// <summary>
	/// Calls the same Lua global as the press path, told apart by false and a 0 percentage. The
	/// send time is not updated.
	/// </summary>
	private void SendMsgJoystickRelease()
	{
		UIJoystick.EventHandler handler = this.JoystickRelease;
		if (handler != null)
		{
			handler();
		}
		LuaDLL.lua_getglobal(wLua.L.L, "OnJoystickPress");
		LuaStatic.AddGameObject2Lua(wLua.L.L, base.transform.gameObject);
		LuaDLL.lua_pushboolean(wLua.L.L, false);
		LuaDLL.lua_pushnumber(wLua.L.L, 0.0);
		wLua.L.Call(3);
	}

	private void Awake()
	{
		base.transform.localPosition = new Vector3(75f, 75f, 0f);
		this.userInitTouchPos = Vector3.zero;
		this.boxCollider = base.gameObject.GetComponent<BoxCollider>();
		this.IsPressed = false;
	}

	private void Start()
	{
		UICamera.Raycast(Vector3.zero);
		UIWidget[] array = this.widgetsToFade;
		for (int i = 0; i < array.Length; i++)
		{
			UIWidget uIWidget = array[i];
			uIWidget.color = new Color(uIWidget.color.r, uIWidget.color.g, uIWidget.color.b, 0.5f);
		}
		// After fadeOutDelay the coroutine raises alpha to 1. Before then, the mode switch below
		// drops the alphas to 0 and then sets them back to 0.5.
		base.StartCoroutine(this.fadeOutJoystick());
		this.SwitchJoyStickMode(true);
	}

	private void SetJoysitckToDefaultValue(bool asFixedJoyStick)
	{
		if (asFixedJoyStick)
		{
			UIWidget[] array = this.widgetsToFade;
			for (int i = 0; i < array.Length; i++)
			{
				UIWidget uIWidget = array[i];
				uIWidget.color = new Color(uIWidget.color.r, uIWidget.color.g, uIWidget.color.b, 0.5f);
			}
			this.ResetJoystickImmediate();
		}
	}

	public void SwitchJoyStickMode(bool FixedJoyStick)
	{
		this.HideJoystickImmediately();
		this.SetJoysitckToDefaultValue(FixedJoyStick);
	}

	/// <summary>
	/// Waits fadeOutDelay seconds, then tweens each widget's alpha to 1 over 0.5 seconds.
	/// StopAllCoroutines in OnPress cancels a wait that is still pending.
	/// </summary>
	private IEnumerator fadeOutJoystick()
	{
		yield return new WaitForSeconds(this.fadeOutDelay);
		UIWidget[] array = widgetsToFade;
		for (int i = 0; i < array.Length; i++)
		{
			UIWidget uIWidget = array[i];
			Color color = uIWidget.color;
			Color value = color;
			value.a = 1f;
			TweenColor tween = TweenColor.Begin(uIWidget.gameObject, 0.5f, value);
			tween.method = UITweener.Method.EaseOut;
		}
	}

	public void HideJoystickImmediately()
	{
		UIWidget[] array = this.widgetsToFade;
		for (int i = 0; i < array.Length; i++)
		{
			UIWidget uIWidget = array[i];
			uIWidget.color = new Color(uIWidget.color.r, uIWidget.color.g, uIWidget.color.b, 0f);
		}
	}

	public void OnPress(bool pressed)
	{
		Vector2 lastEventPosition = UICamera.lastEventPosition;
		this.IsPressed = true;
		if (this.handle != null)
		{
			if (pressed)
			{
				// Cancels any pending delayed tween so that it cannot override the 0.1-second
				// fade-in started below.
				base.StopAllCoroutines();
				Vector3 vector = Vector3.zero;
				Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.lastEventPosition);
				float distance = 0f;
				vector = ray.GetPoint(distance);
				vector.z = 0f;
				UIWidget[] array = this.widgetsToFade;
				for (int i = 0; i < array.Length; i++)
				{
					UIWidget uIWidget = array[i];
					Color color = uIWidget.color;
					color.a = 1f;
					TweenColor tween = TweenColor.Begin(uIWidget.gameObject, 0.1f, color);
					tween.method = UITweener.Method.EaseIn;
				}
				this.UpdateJoyStickPos();
			}
			else
			{
				// Keeps the last direction before ResetJoystick sets JoyStickValue to zero.
				this.LastJoyStickValue = this.JoyStickValue;
				this.ResetJoystick();
			}
		}
		if (pressed)
		{
			this.SendMsgJoystickPress();
		}
		else
		{
			this.SendMsgJoystickRelease();
		}
	}

	public void OnClick()
	{
	}

	private void OnDrag(Vector2 delta)
	{
		this.UpdateJoyStickPos();
	}

	private void UpdateJoyStickPos()
	{
        // A ray point at distance 0 is the ray's origin, the world position under the last event.
        Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.lastEventPosition);
        float distance = 0f;
        Vector3 vector = ray.GetPoint(distance);
        // The offset is measured from userInitTouchPos, which Awake sets to the world origin.
        Vector3 vector2 = vector - this.userInitTouchPos;
        if (vector2.x != 0f || vector2.y != 0f)
        {
            vector2 = this.handle.InverseTransformDirection(vector2);
            vector2.Scale(Vector3.one);
            vector2 = this.handle.TransformDirection(vector2);
            vector2.z = 0f;
        }
        Vector3 vector3 = this.userInitTouchPos + vector2;
        this.handle.position = new Vector3(vector3.x, vector3.y, this.handle.position.z);
        Vector3 localPosition = this.handle.localPosition;
        // Vector3.Angle is unsigned (0 to 180), so negating it for points below the x axis gives a
        // signed angle. For example, a local position of (0,-30) gives 90, which becomes -90.
        float num = Vector3.Angle(Vector3.right, this.handle.localPosition);
        if (localPosition.y < 0f)
        {
            num = -num;
        }
        this.dir.localRotation = Quaternion.Euler(0f, 0f, num);
        // The magnitude is read before clamping. With radius 50, a local position of (60,80) has
        // magnitude 100 and is clamped to (30,40). movePercent is then Clamp01(2) = 1, and
        // JoyStickValue is (0.6,0.8,0).
        float magnitude = this.handle.localPosition.magnitude;
        if (magnitude > this.radius)
        {
            this.handle.localPosition = Vector3.ClampMagnitude(this.handle.localPosition, this.radius);
        }
        this.movePercent = Mathf.Clamp01(magnitude / this.radius);
        Vector3 lhs = this.handle.localPosition / this.radius;
        // Normalizing removes the length, so JoyStickValue is a unit direction, or zero when the
        // handle is at the centre.
        this.JoyStickValue = Vector3.Normalize(lhs);
	}

	private void Update()
	{
		// Resends the press message while the stick is held, once the last send is more than 0.1
		// seconds old.
		if (this.IsPressed && Time.time - this.lastPressMsgSend > 0.1f)
		{
			this.SendMsgJoystickPress();
		}
	}

	private void ResetJoystick()
	{
		this.handle.localPosition = new Vector3(0f, 0f, this.handle.position.z);
		this.movePercent = 0f;
		this.JoyStickValue = Vector3.zero;
		this.IsPressed = false;
		base.StartCoroutine(this.fadeOutJoystick());
	}

	/// <summary>
	/// Unlike ResetJoystick, starts no fade coroutine. It sends a release only if a press was
	/// active, so disabling the object mid-press still notifies listeners.
	/// </summary>
	private void ResetJoystickImmediate()
	{
		if (this.handle == null)
		{
			return;
		}
		this.handle.localPosition = new Vector3(0f, 0f, this.handle.position.z);
		this.JoyStickValue = Vector3.zero;
		this.movePercent = 0f;
		if (this.IsPressed)
		{
			this.SendMsgJoystickRelease();
			this.IsPressed = false;
		}
		this.IsPressed = false;
	}

	public void Disable()
	{
		base.gameObject.SetActive(false);
	}

	public void OnDisable()
	{
		this.ResetJoystickImmediate();
	}
}
