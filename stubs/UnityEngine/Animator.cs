// Stand-in for UnityEngine.Animator and its controller: parameters, the state of each layer
// (Play, CrossFade, time), layer weights and speed work for real; IK, root motion, recording
// and playables only keep their values.
using System.Collections.Generic;
using System.Text;
using UnityEngine.Playables;


namespace UnityEngine
{
    public enum AnimatorControllerParameterType
    {
        Float,
        Int,
        Bool,
        Trigger,
    }

    public enum AnimatorCullingMode
    {
    }

    public enum AnimatorUpdateMode
    {
    }

    public enum AnimatorRecorderMode
    {
    }

    public enum AvatarIKGoal
    {
    }

    public enum AvatarIKHint
    {
    }

    public enum AvatarTarget
    {
    }

    public enum HumanBodyBones
    {
    }

    public partial class Avatar : Object
    {
    }

    public partial struct MatchTargetWeightMask
    {
    }

    // A parameter as the controller asset defines it.
    public partial class AnimatorControllerParameter
    {
        public string name { get; internal set; }

        public int nameHash { get { return Animator.StringToHash(name); } }

        public AnimatorControllerParameterType type { get; internal set; }

        public float defaultFloat { get; internal set; }

        public int defaultInt { get; internal set; }

        public bool defaultBool { get; internal set; }
    }

    // The controller asset: its parameters and its layers, each a list of states whose first is
    // the layer's default state. The game loads it with its prefabs; nothing builds one at run time.
    public partial class RuntimeAnimatorController : Object
    {
        internal sealed class State
        {
            public string name;
            public Motion motion;
        }

        internal sealed class Layer
        {
            public string name;
            public float defaultWeight;
            public State[] states;
        }

        internal readonly AnimatorControllerParameter[] m_Parameters;
        internal readonly Layer[] m_Layers;

        internal RuntimeAnimatorController(AnimatorControllerParameter[] parameters, params Layer[] layers)
        {
            m_Parameters = parameters;
            m_Layers = layers;
        }
    }

    public partial struct AnimatorStateInfo
    {
        public int fullPathHash { get; internal set; }

        public int shortNameHash { get; internal set; }

        public float normalizedTime { get; internal set; }
    }

    public partial struct AnimatorTransitionInfo
    {
    }

    public partial struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }

        public float weight { get; internal set; }
    }

    public partial class Animator : Behaviour
    {
        // A state being played on a layer and the time it has played, in seconds.
        sealed class Run
        {
            public readonly int layer;
            public readonly RuntimeAnimatorController.State state;
            public float time;

            public Run(int layer, RuntimeAnimatorController.State state, float time)
            {
                this.layer = layer;
                this.state = state;
                this.time = time;
            }

            public float length
            {
                get
                {
                    var clip = state.motion as AnimationClip;
                    return clip != null && clip.length > 0f ? clip.length : 1f;
                }
            }
        }

        sealed class LayerRun
        {
            public Run current;
            public Run next;
            public float fade;
            public float fadeDuration;
            public float weight;
        }

        RuntimeAnimatorController m_Controller;
        LayerRun[] m_Layers = new LayerRun[0];
        readonly Dictionary<int, double> m_Values = new Dictionary<int, double>();
        readonly Dictionary<int, Vector3> m_Vectors = new Dictionary<int, Vector3>();
        readonly Dictionary<int, Quaternion> m_Quaternions = new Dictionary<int, Quaternion>();
        float m_Speed = 1f;
        bool m_Bound;
        float m_Clock;

        // Unity's hash of a name: the CRC-32 of its UTF-8 bytes.
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for (int k = 0; k < 8; ++k)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        bool Live { get { return enabled && gameObject.activeInHierarchy; } }

        // The engine starts the controller afresh each time the Animator comes back to life
        // (enabled on an active object): parameters and states return to the controller's
        // defaults. While alive it plays on with the game clock. Every call first catches up.
        void Sync()
        {
            bool live = Live;
            if (live && !m_Bound)
                Rebind();
            else if (live)
                Step(Time.time - m_Clock);
            m_Bound = live;
            m_Clock = Time.time;
        }

        internal override void OnEnabledChanged()
        {
            Sync();
        }

        public void Rebind()
        {
            m_Values.Clear();
            m_Vectors.Clear();
            m_Quaternions.Clear();
            if (m_Controller == null)
            {
                m_Layers = new LayerRun[0];
                return;
            }
            foreach (var p in m_Controller.m_Parameters)
            {
                double value = p.type == AnimatorControllerParameterType.Float ? p.defaultFloat
                    : p.type == AnimatorControllerParameterType.Int ? p.defaultInt
                    : p.defaultBool ? 1 : 0;
                m_Values[p.nameHash] = value;
            }
            var layers = m_Controller.m_Layers;
            m_Layers = new LayerRun[layers.Length];
            for (int i = 0; i < layers.Length; ++i)
            {
                m_Layers[i] = new LayerRun { weight = layers[i].defaultWeight };
                if (layers[i].states.Length > 0)
                    m_Layers[i].current = new Run(i, layers[i].states[0], 0f);
            }
        }

        void Step(float deltaTime)
        {
            deltaTime *= m_Speed;
            foreach (var layer in m_Layers)
            {
                if (layer.current != null)
                    layer.current.time += deltaTime;
                if (layer.next == null)
                    continue;
                layer.next.time += deltaTime;
                layer.fade += deltaTime;
                if (layer.fade >= layer.fadeDuration)
                {
                    layer.current = layer.next;
                    layer.next = null;
                }
            }
        }

        public void Update(float deltaTime)
        {
            Sync();
            if (Live)
                Step(deltaTime);
        }

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { Sync(); return m_Controller; }
            set
            {
                m_Controller = value;
                Rebind();
                m_Bound = Live;
                m_Clock = Time.time;
            }
        }

        public float speed
        {
            get { Sync(); return m_Speed; }
            set { Sync(); m_Speed = value; }
        }

        public bool isInitialized { get { Sync(); return m_Bound && m_Controller != null; } }

        // Parameters

        public AnimatorControllerParameter[] parameters
        {
            get { return m_Controller == null ? new AnimatorControllerParameter[0] : (AnimatorControllerParameter[])m_Controller.m_Parameters.Clone(); }
        }

        public int parameterCount { get { return parameters.Length; } }

        public AnimatorControllerParameter GetParameter(int index)
        {
            return parameters[index];
        }

        public bool IsParameterControlledByCurve(string name) { return false; }

        public bool IsParameterControlledByCurve(int id) { return false; }

        double Get(int id)
        {
            Sync();
            double value;
            m_Values.TryGetValue(id, out value);
            return value;
        }

        // A parameter the controller does not define is not set.
        void Set(int id, double value)
        {
            Sync();
            if (m_Values.ContainsKey(id))
                m_Values[id] = value;
        }

        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }

        public float GetFloat(int id) { return (float)Get(id); }

        public void SetFloat(string name, float value) { SetFloat(StringToHash(name), value); }

        public void SetFloat(int id, float value) { Set(id, value); }

        // Moves the value toward the target, closing most of the way within dampTime.
        public void SetFloat(string name, float value, float dampTime, float deltaTime)
        {
            SetFloat(StringToHash(name), value, dampTime, deltaTime);
        }

        public void SetFloat(int id, float value, float dampTime, float deltaTime)
        {
            float current = GetFloat(id);
            float step = dampTime > 0f ? 1f - (float)System.Math.Exp(-3.0 * deltaTime / dampTime) : 1f;
            Set(id, current + (value - current) * step);
        }

        public bool GetBool(string name) { return GetBool(StringToHash(name)); }

        public bool GetBool(int id) { return Get(id) != 0; }

        public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }

        public void SetBool(int id, bool value) { Set(id, value ? 1 : 0); }

        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }

        public int GetInteger(int id) { return (int)Get(id); }

        public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }

        public void SetInteger(int id, int value) { Set(id, value); }

        public void SetTrigger(string name) { SetBool(name, true); }

        public void SetTrigger(int id) { SetBool(id, true); }

        public void ResetTrigger(string name) { SetBool(name, false); }

        public void ResetTrigger(int id) { SetBool(id, false); }

        public Vector3 GetVector(string name) { return GetVector(StringToHash(name)); }

        public Vector3 GetVector(int id)
        {
            Vector3 value;
            m_Vectors.TryGetValue(id, out value);
            return value;
        }

        public void SetVector(string name, Vector3 value) { SetVector(StringToHash(name), value); }

        public void SetVector(int id, Vector3 value) { m_Vectors[id] = value; }

        public Quaternion GetQuaternion(string name) { return GetQuaternion(StringToHash(name)); }

        public Quaternion GetQuaternion(int id)
        {
            Quaternion value;
            return m_Quaternions.TryGetValue(id, out value) ? value : Quaternion.identity;
        }

        public void SetQuaternion(string name, Quaternion value) { SetQuaternion(StringToHash(name), value); }

        public void SetQuaternion(int id, Quaternion value) { m_Quaternions[id] = value; }

        // Layers and states

        public int layerCount { get { Sync(); return m_Layers.Length; } }

        public string GetLayerName(int layerIndex)
        {
            return m_Controller.m_Layers[layerIndex].name;
        }

        public int GetLayerIndex(string layerName)
        {
            for (int i = 0; m_Controller != null && i < m_Controller.m_Layers.Length; ++i)
                if (m_Controller.m_Layers[i].name == layerName)
                    return i;
            return -1;
        }

        public float GetLayerWeight(int layerIndex)
        {
            Sync();
            return m_Layers[layerIndex].weight;
        }

        public void SetLayerWeight(int layerIndex, float weight)
        {
            Sync();
            m_Layers[layerIndex].weight = weight;
        }

        static int FullPathHash(RuntimeAnimatorController.Layer layer, RuntimeAnimatorController.State state)
        {
            return StringToHash(layer.name + "." + state.name);
        }

        // The state a name or hash stands for, short or with its layer's path, on the given layer
        // or, for layer -1, on the first layer that has it.
        Run Find(string name, int hash, int layer)
        {
            Sync();
            for (int i = 0; m_Controller != null && i < m_Controller.m_Layers.Length; ++i)
            {
                if (layer >= 0 && i != layer)
                    continue;
                var l = m_Controller.m_Layers[i];
                foreach (var state in l.states)
                {
                    bool match = name != null
                        ? state.name == name || l.name + "." + state.name == name
                        : StringToHash(state.name) == hash || FullPathHash(l, state) == hash;
                    if (match)
                        return new Run(i, state, 0f);
                }
            }
            return null;
        }

        static float Start(float time)
        {
            return float.IsNegativeInfinity(time) ? 0f : time;
        }

        void Go(Run run, float time)
        {
            if (run == null)
                return;
            run.time = time;
            var layer = m_Layers[run.layer];
            layer.current = run;
            layer.next = null;
        }

        void Fade(Run run, float time, float seconds)
        {
            if (run == null)
                return;
            var layer = m_Layers[run.layer];
            if (seconds <= 0f || layer.current == null)
            {
                Go(run, time);
                return;
            }
            run.time = time;
            layer.next = run;
            layer.fade = 0f;
            layer.fadeDuration = seconds;
        }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            Run run = Find(stateName, 0, layer);
            Go(run, run == null ? 0f : Start(normalizedTime) * run.length);
        }

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            Run run = Find(null, stateNameHash, layer);
            Go(run, run == null ? 0f : Start(normalizedTime) * run.length);
        }

        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = float.NegativeInfinity)
        {
            Go(Find(stateName, 0, layer), Start(fixedTime));
        }

        public void PlayInFixedTime(int stateNameHash, int layer = -1, float fixedTime = float.NegativeInfinity)
        {
            Go(Find(null, stateNameHash, layer), Start(fixedTime));
        }

        // The transition's duration is a fraction of the current state's length.
        public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity)
        {
            CrossFadeRun(Find(stateName, 0, layer), transitionDuration, normalizedTimeOffset);
        }

        public void CrossFade(int hash, float transitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity)
        {
            CrossFadeRun(Find(null, hash, layer), transitionDuration, normalizedTimeOffset);
        }

        void CrossFadeRun(Run run, float transitionDuration, float normalizedTimeOffset)
        {
            if (run == null)
                return;
            Run current = m_Layers[run.layer].current;
            Fade(run, Start(normalizedTimeOffset) * run.length, transitionDuration * (current == null ? 0f : current.length));
        }

        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f)
        {
            Fade(Find(stateName, 0, layer), fixedTimeOffset, fixedTransitionDuration);
        }

        public void CrossFadeInFixedTime(int hash, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f)
        {
            Fade(Find(null, hash, layer), fixedTimeOffset, fixedTransitionDuration);
        }

        public bool HasState(int layerIndex, int stateID)
        {
            return Find(null, stateID, layerIndex) != null;
        }

        public void ForceStateNormalizedTime(float normalizedTime)
        {
            Sync();
            foreach (var layer in m_Layers)
                if (layer.current != null)
                    layer.current.time = normalizedTime * layer.current.length;
        }

        public bool IsInTransition(int layerIndex)
        {
            Sync();
            return m_Layers[layerIndex].next != null;
        }

        AnimatorStateInfo Info(Run run)
        {
            if (run == null)
                return new AnimatorStateInfo();
            return new AnimatorStateInfo
            {
                fullPathHash = FullPathHash(m_Controller.m_Layers[run.layer], run.state),
                shortNameHash = StringToHash(run.state.name),
                normalizedTime = run.time / run.length,
            };
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Sync();
            return Info(m_Layers[layerIndex].current);
        }

        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            Sync();
            return Info(m_Layers[layerIndex].next);
        }

        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex)
        {
            return new AnimatorTransitionInfo();
        }

        // The clips of a state and their blend weights while a transition runs.
        AnimatorClipInfo[] Clips(Run run, float weight)
        {
            var clip = run == null ? null : run.state.motion as AnimationClip;
            if (clip == null)
                return new AnimatorClipInfo[0];
            return new[] { new AnimatorClipInfo { clip = clip, weight = weight } };
        }

        float FadeWeight(LayerRun layer)
        {
            return layer.next == null ? 0f : Mathf.Clamp01(layer.fade / layer.fadeDuration);
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            Sync();
            var layer = m_Layers[layerIndex];
            return Clips(layer.current, 1f - FadeWeight(layer));
        }

        public AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex)
        {
            Sync();
            var layer = m_Layers[layerIndex];
            return Clips(layer.next, FadeWeight(layer));
        }

        public void GetCurrentAnimatorClipInfo(int layerIndex, List<AnimatorClipInfo> clips)
        {
            clips.Clear();
            clips.AddRange(GetCurrentAnimatorClipInfo(layerIndex));
        }

        public void GetNextAnimatorClipInfo(int layerIndex, List<AnimatorClipInfo> clips)
        {
            clips.Clear();
            clips.AddRange(GetNextAnimatorClipInfo(layerIndex));
        }

        public int GetCurrentAnimatorClipInfoCount(int layerIndex) { return GetCurrentAnimatorClipInfo(layerIndex).Length; }

        public int GetNextAnimatorClipInfoCount(int layerIndex) { return GetNextAnimatorClipInfo(layerIndex).Length; }

        // Kept values: humanoid, IK, root motion, recording and playables.

        readonly Vector3[] m_IKPositions = new Vector3[4];
        readonly float[] m_IKPositionWeights = new float[4];
        readonly Quaternion[] m_IKRotations = { Quaternion.identity, Quaternion.identity, Quaternion.identity, Quaternion.identity };
        readonly float[] m_IKRotationWeights = new float[4];
        readonly Vector3[] m_IKHintPositions = new Vector3[4];
        readonly float[] m_IKHintWeights = new float[4];

        public Vector3 GetIKPosition(AvatarIKGoal goal) { return m_IKPositions[(int)goal]; }

        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { m_IKPositions[(int)goal] = goalPosition; }

        public float GetIKPositionWeight(AvatarIKGoal goal) { return m_IKPositionWeights[(int)goal]; }

        public void SetIKPositionWeight(AvatarIKGoal goal, float value) { m_IKPositionWeights[(int)goal] = value; }

        public Quaternion GetIKRotation(AvatarIKGoal goal) { return m_IKRotations[(int)goal]; }

        public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { m_IKRotations[(int)goal] = goalRotation; }

        public float GetIKRotationWeight(AvatarIKGoal goal) { return m_IKRotationWeights[(int)goal]; }

        public void SetIKRotationWeight(AvatarIKGoal goal, float value) { m_IKRotationWeights[(int)goal] = value; }

        public Vector3 GetIKHintPosition(AvatarIKHint hint) { return m_IKHintPositions[(int)hint]; }

        public void SetIKHintPosition(AvatarIKHint hint, Vector3 hintPosition) { m_IKHintPositions[(int)hint] = hintPosition; }

        public float GetIKHintPositionWeight(AvatarIKHint hint) { return m_IKHintWeights[(int)hint]; }

        public void SetIKHintPositionWeight(AvatarIKHint hint, float value) { m_IKHintWeights[(int)hint] = value; }

        public void SetLookAtPosition(Vector3 lookAtPosition) { }

        public void SetLookAtWeight(float weight, float bodyWeight = 0f, float headWeight = 1f, float eyesWeight = 0f, float clampWeight = 0.5f) { }

        public void SetBoneLocalRotation(HumanBodyBones humanBoneId, Quaternion rotation) { }

        public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart, MatchTargetWeightMask weightMask, float startNormalizedTime, float targetNormalizedTime = 1f) { }

        public Transform GetBoneTransform(HumanBodyBones humanBoneId) { return null; }

        public void InterruptMatchTarget(bool completeMatch = true) { }

        public void SetTarget(AvatarTarget targetIndex, float targetNormalizedTime) { }

        public void StartPlayback() { }

        public void StopPlayback() { }

        public void StartRecording(int frameCount) { }

        public void StopRecording() { }

        public void ApplyBuiltinRootMotion() { }

        public bool isOptimizable { get; }

        public bool isHuman { get; }

        public bool hasRootMotion { get; }

        public float humanScale { get; }

        public Vector3 deltaPosition { get; }

        public Vector3 velocity { get; }

        public Vector3 angularVelocity { get; }

        public Vector3 rootPosition { get; set; }

        public Quaternion rootRotation { get; set; } = Quaternion.identity;

        public Quaternion deltaRotation { get; } = Quaternion.identity;

        public Quaternion bodyRotation { get; set; } = Quaternion.identity;

        public Quaternion targetRotation { get; } = Quaternion.identity;

        public bool applyRootMotion { get; set; }

        public bool linearVelocityBlending { get; set; }

        public bool animatePhysics { get; set; }

        public AnimatorUpdateMode updateMode { get; set; }

        public bool hasTransformHierarchy { get; }

        public float gravityWeight { get; }

        public Vector3 bodyPosition { get; set; }

        public bool stabilizeFeet { get; set; }

        public float feetPivotActive { get; set; }

        public float pivotWeight { get; }

        public Vector3 pivotPosition { get; }

        public bool isMatchingTarget { get; }

        public Vector3 targetPosition { get; }

        public AnimatorCullingMode cullingMode { get; set; }

        public float playbackTime { get; set; }

        public float recorderStartTime { get; set; }

        public float recorderStopTime { get; set; }

        public AnimatorRecorderMode recorderMode { get; }

        public bool hasBoundPlayables { get; }

        public Avatar avatar { get; set; }

        public PlayableGraph playableGraph { get; }

        public bool layersAffectMassCenter { get; set; }

        public float leftFeetBottomHeight { get; }

        public float rightFeetBottomHeight { get; }

        public bool logWarnings { get; set; }

        public bool fireEvents { get; set; }
    }
}

namespace UnityEngine.Playables
{
    public partial struct PlayableGraph
    {
    }
}
