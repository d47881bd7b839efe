// Stand-in for UIFollowTarget, NGUI's "HUD Text" add-on: keeps its UI object over a target in the 3D world each frame,
// hiding its children while the target is off screen.
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
    // The object in the world to stay over.
    public Transform target;

    // The camera that sees the target (the main camera when none is set) and the one that draws the UI.
    public Camera gameCamera;
    public Camera uiCamera;

    // Whether the children go inactive while the target is outside the game camera's view.
    public bool disableIfInvisible = true;

    bool m_Visible = true;

    void Start()
    {
        if (gameCamera == null)
            gameCamera = Camera.main;
        if (uiCamera == null)
            uiCamera = UICamera.mainCamera;
    }

    void LateUpdate()
    {
        if (target == null || gameCamera == null || uiCamera == null)
            return;
        Vector3 pos = gameCamera.WorldToViewportPoint(target.position);
        bool visible = (gameCamera.orthographic || pos.z > 0f) && pos.x > 0f && pos.x < 1f && pos.y > 0f && pos.y < 1f;
        if (disableIfInvisible && visible != m_Visible)
        {
            m_Visible = visible;
            for (int i = 0; i < transform.childCount; ++i)
                NGUITools.SetActive(transform.GetChild(i).gameObject, visible);
        }
        if (!visible && disableIfInvisible)
            return;
        // On the UI plane, on whole UI pixels.
        transform.position = uiCamera.ViewportToWorldPoint(pos);
        Vector3 local = transform.localPosition;
        local.x = Mathf.FloorToInt(local.x + 0.5f);
        local.y = Mathf.FloorToInt(local.y + 0.5f);
        local.z = 0f;
        transform.localPosition = local;
    }
}
