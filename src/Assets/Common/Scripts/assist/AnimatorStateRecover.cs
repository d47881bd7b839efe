/*
 * Keeps an Animator's parameter values and per-layer playing state across its GameObject being
 * disabled and enabled. OnDisable calls Save, which stores the parameters listed in `parameters`
 * and, for each layer, the current or next state and its normalized time. OnEnable calls Recover,
 * which writes the parameters back, plays the saved states and evaluates the animator at once.
 * m_hasSavedValue lets Recover run only after a Save, and LoadState clears it, so each save is
 * restored once. OnBeginPlay records a state by name before the animator itself reports it, and
 * EnableRecover(false) turns off both hooks and drops any pending save.
 */
using UnityEngine;
using System;

namespace UnityAssist
{
    [RequireComponent(typeof(Animator))]
    public class AnimatorStateRecover: MonoBehaviour
    {
        /// <summary>
        /// Snapshot of one layer: either a state name (from OnBeginPlay) or a full path hash (from
        /// the animator), plus the normalized time and the frame on which it was taken.
        /// </summary>
        private class MyAnimatorStateInfo
        {
            public int savedFrame;
            public int fullPathHash;
            public string name;
            public float normalizedTime;

            public static MyAnimatorStateInfo FromAnimatorStateInfo(int savedFrame, AnimatorStateInfo stateInfo)
            {
                MyAnimatorStateInfo info = new MyAnimatorStateInfo();
                info.savedFrame = savedFrame;
                info.fullPathHash = stateInfo.fullPathHash;
                // The name stays null so that LoadState falls back to the hash.
                info.name = null;
                info.normalizedTime = stateInfo.normalizedTime;
                return info;
            }
        }

        [Serializable]
        public class ControllerParameters
        {
            public AnimatorControllerParameterType type;
            public bool savedBool;
            public float savedFloat;
            public int savedInt;
            public string name;
            public int nameHash;

            /// <summary>
            /// Saved values start at the controller's defaults; Save later overwrites only the
            /// field that matches type.
            /// </summary>
            public ControllerParameters(AnimatorControllerParameter parameter)
            {
                savedBool = parameter.defaultBool;
                savedFloat = parameter.defaultFloat;
                savedInt = parameter.defaultInt;
                name = parameter.name;
                nameHash = parameter.nameHash;
                type = parameter.type;
            }
        }

        /// <summary>
        /// Only the parameters listed here are saved and restored. Types other than Bool, Float and
        /// Int, such as triggers, are skipped in both directions.
        /// </summary>
        public ControllerParameters[] parameters;

        private MyAnimatorStateInfo[] m_layerInfos;

        private Animator m_animator;
        private bool m_hasSavedValue = false;
        private bool m_enableRecover = true;

        private Animator animator
        {
            get
            {
                if (m_animator == null)
                {
                    m_animator = GetComponent<Animator>();
                }
                return m_animator;
            }
        }

        void OnDisable()
        {
            if (m_enableRecover)
            {
                Save();
            }
        }


        private void SaveState()
        {
            int savedFrame = Time.frameCount;
            // Reallocating when the layer count changes discards every earlier snapshot, including
            // ones made by OnBeginPlay.
            if (m_layerInfos == null || m_layerInfos.Length != animator.layerCount)
            {
                m_layerInfos = new MyAnimatorStateInfo[animator.layerCount];
            }

            for (int i = 0; i < animator.layerCount; i++)
            {
                // A snapshot taken earlier in this same frame is kept, because savedFrame equals
                // frameCount and is not greater. For example, OnBeginPlay in frame 100 followed by
                // OnDisable in frame 100 keeps the named state that OnBeginPlay stored.
                if (m_layerInfos[i] == null || savedFrame > m_layerInfos[i].savedFrame)
                {
                    AnimatorStateInfo nextStateInfo = animator.GetNextAnimatorStateInfo(i);
                    // A zero hash means no transition is running. During a transition the
                    // destination state is saved, so restoring lands where the animator was
                    // heading.
                    if (nextStateInfo.fullPathHash == 0)
                    {
                        m_layerInfos[i] = MyAnimatorStateInfo.FromAnimatorStateInfo(savedFrame, animator.GetCurrentAnimatorStateInfo(i));
                    }
                    else
                    {
                        m_layerInfos[i] = MyAnimatorStateInfo.FromAnimatorStateInfo(savedFrame, nextStateInfo);
                    }
                }
            }
        }

        void OnEnable()
        {
            if (m_enableRecover)
            {
                Recover();
            }
        }

        [ContextMenu("Save")]
        public void Save()
        {
            // Without a controller there are no layers or parameters to read, and m_hasSavedValue
            // keeps its previous value.
            if (animator.runtimeAnimatorController == null)
            {
                return;
            }
            SaveParametersValue();
            SaveState();

            m_hasSavedValue = true;
        }

        [ContextMenu("Recover")]
        public void Recover()
        {
            if (animator.runtimeAnimatorController == null)
            {
                return;
            }
            // Stops a restore on the first enable, or after a restore or EnableRecover(false),
            // when no fresh Save exists.
            if (!m_hasSavedValue)
            {
                return;
            }

            LoadParametersValue();
            LoadState();

            // Evaluating with zero delta time applies the restored states and parameters right
            // away without advancing the animation.
            animator.Update(0f);
        }

        /// <summary>
        /// Turning recovery off also drops any pending save, so turning it back on later does not
        /// restore old data.
        /// </summary>
        public void EnableRecover(bool enable)
        {
            m_enableRecover = enable;
            if (!enable)
            {
                m_hasSavedValue = false;
            }
        }

        // 在动画刚开始播放时调用
        // 在某些情况下真实的动画根本听到来不及播放，Save就把信息给保存起来了
        public void OnBeginPlay(int layerIndex, string stateName, float normalizedStartTime)
        {
            // The frame stamp makes a SaveState call in this same frame keep this named entry
            // instead of replacing it with what the animator reports.
            int savedFrame = Time.frameCount;
            if (m_layerInfos == null || m_layerInfos.Length != animator.layerCount)
            {
                m_layerInfos = new MyAnimatorStateInfo[animator.layerCount];
            }
            // A layer index out of range is ignored without a warning.
            if (layerIndex >= 0 && layerIndex < m_layerInfos.Length)
            {
                m_layerInfos[layerIndex] = new MyAnimatorStateInfo
                {
                    savedFrame = savedFrame,
                    name = stateName,
                    normalizedTime = normalizedStartTime,
                };
            }
        }

        /// <summary>
        /// True only when the animator's direct parent object is named "HostPlayer".
        /// </summary>
        bool isHostPlayer(Animator animator)
        {
            return animator.transform.parent != null
                && animator.transform.parent.gameObject.name == "HostPlayer";
        }

        private void LoadState()
        {
            // A mismatch only warns; the loop below restores the layers that both sides have.
            if (animator.layerCount != m_layerInfos.Length)
            {
                Debug.LogWarningFormat("LoadState layout count dismatch, animator.layerCount: {0}, m_layerInfos.Length: {1}, on GameObject: {2}",
                    animator.layerCount, m_layerInfos.Length, gameObject.name);
            }

            for (int i = 0; i < animator.layerCount && i < m_layerInfos.Length; i++)
            {
                // A name from OnBeginPlay takes priority over a hash. An entry with neither is
                // skipped, and that layer keeps whatever state it has.
                if (m_layerInfos[i].name != null)
                {
                    animator.Play(m_layerInfos[i].name, i, m_layerInfos[i].normalizedTime);
                }
                else if (m_layerInfos[i].fullPathHash != 0)
                {
                    animator.Play(m_layerInfos[i].fullPathHash, i, m_layerInfos[i].normalizedTime);
                }
            }
            // Clearing the flag here makes each Save restore at most once.
            m_hasSavedValue = false;
        }

        private void SaveParametersValue()
        {
            // Values are read by nameHash here but written back by name in LoadParametersValue, so
            // both must match the controller's parameter.
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].type == AnimatorControllerParameterType.Bool)
                {
                    parameters[i].savedBool = animator.GetBool(parameters[i].nameHash);
                }
                else if (parameters[i].type == AnimatorControllerParameterType.Float)
                {
                    parameters[i].savedFloat = animator.GetFloat(parameters[i].nameHash);
                }
                else if (parameters[i].type == AnimatorControllerParameterType.Int)
                {
                    parameters[i].savedInt = animator.GetInteger(parameters[i].nameHash);
                }
            }
        }

        private void LoadParametersValue()
        {
            if (animator.runtimeAnimatorController == null)
            {
                return;
            }

            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].type == AnimatorControllerParameterType.Bool)
                {
                    animator.SetBool(parameters[i].name, parameters[i].savedBool);
                }
                else if (parameters[i].type == AnimatorControllerParameterType.Float)
                {
                    animator.SetFloat(parameters[i].name, parameters[i].savedFloat);
                }
                else if (parameters[i].type == AnimatorControllerParameterType.Int)
                {
                    animator.SetInteger(parameters[i].name, parameters[i].savedInt);
                }
            }
        }
    }
}
