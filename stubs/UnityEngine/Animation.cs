// Stand-in for Unity's legacy animation (Animation, AnimationState) and its assets (Motion,
// AnimationClip, AnimationEvent, AnimationCurve): which states play, their time, weight and wrap
// mode work for real with the game clock, and curves evaluate; poses are not applied.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8,
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4,
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2,
    }

    public enum AnimationPlayMode
    {
    }

    public enum AnimationBlendMode
    {
    }

    public enum AnimationCullingType
    {
    }

    public partial class TrackedReference
    {
    }

    public partial class Motion : Object
    {
        public float averageDuration { get; }

        public float averageAngularSpeed { get; }

        public Vector3 averageSpeed { get; }

        public float apparentSpeed { get; }

        public bool isLooping { get; }

        public bool legacy { get; set; }

        public bool isHumanMotion { get; }
    }

    public partial class AnimationEvent
    {
        public string stringParameter { get; set; }

        public float floatParameter { get; set; }

        public int intParameter { get; set; }

        public Object objectReferenceParameter { get; set; }

        public string functionName { get; set; }

        public float time { get; set; }

        public SendMessageOptions messageOptions { get; set; }

        public AnimationState animationState { get; }
    }

    public partial class AnimationClip : Motion
    {
        readonly List<AnimationCurve> m_Curves = new List<AnimationCurve>();
        readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();

        public float frameRate { get; set; } = 60f;

        public WrapMode wrapMode { get; set; }

        public bool humanMotion { get; }

        public Bounds localBounds { get; set; }

        // As long as its longest curve.
        public float length
        {
            get
            {
                float length = 0f;
                foreach (var curve in m_Curves)
                    if (curve.length > 0)
                        length = Math.Max(length, curve[curve.length - 1].time);
                return length;
            }
        }

        public AnimationEvent[] events
        {
            get { return m_Events.ToArray(); }
            set
            {
                m_Events.Clear();
                foreach (var e in value)
                    AddEvent(e);
            }
        }

        public void AddEvent(AnimationEvent evt)
        {
            int i = m_Events.FindLastIndex(e => e.time <= evt.time);
            m_Events.Insert(i + 1, evt);
        }

        // Poses are not applied to objects.
        public void SampleAnimation(GameObject go, float time)
        {
        }

        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            if (curve != null)
                m_Curves.Add(curve);
        }

        public void ClearCurves()
        {
            m_Curves.Clear();
        }

        public void EnsureQuaternionContinuity()
        {
        }
    }

    public partial class AnimationState : TrackedReference
    {
        internal float m_Length;
        internal float m_TargetWeight;
        internal float m_FadeSpeed;

        public string name { get; set; }

        public AnimationClip clip { get; internal set; }

        public bool enabled { get; set; }

        public float weight { get; set; }

        public float time { get; set; }

        public float speed { get; set; } = 1f;

        public int layer { get; set; }

        public WrapMode wrapMode { get; set; }

        public AnimationBlendMode blendMode { get; set; }

        public float length { get { return m_Length; } }

        public float normalizedTime
        {
            get { return m_Length > 0f ? time / m_Length : 0f; }
            set { time = value * m_Length; }
        }

        public float normalizedSpeed
        {
            get { return m_Length > 0f ? speed / m_Length : 0f; }
            set { speed = value * m_Length; }
        }

        public void AddMixingTransform(Transform mix, bool recursive = true)
        {
        }

        public void RemoveMixingTransform(Transform mix)
        {
        }
    }

    public partial class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_States = new List<AnimationState>();
        readonly List<KeyValuePair<AnimationState, float>> m_Queue = new List<KeyValuePair<AnimationState, float>>();
        float m_Clock;

        public AnimationClip clip { get; set; }

        public bool playAutomatically { get; set; } = true;

        public WrapMode wrapMode { get; set; }

        public bool animatePhysics { get; set; }

        public bool animateOnlyIfVisible { get; set; }

        public AnimationCullingType cullingType { get; set; }

        public Bounds localBounds { get; set; }

        // Plays on with the game clock while enabled on an active object; every call first catches up.
        void Sync()
        {
            float deltaTime = Time.time - m_Clock;
            m_Clock = Time.time;
            if (enabled && gameObject.activeInHierarchy)
                Step(deltaTime);
        }

        void Step(float deltaTime)
        {
            foreach (var state in m_States)
            {
                if (!state.enabled)
                    continue;
                state.time += deltaTime * state.speed;
                if (state.m_FadeSpeed > 0f)
                {
                    float change = state.m_FadeSpeed * deltaTime;
                    state.weight = state.weight < state.m_TargetWeight
                        ? Math.Min(state.weight + change, state.m_TargetWeight)
                        : Math.Max(state.weight - change, state.m_TargetWeight);
                    if (state.weight == state.m_TargetWeight)
                        state.m_FadeSpeed = 0f;
                    if (state.weight == 0f && state.m_TargetWeight == 0f)
                        Stop(state);
                }
                WrapMode mode = state.wrapMode == WrapMode.Default ? wrapMode : state.wrapMode;
                if (state.time < state.length)
                    continue;
                if (mode == WrapMode.ClampForever)
                    state.time = state.length;
                else if (mode != WrapMode.Loop && mode != WrapMode.PingPong)
                    Stop(state);
            }
            for (int i = 0; i < m_Queue.Count && !m_States.Exists(s => s.enabled); ++i)
            {
                var queued = m_Queue[i];
                m_Queue.RemoveAt(i--);
                Start(queued.Key, queued.Value, PlayMode.StopSameLayer);
            }
        }

        static void Stop(AnimationState state)
        {
            state.enabled = false;
            state.time = 0f;
            state.m_FadeSpeed = 0f;
        }

        AnimationState State(string name)
        {
            Sync();
            return m_States.Find(s => s.name == name);
        }

        // Starts the state, fading it in over fadeLength; the others of its layer, or all, stop or fade out.
        void Start(AnimationState state, float fadeLength, PlayMode mode)
        {
            foreach (var other in m_States)
            {
                if (other == state || !other.enabled || (mode == PlayMode.StopSameLayer && other.layer != state.layer))
                    continue;
                if (fadeLength > 0f)
                    Fade(other, 0f, fadeLength);
                else
                    Stop(other);
            }
            if (!state.enabled)
            {
                state.time = 0f;
                state.weight = 0f;
            }
            state.enabled = true;
            if (fadeLength > 0f)
            {
                Fade(state, 1f, fadeLength);
            }
            else
            {
                state.weight = 1f;
                state.m_FadeSpeed = 0f;
            }
        }

        static void Fade(AnimationState state, float targetWeight, float fadeLength)
        {
            state.m_TargetWeight = targetWeight;
            state.m_FadeSpeed = fadeLength > 0f ? 1f / fadeLength : float.MaxValue;
        }

        public AnimationState this[string name] { get { return State(name); } }

        public bool isPlaying
        {
            get
            {
                Sync();
                return m_States.Exists(s => s.enabled);
            }
        }

        public bool IsPlaying(string name)
        {
            var state = State(name);
            return state != null && state.enabled;
        }

        public bool Play()
        {
            return clip != null && Play(clip.name);
        }

        public bool Play(PlayMode mode)
        {
            return clip != null && Play(clip.name, mode);
        }

        public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
        {
            var state = State(animation);
            if (state == null)
                return false;
            Start(state, 0f, mode);
            return true;
        }

        public bool Play(AnimationPlayMode mode)
        {
            return Play();
        }

        public bool Play(string animation, AnimationPlayMode mode)
        {
            return Play(animation);
        }

        public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer)
        {
            var state = State(animation);
            if (state != null)
                Start(state, fadeLength, mode);
        }

        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f)
        {
            var state = State(animation);
            if (state == null)
                return;
            if (!state.enabled)
            {
                state.time = 0f;
                state.weight = 0f;
            }
            state.enabled = true;
            Fade(state, targetWeight, fadeLength);
        }

        public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer)
        {
            return CrossFadeQueued(animation, 0f, queue, mode);
        }

        // Plays the state once the others have ended, or now.
        public AnimationState CrossFadeQueued(string animation, float fadeLength = 0.3f, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer)
        {
            var state = State(animation);
            if (state == null)
                return null;
            if (queue == QueueMode.PlayNow || !m_States.Exists(s => s.enabled))
                Start(state, fadeLength, mode);
            else
                m_Queue.Add(new KeyValuePair<AnimationState, float>(state, fadeLength));
            return state;
        }

        public void Stop()
        {
            Sync();
            m_States.ForEach(Stop);
            m_Queue.Clear();
        }

        public void Stop(string name)
        {
            var state = State(name);
            if (state != null)
                Stop(state);
        }

        public void Rewind()
        {
            Sync();
            m_States.ForEach(s => s.time = 0f);
        }

        public void Rewind(string name)
        {
            var state = State(name);
            if (state != null)
                state.time = 0f;
        }

        // Poses are not applied to objects.
        public void Sample()
        {
        }

        public void SyncLayer(int layer)
        {
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            AddClip(clip, newName, 0, int.MaxValue);
        }

        // A state over the clip's frames firstFrame to lastFrame.
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame = false)
        {
            RemoveClip(newName);
            float length = Math.Min(clip.length, (lastFrame - firstFrame) / clip.frameRate);
            m_States.Add(new AnimationState { name = newName, clip = clip, wrapMode = clip.wrapMode, m_Length = length });
        }

        public void RemoveClip(AnimationClip clip)
        {
            m_States.RemoveAll(s => s.clip == clip);
        }

        public void RemoveClip(string clipName)
        {
            m_States.RemoveAll(s => s.name == clipName);
        }

        public int GetClipCount()
        {
            return m_States.Count;
        }

        public AnimationClip GetClip(string name)
        {
            var state = State(name);
            return state == null ? null : state.clip;
        }

        public IEnumerator GetEnumerator()
        {
            Sync();
            return m_States.GetEnumerator();
        }
    }

    public partial struct Keyframe
    {
        internal float time;
        internal float value;
        internal float inTangent;
        internal float outTangent;

        internal Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    // Keys in time order, evaluated as cubic Hermite segments between neighbouring keys.
    public partial class AnimationCurve
    {
        readonly List<Keyframe> m_Keys = new List<Keyframe>();

        internal AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public Keyframe[] keys
        {
            get { return m_Keys.ToArray(); }
            set
            {
                m_Keys.Clear();
                foreach (var key in value)
                    AddKey(key);
            }
        }

        internal Keyframe this[int index] { get { return m_Keys[index]; } }

        public int length { get { return m_Keys.Count; } }

        public WrapMode preWrapMode { get; set; }

        public WrapMode postWrapMode { get; set; }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float slope = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, slope), new Keyframe(timeEnd, valueEnd, slope, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }

        // The index of the new key, or -1 when a key already stands at its time.
        public int AddKey(Keyframe key)
        {
            if (m_Keys.Exists(k => k.time == key.time))
                return -1;
            int index = m_Keys.FindLastIndex(k => k.time < key.time) + 1;
            m_Keys.Insert(index, key);
            return index;
        }

        public int AddKey(float time, float value)
        {
            return AddKey(new Keyframe(time, value, 0f, 0f));
        }

        public int MoveKey(int index, Keyframe key)
        {
            m_Keys.RemoveAt(index);
            return AddKey(key);
        }

        public void RemoveKey(int index)
        {
            m_Keys.RemoveAt(index);
        }

        // Both tangents of the key take the slope between its neighbours, scaled by 1 - weight.
        public void SmoothTangents(int index, float weight)
        {
            Keyframe key = m_Keys[index];
            Keyframe before = m_Keys[Math.Max(index - 1, 0)];
            Keyframe after = m_Keys[Math.Min(index + 1, m_Keys.Count - 1)];
            float slope = after.time > before.time ? (after.value - before.value) / (after.time - before.time) : 0f;
            key.inTangent = key.outTangent = slope * (1f - weight);
            m_Keys[index] = key;
        }

        static float Wrap(float time, float start, float end, WrapMode mode)
        {
            float span = end - start;
            if (span <= 0f)
                return start;
            if (mode == WrapMode.Loop)
                return start + (float)(time - start - span * Math.Floor((time - start) / span));
            if (mode == WrapMode.PingPong)
            {
                float t = (float)((time - start) - 2f * span * Math.Floor((time - start) / (2f * span)));
                return start + (t > span ? 2f * span - t : t);
            }
            return Math.Max(start, Math.Min(end, time));
        }

        public float Evaluate(float time)
        {
            if (m_Keys.Count == 0)
                return 0f;
            float start = m_Keys[0].time;
            float end = m_Keys[m_Keys.Count - 1].time;
            if (time < start)
                time = Wrap(time, start, end, preWrapMode);
            else if (time > end)
                time = Wrap(time, start, end, postWrapMode);
            int i = Math.Max(m_Keys.FindLastIndex(k => k.time <= time), 0);
            if (i == m_Keys.Count - 1)
                return m_Keys[i].value;
            Keyframe a = m_Keys[i];
            Keyframe b = m_Keys[i + 1];
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent))
                return a.value;
            float dt = b.time - a.time;
            float s = (time - a.time) / dt;
            float s2 = s * s;
            float s3 = s2 * s;
            return (2f * s3 - 3f * s2 + 1f) * a.value + (s3 - 2f * s2 + s) * dt * a.outTangent
                + (-2f * s3 + 3f * s2) * b.value + (s3 - s2) * dt * b.inTangent;
        }
    }
}
