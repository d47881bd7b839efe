/*
 * Holds an inspector-set array of animation clips and resolves them by the clip's own name. The
 * name-to-clip map is built on the first Find and never rebuilt, so changes to m_Clips after that
 * first lookup are not seen. Message_EmptyClip logs a warning for a missing clip name at most once
 * per name for each component.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace UnityAssist
{
    [DisallowMultipleComponent]
    public class AnimationClipList : MonoBehaviour
    {
        /// <summary>
        /// Null until the first Find call builds it.
        /// </summary>
        private Dictionary<string, AnimationClip> m_clipMap;

        [SerializeField]
        AnimationClipList.OneAnimationClip[] m_Clips;

        /// <summary>
        /// Names already warned about by Message_EmptyClip; created on its first call.
        /// </summary>
        private HashSet<string> loggedEmptyClipSet;

        [Serializable]
        private struct OneAnimationClip
        {
            public AnimationClip clip;
        }

        /// <summary>
        /// Returns null when no clip with that name was in the array at build time.
        /// </summary>
        public AnimationClip Find(string clipName)
        {
            if (m_clipMap == null)
            {
                BuildClipMap();
            }
            AnimationClip clip;
            if (m_clipMap.TryGetValue(clipName, out clip))
            {
                return clip;
            }

            return null;
        }

        private void BuildClipMap()
        {
            m_clipMap = new Dictionary<string, AnimationClip>();
            if (m_Clips != null)
            {
                for (int i = 0; i < m_Clips.Length; i++)
                {
                    AnimationClipList.OneAnimationClip oneClip = m_Clips[i];
                    AnimationClip clip = oneClip.clip;
                    // Empty slots in the array are skipped.
                    if (clip != null)
                    {
                        string name = clip.name;
                        // The first clip with a given name wins; later clips with the same name
                        // only produce a warning.
                        if (m_clipMap.ContainsKey(name))
                        {
                            Debug.LogWarningFormat("duplicated clip name '{0}' in AnimationClip on: {1}", name, gameObject.name);
                        }
                        else
                        {
                            m_clipMap[clip.name] = clip;
                        }
                    }
                }
            }
        }

        public void Message_EmptyClip(string name)
        {
            if (loggedEmptyClipSet == null)
            {
                loggedEmptyClipSet = new HashSet<string>();
            }

            // Repeat calls for the same name stay silent for the rest of this component's life.
            if (!loggedEmptyClipSet.Contains(name))
            {
                Debug.LogWarning("Empty AnimationClip: " + name + "  @ " + gameObject.name , gameObject);
                loggedEmptyClipSet.Add(name);
            }
        }        
    }
}
