using System.Collections.Generic;
using UnityEngine;

// 头顶飘字（SetHudText3）：从对象头顶的偏移处以初速度向上飘起，受重力减速，按运动段缩放、淡出，到时消失
public partial class ECObjectComponent
{
	// 总开关：关闭时不再显示新的飘字
	public static bool EnableHudText = true;

	// text 文字，pic 图片（精灵名，可为空），duration 显示时长（毫秒），speed 初速度，gravity 重力，
	// offset 相对对象的偏移，isCameraFollow 为真时飘字跟随对象移动，否则停在出现时的位置
	public void SetHudTextString3(string text, string pic, int duration, float speed, float gravity, Vector3 offset, bool isCameraFollow, List<MoveSegmentInfo> moveSegs)
	{
		if (!EnableHudText)
		{
			return;
		}
		GameObject go = new GameObject("HudText3");
		if (isCameraFollow)
		{
			go.transform.parent = transform;
			go.transform.localPosition = offset;
		}
		else
		{
			go.transform.position = transform.position + offset;
		}
		UILabel label = go.AddComponent<UILabel>();
		label.text = text;
		if (!string.IsNullOrEmpty(pic))
		{
			GameObject picGo = new GameObject("pic");
			picGo.transform.parent = go.transform;
			picGo.AddComponent<UISprite>().spriteName = pic;
		}
		HudText3 hud = go.AddComponent<HudText3>();
		hud.Play(duration / 1000.0f, speed, gravity, moveSegs);
	}
}

// 一条飘字的运动：按帧推进
public class HudText3 : MonoBehaviour
{
	private float m_life;
	private float m_elapsed;
	private float m_speed;
	private float m_gravity;
	private List<MoveSegmentInfo> m_segs;

	public void Play(float life, float speed, float gravity, List<MoveSegmentInfo> segs)
	{
		m_life = life;
		m_elapsed = 0f;
		m_speed = speed;
		m_gravity = gravity;
		m_segs = segs;
	}

	// 当前所在的运动段，各段依次首尾相接；全部走完后为 null
	MoveSegmentInfo CurrentSegment()
	{
		float start = 0f;
		for (int i = 0; i < m_segs.Count; i++)
		{
			start += m_segs[i].duration;
			if (m_elapsed < start)
			{
				return m_segs[i];
			}
		}
		return null;
	}

	void Update()
	{
		float dt = Time.deltaTime;
		MoveSegmentInfo seg = CurrentSegment();
		m_elapsed += dt;

		m_speed -= (seg != null ? seg.gravity : m_gravity) * dt;
		Vector3 pos = transform.localPosition;
		pos.y += m_speed * dt;
		transform.localPosition = pos;

		if (seg != null)
		{
			transform.localScale += Vector3.one * (seg.scaleSpd * dt);
			foreach (UIWidget w in gameObject.GetComponentsInChildren<UIWidget>())
			{
				w.alpha = Mathf.Clamp01(w.alpha + seg.alphaSpd * dt);
			}
		}

		if (m_elapsed >= m_life)
		{
			Destroy(gameObject);
		}
	}
}
