using UnityEngine;
using AssetUtility;

/// <summary>
/// 头顶文字：用预加载的HUD字体在对象头顶显示一段文字，到时消失；可带底框，可抖动
/// </summary>
public class HUDText2 : MonoBehaviour
{
    //抖动幅度
    private const float SHAKE_RANGE = 0.05f;

    //PreloadHUDFont 建好的字体
    private static UIFont s_font;

    private UILabel m_label;
    private Vector3 m_origin;
    private float m_lifeTime;
    private float m_elapsed;
    private bool m_hasFrame;
    private bool m_isShake;

    /// <summary>
    /// 用贴图和材质建HUD用的NGUI字体
    /// </summary>
    public static void CreateNGUIFont(string texture, string material)
    {
        Material mat = ResourceManager.LoadResource(material) as Material;
        if (mat == null)
        {
            Debug.LogWarning("HUDText2.CreateNGUIFont: no material " + material);
            return;
        }

        Texture tex = ResourceManager.LoadResource(texture) as Texture;
        if (tex != null)
        {
            mat.mainTexture = tex;
        }

        if (s_font == null)
        {
            GameObject go = new GameObject("HUDText2Font");
            DontDestroyOnLoad(go);
            s_font = go.AddComponent<UIFont>();
        }
        s_font.material = mat;
    }

    /// <summary>
    /// 在parent的origin处显示文字，time秒后消失
    /// </summary>
    public static HUDText2 Show(Transform parent, string text, int fontSize, float time, Vector3 origin, bool hasFrame, bool isShake)
    {
        GameObject go = new GameObject("HUDText2");
        go.transform.parent = parent;
        go.transform.localPosition = origin;

        HUDText2 hud = go.AddComponent<HUDText2>();
        hud.m_label = go.AddComponent<UILabel>();
        hud.m_label.bitmapFont = s_font;
        hud.m_label.fontSize = fontSize;
        hud.m_label.text = text;
        hud.m_origin = origin;
        hud.m_lifeTime = time;
        hud.m_hasFrame = hasFrame;
        hud.m_isShake = isShake;
        return hud;
    }

    public string text
    {
        get { return m_label.text; }
    }

    void Update()
    {
        m_elapsed += Time.deltaTime;
        if (m_elapsed >= m_lifeTime)
        {
            Destroy(gameObject);
            return;
        }

        if (m_isShake)
        {
            float phase = m_elapsed * 60f;
            transform.localPosition = m_origin + new Vector3((float)System.Math.Sin(phase), (float)System.Math.Cos(phase * 1.3f), 0f) * SHAKE_RANGE;
        }
    }
}
