/*
 * Each frame after updates, fits this camera's normalized viewport to the screen box spanned by
 * two world-space markers, as seen through a source camera that defaults to the main camera, and
 * disables it while the top-left marker is inactive.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;

    private Camera mCam;

	// Use this for initialization
	void Start ()
    {
        mCam = GetComponent<Camera>();
        if (sourceCamera == null) sourceCamera = Camera.main;
	}

    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            if (topLeft.gameObject.activeInHierarchy)
            {
                Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
                Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

                // Viewport y comes from the bottom-right marker because screen y grows upward.
                // Example: on 1000x500, markers at (100,400) and (300,150) give rect (0.1, 0.3,
                // 0.2, 0.5).
                Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
                    (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

                float size = fullSize * rect.height;
                if (rect != mCam.rect) mCam.rect = rect;
                if (mCam.orthographicSize != size) mCam.orthographicSize = size;

                mCam.enabled = true;
            }
            else mCam.enabled = false;
        }
	}
}
