using UnityEngine;

// The main camera with a second camera behind it for post effects: the main camera draws the
// layers of CullMask, postCam those of PostCullMask through postShader.
public class MainPostCamera : MonoBehaviour
{
    public Shader postShader;
    public Camera postCam;
    private int m_cullMask = -1;
    private int m_postCullMask;

    public int CullMask
    {
        get { return m_cullMask; }
        set
        {
            m_cullMask = value;
            Camera cam = GetComponent<Camera>();
            if (cam != null)
            {
                cam.cullingMask = value;
            }
        }
    }

    public int PostCullMask
    {
        get { return m_postCullMask; }
        set
        {
            m_postCullMask = value;
            if (postCam != null)
            {
                postCam.cullingMask = value;
            }
        }
    }
}
