using UnityEngine;

// 技能冷却显示：按 CDIndex 读取冷却数据，用精灵的填充量显示剩余冷却（IsForward 时显示已冷却部分），
// 冷却中显示 GraySprite，冷却结束时调用 onOver
public class CoolDownComponet : MonoBehaviour
{
	public delegate void OnOver();

	public int CDIndex;
	public UISprite GraySprite;
	public bool IsForward;
	public bool IsInCD;
	public bool HasRun;
	public OnOver onOver;

	private UISprite m_sprite;

	void Awake()
	{
		m_sprite = GetComponent<UISprite>();
	}

	void Update()
	{
		CoolDownItem item = ECGame.Instance.TimeMgr.GetCoolDownData(CDIndex);
		float left = 0f;
		if (item != null && item.MaxTime > 0f && item.CurTime > 0f)
		{
			left = Mathf.Clamp01(item.CurTime / item.MaxTime);
		}

		if (left > 0f)
		{
			IsInCD = true;
			HasRun = true;
			SetFill(IsForward ? 1f - left : left);
			SetGray(true);
			return;
		}

		if (IsInCD)
		{
			IsInCD = false;
			SetFill(IsForward ? 1f : 0f);
			SetGray(false);
			if (onOver != null)
			{
				OnOver over = onOver;
				onOver = null;
				over();
			}
		}
	}

	void SetFill(float amount)
	{
		if (m_sprite != null)
		{
			m_sprite.fillAmount = amount;
		}
	}

	void SetGray(bool gray)
	{
		if (GraySprite != null)
		{
			GraySprite.gameObject.SetActive(gray);
		}
	}
}
