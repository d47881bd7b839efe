/*
 * Holds a mute flag, m_maxCount and an AudioMixerGroup; it has no behavior.
 */
using UnityEngine;
using UnityEngine.Audio;

public class SoundType : MonoBehaviour {
    public bool m_mute = false;
    public int m_maxCount;
    public AudioMixerGroup audioMixerGroup;
}
