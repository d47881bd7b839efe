using UnityEngine;

// 一项冷却：总时长 MaxTime 秒，剩余 CurTime 秒（随游戏时间减少，到 0 为止）
public class CoolDownItem
{
	float m_maxTime;
	float m_endTime;

	public float MaxTime
	{
		get { return m_maxTime; }
	}

	public float CurTime
	{
		get { return Mathf.Max(0f, m_endTime - Time.time); }
	}

	public void Set(float curTime, float maxTime)
	{
		m_maxTime = maxTime;
		m_endTime = Time.time + curTime;
	}
}
