// Stand-in for NGUI's TweenVolume: changes its audio source's volume.
using UnityEngine;

public partial class TweenVolume : UITweener
{
    float m_From = 1f;
    float m_To = 1f;
    AudioSource m_Source;

    public AudioSource audioSource
    {
        get { return m_Source != null ? m_Source : (m_Source = gameObject.GetComponent<AudioSource>()); }
    }

    public float value
    {
        get { return audioSource != null ? audioSource.volume : 0f; }
        set
        {
            if (audioSource != null)
                audioSource.volume = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = m_From + (m_To - m_From) * factor;
    }

    public static TweenVolume Begin(GameObject go, float duration, float targetVolume)
    {
        TweenVolume tween = Begin<TweenVolume>(go, duration);
        tween.m_From = tween.value;
        tween.m_To = targetVolume;
        return tween;
    }

    public void SetStartToCurrentValue()
    {
        m_From = value;
    }

    public void SetEndToCurrentValue()
    {
        m_To = value;
    }
}
