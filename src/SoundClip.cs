/*
 * Caches one audio clip by name and binds it to pooled SoundOne objects, limiting how often and
 * how many times at once it can be bound. The clip is either given directly or loaded
 * asynchronously; sounds bound while loading wait in a list and get the clip when the load
 * callback fires. Each binding installs an end handler that decrements the use count, stamps the
 * release time read by SoundCacheMan's eviction, and returns the sound to the pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundClip : MonoBehaviour
{
    public string m_name;
    [System.NonSerialized]
    public int m_usedCount;
    [System.NonSerialized]
    public float lastReleaseTime;
    private bool m_loading = true;
    public AudioClip m_clip;
    private bool m_destroy;
    private List<SoundOne> m_deferGetSounds = new List<SoundOne>();
    public float m_touchGap = 0.2f;		// 每隔多久才能next请求
    [System.NonSerialized]
    public int m_maxInstanceCount = 5;	// 不切换不需要太多个节奏音效，只要达到无缝切换就即可
    /// <summary>
    /// Starts at -1 so the first Touch always passes the gap check.
    /// </summary>
    private float m_lastTouchTime = -1;

    public string SoundName
    {
        get { return m_name; }
        set { m_name = value; }
    }

    void Start()
    {
    }

    void OnDestroy()
    {
        m_destroy = true;
    }

    // 内部自动调用
    public void InitWithPrefab(string name)
    {
        m_name = name;
        System.Action<Object> cb = (asset) =>
        {
            m_loading = false;
            // A failed load leaves m_clip null with loading finished, so every later Touch fails.
            if (asset == null || m_destroy)
            {
                m_deferGetSounds.Clear();
                return;
            }
            m_clip = asset as AudioClip;

            // delay init
            foreach (var sone in m_deferGetSounds)
            {
                var go = sone.gameObject;
                AudioSource audio = go.GetComponent<AudioSource>();
                audio.clip = m_clip;
                // Sounds asked to play during the load get PlayDo once the clip is assigned.
                if (sone.IsPlaying)
                {
                    sone.PlayDo();
                }
            }

            m_deferGetSounds.Clear();
        };

        AssetUtility.ResourceManager.AsyncLoadResourceAndCleanUp(name, false, false, cb, 0);
    }

    public void InitWithPrefab(string name, AudioClip clip)
    {
        m_name = name;
        m_clip = clip;
        m_loading = false;
    }

    //---------------------------------
    // usage: for SoundMan use
    public bool Touch(SoundOne soundone)
    {
        var auSource = soundone.GetComponent<AudioSource>();
        auSource.clip = null;
        soundone.SetEndHandler(null);

        // Example with the 0.2 s gap: touches at 1.0 s and 1.1 s, and the second fails. The clip
        // and handler are cleared first, so a rejected sound goes back to the pool empty.
        if (Time.time - m_lastTouchTime < m_touchGap)
        {
            return false;
        }

        if (m_usedCount >= m_maxInstanceCount)
        {
            return false;
        }

        if (!m_loading && m_clip == null)
        {
            return false;
        }

        if (m_loading)
        {
            m_deferGetSounds.Add(soundone);
        }
        else
        {
            auSource.clip = m_clip;
        }

        soundone.gameObject.name = SoundName;
        soundone.SetEndHandler(OnSoundLifeEnd);
        ++m_usedCount;

        var tr = soundone.transform;
        tr.localPosition = Vector3.zero;
        tr.localRotation = Quaternion.identity;
        tr.localScale = Vector3.one;
        m_lastTouchTime = Time.time;
        return true;
    }

    //---------------------------------
    void OnSoundLifeEnd(SoundOne soundone, bool isDestroy)
    {
        --m_usedCount;
        m_deferGetSounds.Remove(soundone);
        lastReleaseTime = Time.time;
        var auSource = soundone.GetComponent<AudioSource>();
        auSource.clip = null;
        soundone.SetEndHandler(null);
        if (!isDestroy)
        {
            SoundCacheMan.Instance.GiveBack(soundone);
        }
    }
};
