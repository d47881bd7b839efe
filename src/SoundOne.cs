/*
 * Plays one clip on an AudioSource with optional fade-in, fade-out and end notification. Play
 * copies settings onto the source, sets up a fade, stores an optional Lua callback and starts the
 * clip. For a non-looping clip, an Invoke schedules the end after the clip's length. Update steps
 * currentVolume toward m_fadeDestVolume each frame and ends the sound once it has stopped and
 * faded to zero.
 */
using UnityEngine;
using LuaInterface;
using UnityEngine.Audio;

//==============================
public class SoundOne : MonoBehaviour
{
    private float m_volume = 1.0f;
    private float m_currentVolume = 1;
    private float m_fadeDestVolume = 1;
    private float m_volumeSpeed = 1;
    private float m_minDistance     = 1.0f;
    private float m_maxDistance     = 25.0f;
    private SoundEventHandler m_OnLifeEnd;
    private AudioSource m_audio;
    public bool m_playing;
    private float m_duration;
    private bool m_loop;
    private LuaRegistryRef m_cbref;
    private bool m_mute;
    public string m_type;
    private float m_spatialBlend = 0f;

    public bool IsPlaying
    {
        get { return m_playing; }
        set { m_playing = value; }
    }

    void Awake()
    {
        AudioSource audio = gameObject.GetComponent<AudioSource>();
        if (audio == null)
        {
            m_audio = gameObject.AddComponent<AudioSource>();
        }
        else
        {
            m_audio = audio;
        }
    }

    private void Update()
    {
        // Moves by volumeSpeed per second toward the target and snaps to it on the last step, so
        // it never overshoots. For example, volume 0.8 with fadeTime 2 gives speed 0.4, so a 0.05
        // s frame adds 0.02.
        if (m_volumeSpeed > 0 && m_currentVolume != m_fadeDestVolume)
        {
            float d = ((m_fadeDestVolume - m_currentVolume) > 0.0f ? 1f : -1f);
            float s = d * m_volumeSpeed * Time.deltaTime;
            if (Mathf.Abs(s) < Mathf.Abs(m_fadeDestVolume - m_currentVolume))
            {
                currentVolume += s;
            }
            else
            {
                currentVolume = m_fadeDestVolume;
            }
        }

        // Completes a fade-out started by Stop: once IsPlaying is cleared and the volume reaches
        // zero, pending end calls are dropped and the sound ends with isOver false.
        if (!IsPlaying && m_fadeDestVolume == 0.0f && currentVolume == 0.0f)
        {
            if (this.IsInvoking())
            {
                this.CancelInvoke();
            }
            this.LifeEnd(false);
        }
    }

    public float volume
    {
        get { return m_volume; }
        set
        {
            m_volume = value;
        }
    }

    public float currentVolume
    {
        get { return m_currentVolume; }
        set
        {
            m_currentVolume = value;
            UpdateAudioSourceVolume();
        }
    }

    public bool mute
    {
        get
        {
            return m_mute;
        }
        set
        {
            m_mute = value;
            UpdateAudioSourceVolume();
        }
    }

    public float minDistance
    {
        get
        {
            return m_minDistance;
        }

        set
        {
            m_minDistance = value;
        }
    }

    public float maxDistance
    {
        get
        {
            return m_maxDistance;
        }

        set
        {
            m_maxDistance = value;
        }
    }

    public float SpatialBlend
    {
        get
        {
            return m_spatialBlend;
        }
        set
        {
            m_spatialBlend = value;
        }
    }

    public void SetEndHandler(SoundEventHandler handler)
    {
        m_OnLifeEnd = handler;
    }

    // fadeTime in seconds, 0 if immediatly, otherwisw volume from 0 to volume drived by volumeSpeed
    public void Play(float fadeTime, bool loop, LuaRegistryRef cbref = null)
    {
        // Releases any earlier callback ref before it is replaced; the pointer check skips the
        // release when the Lua state is gone.
        if (m_cbref != null)
        {
            if (wLua.L.L != System.IntPtr.Zero)
                m_cbref.Unref(wLua.L.L);
            m_cbref = null;
        }

        m_playing = true;
        m_loop = loop;
        m_audio.loop = m_loop;
        m_audio.maxDistance = maxDistance;
        m_audio.minDistance = minDistance;
        m_audio.spatialBlend = m_spatialBlend;
        // With a fade, volume rises from 0 at volume/fadeTime per second; without one it starts at
        // full volume, and speed 0 turns off the fade step in Update.
        if (fadeTime > 0)
        {
            this.currentVolume = 0;
            this.m_volumeSpeed = this.volume / fadeTime;
            m_fadeDestVolume = this.volume;
        }
        else
        {
            this.currentVolume = this.volume;
            this.m_volumeSpeed = 0;
            m_fadeDestVolume = this.volume;
        }

        // Looping sounds get no scheduled end, so a callback passed here is logged, released and
        // dropped.
        if (m_loop && cbref != null)
        {
            Debug.LogError("Loop sound should not be set over callback!");
            cbref.Unref(wLua.L.L);
            cbref = null;
        }
        m_cbref = cbref;

        PlayDo();
    }

    public void PlayDo()
    {
        if (m_audio.clip != null)
        {
            m_audio.Play();
            // Cancels earlier scheduled ends so a replayed sound does not end on the old timer;
            // with no clip, nothing starts and no end is scheduled.
            if (this.IsInvoking())
            {
                this.CancelInvoke();
            }
            m_duration = m_audio.clip.length;
            if (!m_loop)
            {
                base.Invoke("LifeEndNormal", m_duration);
            }
        }
    }

    // if fadeTime <= 0 end immediatly, otherwise decrease volume to 0 first then end
    public void Stop(float fadeTime)
    {
        if (!IsPlaying)
        {
            return;
        }

        IsPlaying = false;
        if (fadeTime <= 0)
        {
            if (this.IsInvoking())
            {
                this.CancelInvoke();
            }
            LifeEnd(false);
        }
        else
        {
            // Fades from the present level, not from volume, so the fade-out lasts fadeTime
            // seconds before Update calls LifeEnd.
            m_volumeSpeed = currentVolume / fadeTime;
            m_fadeDestVolume = 0;
        }
    }

    public void SetAudioMixerGroup(AudioMixerGroup mixerGroup)
    {
        m_audio.outputAudioMixerGroup = mixerGroup;
    }

    protected void LifeEnd(bool isOver)
    {
        IsPlaying = false;
        if (m_OnLifeEnd != null)
        {
            m_OnLifeEnd(this, false);
        }
        m_audio.Stop();
        if (m_cbref != null && wLua.L != null)
        {
            // Pushes the stored Lua function, releases its ref, pushes isOver and calls it, so it
            // runs at most once.
            m_cbref.PushValue(wLua.L.L);
            m_cbref.Unref(wLua.L.L);
            LuaDLL.lua_pushboolean(wLua.L.L, isOver);
            wLua.L.Call(1);
            m_cbref = null;
        }
    }

    protected void LifeEndNormal()
    {
        // IsPlaying is still true when the clip timer fires during normal play, so the callback
        // gets true; it gets false if Stop already ran.
        LifeEnd(IsPlaying);
    }

    void OnDestroy()
    {
        // Only a sound destroyed while still playing notifies the handler, and it passes true.
        if (!IsPlaying)
        {
            return;
        }
        IsPlaying = false;
        if (this.IsInvoking())
        {
            this.CancelInvoke();
        }
        if (m_OnLifeEnd != null)
        {
            m_OnLifeEnd(this, true);
        }
    }

    private void UpdateAudioSourceVolume()
    {
        if (this.GetComponent<AudioSource>() != null)
        {
            // Mute writes 0 to the source but keeps m_currentVolume, so unmuting restores the
            // earlier level.
            this.GetComponent<AudioSource>().volume = m_mute ? 0 : m_currentVolume;
        }
    }
};
