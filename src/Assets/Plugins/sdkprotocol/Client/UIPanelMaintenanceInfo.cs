using UnityEngine;

// 维护公告面板（prefab ui/prefab/panel_maintenanceinfo）：显示服务器给的维护原因
public class UIPanelMaintenanceInfo : MonoBehaviour
{
	public UILabel reason_text;

	void Awake()
	{
		reason_text = ECUnityHelper.FindChild(gameObject, "Txt_Reason").GetComponent<UILabel>();
	}
}
