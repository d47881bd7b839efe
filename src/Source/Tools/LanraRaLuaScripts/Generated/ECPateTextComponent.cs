using UnityEngine;

// The text over a character's head (name, title, blood bar): a UI object under hudRoot that stays
// over target, delatPos above it, as gameCamera sees it and uiCamera draws it. It shows while
// _isVisible (the scripts' switch) and the point is in front of gameCamera and on the screen.
public class ECPateTextComponent : MonoBehaviour
{
	public static Camera gameCamera;
	public static Camera uiCamera;
	public static Transform hudRoot;
	public static Vector3 delatPos = new Vector3(0f, 2f, 0f);
	// 没有 UI 相机时，文字在场景中的缩放
	public static float extraScale = 1f;

	public bool _isVisible = true;
	public Transform target;

	private bool m_shown = true;

	protected virtual void Start()
	{
		if (hudRoot != null && transform.parent != hudRoot)
		{
			transform.parent = hudRoot;
		}
	}

	void LateUpdate()
	{
		bool onScreen = false;
		if (target != null && gameCamera != null)
		{
			Vector3 worldPos = target.position + delatPos;
			Vector3 viewPos = gameCamera.WorldToViewportPoint(worldPos);
			onScreen = (gameCamera.orthographic || viewPos.z > 0f) && viewPos.x > 0f && viewPos.x < 1f && viewPos.y > 0f && viewPos.y < 1f;
			if (onScreen && _isVisible)
			{
				if (uiCamera != null)
				{
					Vector3 uiPos = uiCamera.ViewportToWorldPoint(viewPos);
					uiPos.z = transform.position.z;
					transform.position = uiPos;
				}
				else
				{
					transform.position = worldPos;
					transform.localScale = Vector3.one * extraScale;
				}
			}
		}
		Show(_isVisible && onScreen);
	}

	void Show(bool show)
	{
		if (m_shown == show)
		{
			return;
		}
		m_shown = show;
		OnShow(show);
	}

	protected virtual void OnShow(bool show)
	{
		for (int i = 0; i < transform.childCount; ++i)
		{
			transform.GetChild(i).gameObject.SetActive(show);
		}
	}
}
