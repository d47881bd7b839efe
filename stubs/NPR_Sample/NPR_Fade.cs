// Stand-in for NPR_Fade, the screen fade transition of the NPR_Sample asset package: nothing is drawn; a change calls its action once fadeTime has passed.
using UnityEngine;
using UnityEngine.Events;

public class NPR_Fade : MonoBehaviour
{
    public Shader NPR_Fade_Shader;
    public float fadeTime = 1f;

    UnityAction m_OnChanged;
    float m_Left;

    public void DoChange(UnityAction onChanged, bool fadeOut, bool fadeIn)
    {
        m_OnChanged = onChanged;
        m_Left = fadeTime;
    }

    void Update()
    {
        if (m_OnChanged == null)
            return;
        m_Left -= Time.deltaTime;
        if (m_Left > 0f)
            return;
        UnityAction onChanged = m_OnChanged;
        m_OnChanged = null;
        onChanged();
    }
}
