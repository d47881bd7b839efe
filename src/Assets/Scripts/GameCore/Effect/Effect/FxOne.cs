using UnityEngine;

//==============================
// 一个特效实例：由 FxCacheMan 从缓存中取出，播放完后归还缓存
public class FxOne : MonoBehaviour
{
    private ECGFXEventHandler m_OnLifeEnd;
    private bool m_playing;
    private bool m_started;
    private float m_delay;
    private float m_lifeLeft;
    private float m_keepTime;
    private bool m_stable;
    public int id;

    // 稳定特效：不会到时自动结束，直到 Stop
    public bool Stable
    {
        get { return m_stable; }
        set { m_stable = value; }
    }

    // 保持时间（秒），0 表示以粒子系统的最长生命时间为准
    public float keepTime
    {
        get { return m_keepTime; }
        set { m_keepTime = value; }
    }

    public void SetEndHandler(ECGFXEventHandler handler)
    {
        m_OnLifeEnd = handler;
    }

    public bool IsPlaying()
    {
        return m_playing;
    }

    // delay in seconds before the effect starts
    public void Play(float delay)
    {
        Play2(delay, true);
    }

    public void Play2(float delay, bool forceRestart)
    {
        if (m_playing && !forceRestart)
        {
            return;
        }

        StopParticleSystems();
        m_playing = true;
        m_started = false;
        m_delay = delay;
        m_lifeLeft = m_keepTime > 0 ? m_keepTime : GetParticleSystemsMaxLifeTime();
        if (m_delay <= 0)
        {
            StartPlay();
        }
    }

    // 停止播放，特效仍归使用者所有
    public void StopPlay()
    {
        m_playing = false;
        m_started = false;
        StopParticleSystems();
    }

    // 结束特效，归还缓存
    public void Stop()
    {
        if (!m_playing && m_OnLifeEnd == null)
        {
            return;
        }
        StopPlay();
        LifeEnd(false);
    }

    // the longest a particle system of the effect lasts: its duration and its particles' lifetime
    public float GetParticleSystemsMaxLifeTime()
    {
        float maxLife = 0;
        ParticleSystem[] systems = gameObject.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < systems.Length; ++i)
        {
            maxLife = Mathf.Max(maxLife, systems[i].duration + systems[i].startLifetime);
        }
        return maxLife;
    }

    void Update()
    {
        if (!m_playing)
        {
            return;
        }

        if (!m_started)
        {
            m_delay -= Time.deltaTime;
            if (m_delay > 0)
            {
                return;
            }
            StartPlay();
        }

        if (m_stable || m_lifeLeft <= 0)
        {
            return;
        }
        m_lifeLeft -= Time.deltaTime;
        if (m_lifeLeft <= 0)
        {
            Stop();
        }
    }

    void StartPlay()
    {
        m_started = true;
        ParticleSystem[] systems = gameObject.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < systems.Length; ++i)
        {
            systems[i].Play(false);
        }
    }

    void StopParticleSystems()
    {
        ParticleSystem[] systems = gameObject.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < systems.Length; ++i)
        {
            systems[i].Stop(false);
            systems[i].Clear(false);
        }
    }

    void LifeEnd(bool isDestroy)
    {
        ECGFXEventHandler handler = m_OnLifeEnd;
        m_OnLifeEnd = null;
        if (handler != null)
        {
            handler(this, isDestroy);
        }
    }

    void OnDestroy()
    {
        m_playing = false;
        LifeEnd(true);
    }
}
