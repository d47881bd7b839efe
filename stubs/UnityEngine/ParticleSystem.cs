// Stand-in for UnityEngine.ParticleSystem and its renderer: the particles scripts emit or set are
// kept and counted, play state and settings are kept; nothing is simulated or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ParticleSystemCustomData
    {
    }

    public enum ParticleSystemStopBehavior
    {
    }

    public enum ParticleSystemRenderMode
    {
    }

    public enum ParticleSystemRenderSpace
    {
    }

    public enum ParticleSystemSortMode
    {
    }

    public enum ParticleSystemVertexStream
    {
    }

    public enum ParticleSystemVertexStreams
    {
    }

    public partial class ParticleSystem : Component
    {
        public partial struct Particle
        {
        }

        public partial struct EmitParams
        {
        }

        public partial struct MinMaxCurve
        {
            float m_Constant;

            public static implicit operator MinMaxCurve(float constant)
            {
                return new MinMaxCurve { m_Constant = constant };
            }
        }

        // A view of the system's texture sheet settings: what is set on it is kept by the system.
        public partial struct TextureSheetAnimationModule
        {
            internal ParticleSystem m_System;

            public MinMaxCurve startFrame
            {
                get { return m_System.m_StartFrame; }
                set { m_System.m_StartFrame = value; }
            }
        }

        readonly List<Particle> m_Particles = new List<Particle>();
        readonly Dictionary<ParticleSystemCustomData, List<Vector4>> m_CustomData = new Dictionary<ParticleSystemCustomData, List<Vector4>>();
        bool m_Playing;
        MinMaxCurve m_StartFrame;

        // Seconds a system emits for, and a particle lives.
        public float duration { get; set; }

        public float startLifetime { get; set; }

        public TextureSheetAnimationModule textureSheetAnimation
        {
            get { return new TextureSheetAnimationModule { m_System = this }; }
        }

        public void Play(bool withChildren = true)
        {
            m_Playing = true;
        }

        public void Pause(bool withChildren = true)
        {
            m_Playing = false;
        }

        public void Stop(bool withChildren = true, ParticleSystemStopBehavior stopBehavior = default(ParticleSystemStopBehavior))
        {
            m_Playing = false;
        }

        public void Clear(bool withChildren = true)
        {
            m_Particles.Clear();
        }

        public bool IsAlive(bool withChildren = true)
        {
            return m_Playing || m_Particles.Count > 0;
        }

        // Time does not move particles here.
        public void Simulate(float t, bool withChildren = true, bool restart = true, bool fixedTimeStep = true)
        {
        }

        public void Emit(int count)
        {
            for (int i = 0; i < count; ++i)
                m_Particles.Add(new Particle());
        }

        public void Emit(EmitParams emitParams, int count)
        {
            Emit(count);
        }

        public void Emit(Particle particle)
        {
            m_Particles.Add(particle);
        }

        public void Emit(Vector3 position, Vector3 velocity, float size, float lifetime, Color32 color)
        {
            Emit(1);
        }

        public int GetParticles(Particle[] particles)
        {
            int count = System.Math.Min(particles.Length, m_Particles.Count);
            m_Particles.CopyTo(0, particles, 0, count);
            return count;
        }

        public void SetParticles(Particle[] particles, int size)
        {
            m_Particles.Clear();
            for (int i = 0; i < size; ++i)
                m_Particles.Add(particles[i]);
        }

        public void SetCustomParticleData(List<Vector4> customData, ParticleSystemCustomData streamIndex)
        {
            m_CustomData[streamIndex] = new List<Vector4>(customData);
        }

        public int GetCustomParticleData(List<Vector4> customData, ParticleSystemCustomData streamIndex)
        {
            customData.Clear();
            List<Vector4> data;
            if (m_CustomData.TryGetValue(streamIndex, out data))
                customData.AddRange(data);
            return customData.Count;
        }
    }

    public partial class ParticleSystemRenderer : Renderer
    {
        Mesh[] m_Meshes = new Mesh[0];
        ParticleSystemVertexStreams m_EnabledStreams;
        readonly List<ParticleSystemVertexStream> m_ActiveStreams = new List<ParticleSystemVertexStream>();

        public ParticleSystemRenderMode renderMode { get; set; }

        public ParticleSystemSortMode sortMode { get; set; }

        public ParticleSystemRenderSpace alignment { get; set; }

        public Material trailMaterial { get; set; }

        public Vector3 pivot { get; set; }

        public float cameraVelocityScale { get; set; }

        public float velocityScale { get; set; }

        public float lengthScale { get; set; }

        public float sortingFudge { get; set; }

        public float normalDirection { get; set; }

        public float minParticleSize { get; set; }

        public float maxParticleSize { get; set; }

        public Mesh mesh
        {
            get { return m_Meshes.Length > 0 ? m_Meshes[0] : null; }
            set { m_Meshes = value == null ? new Mesh[0] : new[] { value }; }
        }

        public int meshCount { get { return m_Meshes.Length; } }

        public void SetMeshes(Mesh[] meshes)
        {
            SetMeshes(meshes, meshes.Length);
        }

        public void SetMeshes(Mesh[] meshes, int size)
        {
            m_Meshes = new Mesh[size];
            System.Array.Copy(meshes, m_Meshes, size);
        }

        public int GetMeshes(Mesh[] meshes)
        {
            int count = System.Math.Min(meshes.Length, m_Meshes.Length);
            System.Array.Copy(m_Meshes, meshes, count);
            return count;
        }

        public void EnableVertexStreams(ParticleSystemVertexStreams streams)
        {
            m_EnabledStreams |= streams;
        }

        public void DisableVertexStreams(ParticleSystemVertexStreams streams)
        {
            m_EnabledStreams &= ~streams;
        }

        public bool AreVertexStreamsEnabled(ParticleSystemVertexStreams streams)
        {
            return (m_EnabledStreams & streams) == streams;
        }

        // Which of the given streams are enabled.
        public ParticleSystemVertexStreams GetEnabledVertexStreams(ParticleSystemVertexStreams streams)
        {
            return m_EnabledStreams & streams;
        }

        public int activeVertexStreamsCount { get { return m_ActiveStreams.Count; } }

        public void SetActiveVertexStreams(List<ParticleSystemVertexStream> streams)
        {
            m_ActiveStreams.Clear();
            m_ActiveStreams.AddRange(streams);
        }

        public void GetActiveVertexStreams(List<ParticleSystemVertexStream> streams)
        {
            streams.Clear();
            streams.AddRange(m_ActiveStreams);
        }
    }
}
