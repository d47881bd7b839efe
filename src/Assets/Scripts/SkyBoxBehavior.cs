using UnityEngine;

// 天空盒：每帧摆到主摄像机的位置，摄像机怎么走都在天空盒的中心
public class SkyBoxBehavior : MonoBehaviour
{
	void LateUpdate()
	{
		Camera cam = Camera.main;
		if (cam != null)
		{
			transform.position = cam.transform.position;
		}
	}
}
