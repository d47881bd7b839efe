using UnityEngine;

// A widget showing a 3D model (modelGameObject) in the UI: a camera of its own, under
// root2attachCamera, looks at the model placed mOffsetX/Y/Z in front of it and draws it into the
// widget's texture.
public class UIModel : UIWidget
{
    public static int cameraDepth = 10;
    public static Transform root2attachCamera;
    public static Camera uiCamera;

    public float mOffsetX;
    public float mOffsetY;
    public float mOffsetZ = 5f;
    public float mFov = 30f;
    public float mFarClipPlane = 100f;
    public bool mOrthographic;
    // The model is placed once; afterwards it keeps where it was moved to.
    public bool mPositionInitOnce;
    public bool hasPositionInit;
    public GameObject fx;
    public Camera modelCamera;

    RenderTexture m_Texture;
    bool m_OwnCamera;

    public RenderTexture texture { get { return m_Texture; } }

    public override Texture mainTexture
    {
        get { return m_Texture; }
        set { }
    }

    void LateUpdate()
    {
        if (modelGameObject == null)
            return;
        if (modelCamera == null)
        {
            var go = new GameObject("UIModelCamera_" + name);
            if (root2attachCamera != null)
                go.transform.SetParent(root2attachCamera, false);
            modelCamera = go.AddComponent<Camera>();
            m_OwnCamera = true;
        }
        modelCamera.depth = cameraDepth;
        modelCamera.fieldOfView = mFov;
        modelCamera.farClipPlane = mFarClipPlane;
        modelCamera.orthographic = mOrthographic;
        modelCamera.cullingMask = 1 << modelGameObject.layer;
        if (m_Texture == null || m_Texture.width != width || m_Texture.height != height)
        {
            m_Texture = new RenderTexture(width, height, 16);
            MarkAsChanged();
        }
        modelCamera.targetTexture = m_Texture;

        if (!mPositionInitOnce || !hasPositionInit)
        {
            Transform cam = modelCamera.transform;
            Transform model = modelGameObject.transform;
            model.position = cam.TransformPoint(new Vector3(mOffsetX, mOffsetY, mOffsetZ));
            if (fx != null)
                fx.transform.position = model.position;
            hasPositionInit = true;
        }
    }

    void OnDestroy()
    {
        if (m_OwnCamera && modelCamera != null)
            Destroy(modelCamera.gameObject);
    }
}
