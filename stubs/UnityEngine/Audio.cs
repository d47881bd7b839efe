// Stand-in for UnityEngine's audio classes: sources, clips and mixers keep their values and
// playing state; no sound is made, so what is read back from the output is silence.
using System.Collections.Generic;
using UnityEngine.Audio;

namespace UnityEngine
{
    public enum AudioRolloffMode
    {
    }

    public enum AudioVelocityUpdateMode
    {
    }

    public enum FFTWindow
    {
        Rectangular = 0,
    }

    public sealed partial class AudioClip : Object
    {
        public int channels { get; internal set; }

        public int frequency { get; internal set; }

        public int samples { get; internal set; }

        public float length { get { return frequency == 0 ? 0f : (float)samples / frequency; } }

        // A clip is here as soon as it is loaded.
        public bool isReadyToPlay { get { return true; } }

        float[] m_Data;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, m_Data = new float[lengthSamples * channels] };
        }

        public bool GetData(float[] data, int offsetSamples)
        {
            if (m_Data == null)
                return false;
            int n = System.Math.Max(0, System.Math.Min(data.Length, m_Data.Length - offsetSamples * channels));
            System.Array.Copy(m_Data, offsetSamples * channels, data, 0, n);
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            if (m_Data == null)
                return false;
            int n = System.Math.Max(0, System.Math.Min(data.Length, m_Data.Length - offsetSamples * channels));
            System.Array.Copy(data, 0, m_Data, offsetSamples * channels, n);
            return true;
        }
    }

    public sealed partial class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public bool isPlaying { get; private set; }

        public float time { get; set; }

        public int timeSamples { get; set; }

        public float volume { get; set; } = 1f;

        public float pitch { get; set; } = 1f;

        public bool loop { get; set; }

        public bool mute { get; set; }

        public bool playOnAwake { get; set; }

        public int priority { get; set; }

        public bool bypassEffects { get; set; }

        public bool ignoreListenerPause { get; set; }

        public bool ignoreListenerVolume { get; set; }

        public float dopplerLevel { get; set; }

        public float spread { get; set; }

        public float spatialBlend { get; set; }

        public float minDistance { get; set; }

        public float maxDistance { get; set; }

        public AudioRolloffMode rolloffMode { get; set; }

        public AudioVelocityUpdateMode velocityUpdateMode { get; set; }

        public void Play()
        {
            isPlaying = true;
            time = 0f;
            timeSamples = 0;
        }

        public void PlayDelayed(float delay)
        {
            Play();
        }

        public void PlayScheduled(double time)
        {
            Play();
        }

        public void SetScheduledStartTime(double time)
        {
        }

        public void SetScheduledEndTime(double time)
        {
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
            time = 0f;
            timeSamples = 0;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
        }

        public void GetOutputData(float[] samples, int channel)
        {
            System.Array.Clear(samples, 0, samples.Length);
        }

        public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
        {
            System.Array.Clear(samples, 0, samples.Length);
        }

        public AudioMixerGroup outputAudioMixerGroup { get; set; }
    }

    public sealed partial class AudioListener : Behaviour
    {
    }
}

namespace UnityEngine.Audio
{
    public enum AudioMixerUpdateMode
    {
    }

    public partial class AudioMixer : Object
    {
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();

        public AudioMixerGroup outputAudioMixerGroup { get; set; }

        public AudioMixerUpdateMode updateMode { get; set; }

        // A mixer here has no groups or snapshots of its own.
        public AudioMixerGroup[] FindMatchingGroups(string subPath)
        {
            return new AudioMixerGroup[0];
        }

        public AudioMixerSnapshot FindSnapshot(string name)
        {
            return null;
        }

        public void TransitionToSnapshots(AudioMixerSnapshot[] snapshots, float[] weights, float timeToReach)
        {
        }

        public bool SetFloat(string name, float value)
        {
            m_Floats[name] = value;
            return true;
        }

        public bool ClearFloat(string name)
        {
            return m_Floats.Remove(name);
        }
    }

    public partial class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer { get; internal set; }
    }

    public partial class AudioMixerSnapshot : Object
    {
        public AudioMixer audioMixer { get; internal set; }

        public void TransitionTo(float timeToReach)
        {
        }
    }
}
