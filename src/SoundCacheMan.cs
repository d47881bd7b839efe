/*
 * Pools audio playback and routes it by sound type. Each request names a registered type and a
 * clip, gets a pooled SoundOne, and is admitted only if the type's playing count and priorities
 * allow it. Active sounds are parented under their type's GameObject, idle ones under a pool node,
 * and SoundClip entries cached by clip name sit under a clips node. InitSoundType must run for a
 * type before any request, mute or cap call on it, because GetSoundType returns null for unknown
 * names. Every 60 frames Update evicts at most one long-idle clip and trims the idle pool to its
 * cap.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Audio;

public class SoundCacheMan : MonoBehaviour
{
    /// <summary>
    /// Set by Instance, either to a manager already in the scene or to a newly created one.
    /// </summary>
    static SoundCacheMan s_instance = null;
    private Transform m_unusedSoundOne;
    /// <summary>
    /// Clip cache keyed by name; entries are added in RequestSoundInner and dropped by Update once
    /// unused for over 10 seconds.
    /// </summary>
    private Dictionary<string, SoundClip> m_SoundClips = new Dictionary<string, SoundClip>();
    private Dictionary<string, SoundType> m_SoundTypes = new Dictionary<string, SoundType>();
    /// <summary>
    /// Cap on idle pooled sounds; Update destroys the surplus.
    /// </summary>
    private int m_maxUnusedSoundone = 10;
    private Transform m_clips;
    public static GameObject goPrefab;
    public static AudioMixer audioMixer;

    public static SoundCacheMan Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = FindObjectOfType(typeof(SoundCacheMan)) as SoundCacheMan;
                if (s_instance == null)
                {
                    GameObject go = new GameObject("SoundMan");
                    // Awake runs inside AddComponent, so the pool and clips nodes exist before the
                    // new instance is returned.
                    s_instance = go.AddComponent<SoundCacheMan>();
                    DontDestroyOnLoad(go);
                }
            }

            return s_instance;
        }
    }
    public int maxUnusedSoundCount
    {
        get { return m_maxUnusedSoundone; }
        set
        {
            // Zero or negative values are ignored, keeping the previous cap.
            if (value > 0)
            {
                m_maxUnusedSoundone = value;
            }
        }
    }

    void Awake()
    {
        GameObject go = new GameObject("unused SoundOne");
        m_unusedSoundOne = go.transform;
        m_unusedSoundOne.parent = transform;
        go = new GameObject("clips");
        m_clips = go.transform;
        m_clips.parent = transform;
    }

    void Start()
    {
    }

    void Update()
    {
        // Runs every 60th frame, which is once per second at 60 fps.
        if (Time.frameCount % 60 == 0)
        {
            for (int i = 0; i < m_clips.childCount; ++i)
            {
                Transform tr = m_clips.GetChild(i);
                var clip = tr.GetComponent<SoundClip>();
                // A clip with no live sounds is evicted 10 seconds after its last release; one
                // whose Touch never succeeded keeps lastReleaseTime at 0, so it goes once
                // Time.time passes 10. The break limits eviction to one clip per pass.
                if (clip.m_usedCount == 0 && Time.time - clip.lastReleaseTime > 10)
                {
                    RemoveSound(clip.SoundName);
                    GameObject.Destroy(clip.gameObject);
                    break;
                }
            }

            // Surplus count, e.g. 14 idle with a cap of 10 gives 4. Removal takes the lowest child
            // indexes while GetAudioSourceFromCache reuses the highest, so the objects returned
            // earliest go first.
            var numNeedReove = m_unusedSoundOne.childCount - m_maxUnusedSoundone;
            if (numNeedReove > 0)
            {
                // Children are gathered into an array first so the index walk is not mixed with
                // destruction.
                var removegos = new GameObject[numNeedReove];
                for (int i = 0; i < numNeedReove; ++i)
                {
                    var gotr = m_unusedSoundOne.GetChild(i);
                    removegos[i] = gotr.gameObject;
                }

                foreach (GameObject gameobj in removegos)
                {
                    GameObject.Destroy(gameobj);
                }
            }
        }

    }

    // no fadein, anytime play, use to ui interaction feedback
    public void PlayUISound(AudioClip clip, float volume, float pitch)
    {
        // Uses the fixed type "UI" at priority 10, so InitSoundType for "UI" must have run; a
        // rejected request returns null and nothing plays.
        var soundOne = RequestSound(clip, "UI", 10);
        if (soundOne != null)
        {
            soundOne.volume = volume;
            soundOne.GetComponent<AudioSource>().pitch = pitch;
            soundOne.Play(0, false, null);
        }
    }

    //---------------------------------
    public SoundOne RequestSound(string name, string soundType, int priority)
    {
        // Without a clip, a new cache entry loads the asset by name asynchronously.
        return RequestSoundInner(name, null, soundType, priority);
    }

    //---------------------------------
    public SoundOne RequestSound(AudioClip clip, string soundType, int priority)
    {
        // The clip's name becomes the cache key, so different clips sharing a name share one entry
        // and the first clip cached is the one played.
        return RequestSoundInner(clip.name, clip, soundType, priority);
    }
    //---------------------------------
    public SoundOne RequestSoundInner(string name, AudioClip clip, string soundType, int priority)
    {
        SoundType type = this.GetSoundType(soundType);
        Transform soundtypeTr = type.transform;
        int childCount = soundtypeTr.childCount;
        // Admission control only starts once the type holds maxCount children; idle children count
        // here but not in numPlaying.
        if (childCount >= type.m_maxCount)
        {
            int maxPriority = -1;
            SoundOne maxsoundone = null;
            int numPlaying = 0;
            //遍历，统计音量非静音但正在播放的声音，找出最低优先级
            for (int i = 0; i < childCount; ++i)
            {
                Transform tr = soundtypeTr.GetChild(i);
                SoundOne soundone = tr.GetComponent<SoundOne>();
                //正在播放的声音
                if (soundone.IsPlaying)
                {
                    ++numPlaying;
                    // AudioSource priority runs from 0 (most important) to 256 (least), so the
                    // largest number marks the least important playing sound.
                    if (soundone.GetComponent<AudioSource>().priority > maxPriority)
                    {
                        maxPriority = soundone.GetComponent<AudioSource>().priority;
                        maxsoundone = soundone;
                    }
                }
            }
            // Example: maxCount 3 with playing priorities 10, 128 and 50; a request at 60 stops
            // the 128 sound, while a request at 128 or higher gets null.
            if (numPlaying >= type.m_maxCount)
            {
                //优先级较低的声音要停止or失败
                if (priority >= maxPriority)
                {
                    //请求的优先级低于现有正在播放的声音的优先级
                    return null;
                }
                maxsoundone.Stop(1.0f);
            }

        }

        // The entry is cached before Touch is tried, so it stays even if this request fails, until
        // Update evicts it.
        SoundClip addin = null;
        if (!m_SoundClips.TryGetValue(name, out addin))
        {
            addin = new GameObject(name).AddComponent<SoundClip>();
            addin.transform.parent = m_clips;
            m_SoundClips[name] = addin;
            if (clip != null)
                addin.InitWithPrefab(name, clip);
            else
                addin.InitWithPrefab(name);
            addin.gameObject.SetActive(false);
        }

        // Settings are reapplied each time because a pooled object keeps whatever its previous use
        // left, such as a UI pitch.
        var back = GetAudioSourceFromCache();

        back.mute = type.m_mute;
        back.GetComponent<AudioSource>().priority = priority;
        back.GetComponent<AudioSource>().pitch = 1f;
        back.m_type = soundType;
        // Reparenting makes this sound count toward the type's childCount checked above.
        back.transform.parent = type.transform;

        back.SetAudioMixerGroup(type.audioMixerGroup);

        // On failure the object goes straight back to the pool and the caller gets null.
        if (!addin.Touch(back))
        {
            GiveBack(back);
            return null;
        }

        return back;
    }

    //---------------------------------
    private SoundOne GetAudioSourceFromCache()
    {
        SoundOne one = null;
        // Empty pool: build a new object from goPrefab if set, else a bare GameObject; the code
        // below expects an AudioSource on it once SoundOne is added.
        if (m_unusedSoundOne.childCount == 0)
        {
            GameObject go = null;
            if (goPrefab == null)
            {
                go = new GameObject("sound");
            }
            else
            {
                go = GameObject.Instantiate(goPrefab);
                go.name = "sound";
            }
            one = go.AddComponent<SoundOne>();
        }
        else
        {
            // Takes the last child, the most recently returned one.
            one = m_unusedSoundOne.GetChild(m_unusedSoundOne.childCount - 1).GetComponent<SoundOne>();
        }
        one.gameObject.SetActive(true);
        {
            var auSource = one.GetComponent<AudioSource>();
            auSource.enabled = true;
        }
        return one;
    }

    //---------------------------------
    public void GiveBack(SoundOne soundone)
    {
        // Renaming, reparenting and deactivating mark it idle until GetAudioSourceFromCache
        // activates it again.
        soundone.gameObject.name = "sound";
        soundone.transform.parent = m_unusedSoundOne;
        soundone.gameObject.SetActive(false);
    }

    //---------------------------------
    public void RemoveSound(string name)
    {
        // Only drops the cache key; the caller destroys the GameObject.
        m_SoundClips.Remove(name);
    }

    //---------------------------------
    public bool GetMute(string soundType)
    {
        SoundType type = GetSoundType(soundType);
        return type.m_mute;
    }

    //---------------------------------
    public void SetMute(string soundType, bool bMute, bool instant)
    {
        // The type's flag applies to sounds requested later; instant also updates every sound
        // currently under the type.
        SoundType type = GetSoundType(soundType);
        type.m_mute = bMute;
        if (instant)
        {
            var sound_type_transform = type.transform;
            int childCount = sound_type_transform.childCount;
            for (int i = 0; i < childCount; ++i)
            {
                SoundOne soundone = sound_type_transform.GetChild(i).GetComponent<SoundOne>();
                AudioSource auSource = soundone.GetComponent<AudioSource>();
                soundone.mute = bMute;
            }
        }
    }

    //---------------------------------
    public void SetVolumeMaxCount(string soundType, int maxCount)
    {
        // Takes effect on the next request; sounds already under the type are not stopped.
        SoundType type = GetSoundType(soundType);
        type.m_maxCount = maxCount;
    }

    //---------------------------------
    private SoundType GetSoundType(string soundType)
    {
        // Returns null for a type never registered through InitSoundType.
        SoundType type = null;
        m_SoundTypes.TryGetValue(soundType, out type);
        return type;
    }

    //---------------------------------
    public void InitSoundType(string soundType, string mixerGroupPath, int maxCount)
    {
        var typeGo = new GameObject(soundType);
        var soundtype = typeGo.AddComponent<SoundType>();
        typeGo.transform.parent = this.transform;
        soundtype.m_mute = false;
        soundtype.m_maxCount = maxCount;

        // Without a global audioMixer, or when the path matches nothing, the type keeps a null
        // mixer group; with several matches the first is used.
        if (audioMixer)
        {
            var Group = audioMixer.FindMatchingGroups(mixerGroupPath);
            if (Group.Length < 1)
            {
                UnityEngine.Debug.LogWarningFormat("Can not find {0} audioMixerGroup", soundType);
            }
            else
            {
                soundtype.audioMixerGroup = Group[0];
            }
        }

        m_SoundTypes[soundType] = soundtype;
    }

    //---------------------------------
    class REC
    {
        public REC(GameObject go_) { this.go = go_; }
        public GameObject go;
    }
};
