// Stand-in for NGUI's UIRoot: the UI's height in virtual pixels from the screen's, and the scale that maps them to the camera.
using System.Collections.Generic;
using UnityEngine;

public partial class UIRoot : MonoBehaviour
{
    public enum Scaling
    {
        Flexible,
        Constrained,
        ConstrainedOnMobiles,
    }

    static readonly List<UIRoot> s_Roots = new List<UIRoot>();

    public Scaling scalingStyle;
    public int manualHeight = 720;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;
    public bool adjustByDPI;
    public bool shrinkPortraitUI;

    bool constrained
    {
        get
        {
            if (scalingStyle == Scaling.ConstrainedOnMobiles)
                return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
            return scalingStyle == Scaling.Constrained;
        }
    }

    // The UI's height in virtual pixels: the manual height when constrained, otherwise the
    // screen's height kept between the minimum and the maximum.
    public int activeHeight
    {
        get
        {
            if (constrained)
                return manualHeight;
            int h = Screen.height;
            if (shrinkPortraitUI && Screen.height > Screen.width)
                h = (int)System.Math.Round((float)h * Screen.height / Screen.width);
            return System.Math.Max(minimumHeight, System.Math.Min(maximumHeight, h));
        }
    }

    // Virtual pixels per screen pixel.
    public float pixelSizeAdjustment { get { return GetPixelSizeAdjustment(Screen.height); } }

    public float GetPixelSizeAdjustment(int height)
    {
        height = System.Math.Max(2, height);
        return (float)activeHeight / height;
    }

    public static float GetPixelSizeAdjustment(GameObject go)
    {
        for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
        {
            var root = t.GetComponent<UIRoot>();
            if (root != null)
                return root.pixelSizeAdjustment;
        }
        return 1f;
    }

    // Sends the message to every object under every UI root.
    public static void Broadcast(string funcName)
    {
        Broadcast(funcName, null);
    }

    public static void Broadcast(string funcName, object param)
    {
        foreach (UIRoot root in s_Roots.ToArray())
            foreach (Transform t in root.gameObject.GetComponentsInChildren<Transform>())
                t.SendMessage(funcName, param, SendMessageOptions.DontRequireReceiver);
    }

    void OnEnable()
    {
        s_Roots.Add(this);
    }

    void OnDisable()
    {
        s_Roots.Remove(this);
    }

    void Start()
    {
        UpdateScale();
    }

    void Update()
    {
        UpdateScale();
    }

    // The UI camera's orthographic view is two units high: the root shrinks the active height into it.
    void UpdateScale()
    {
        float size = 2f / activeHeight;
        Vector3 s = transform.localScale;
        if (s.x != size || s.y != size || s.z != size)
            transform.localScale = new Vector3(size, size, size);
    }
}
