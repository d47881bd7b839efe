// Stand-in for UnityEngine.Light, its flare and the command buffers lights carry: values are
// kept, nothing is lit.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum LightType
    {
    }

    public enum LightRenderMode
    {
    }

    public enum LightShadows
    {
    }

    public partial class Flare : Object
    {
    }

    public partial class FlareLayer : Behaviour
    {
    }

    public partial class Light : Behaviour
    {
        readonly Dictionary<Rendering.LightEvent, List<Rendering.CommandBuffer>> m_CommandBuffers =
            new Dictionary<Rendering.LightEvent, List<Rendering.CommandBuffer>>();

        public static int pixelLightCount { get; set; }

        // The enabled lights of a type whose culling mask takes in a layer.
        public static Light[] GetLights(LightType type, int layer)
        {
            return RenderScene.Enabled<Light>().FindAll(l => l.type == type && (l.cullingMask & (1 << layer)) != 0).ToArray();
        }

        public LightType type { get; set; }

        public Color color { get; set; }

        public float intensity { get; set; }

        public float bounceIntensity { get; set; }

        public float colorTemperature { get; set; }

        public float range { get; set; }

        public float spotAngle { get; set; }

        public float cookieSize { get; set; }

        public Texture cookie { get; set; }

        public Flare flare { get; set; }

        public int cullingMask { get; set; } = -1;

        public LightRenderMode renderMode { get; set; }

        public LightShadows shadows { get; set; }

        public float shadowStrength { get; set; }

        public float shadowBias { get; set; }

        public float shadowNormalBias { get; set; }

        public float shadowNearPlane { get; set; }

        public float shadowSoftness { get; set; }

        public float shadowSoftnessFade { get; set; }

        public int shadowCustomResolution { get; set; }

        public Rendering.LightShadowResolution shadowResolution { get; set; }

        public bool alreadyLightmapped { get; set; }

        public int bakedIndex { get; set; }

        public bool isBaked { get; private set; }

        public int commandBufferCount
        {
            get
            {
                int count = 0;
                foreach (var buffers in m_CommandBuffers.Values)
                    count += buffers.Count;
                return count;
            }
        }

        public void AddCommandBuffer(Rendering.LightEvent evt, Rendering.CommandBuffer buffer,
            Rendering.ShadowMapPass shadowPassMask = default(Rendering.ShadowMapPass))
        {
            List<Rendering.CommandBuffer> buffers;
            if (!m_CommandBuffers.TryGetValue(evt, out buffers))
                m_CommandBuffers[evt] = buffers = new List<Rendering.CommandBuffer>();
            buffers.Add(buffer);
        }

        public void RemoveCommandBuffer(Rendering.LightEvent evt, Rendering.CommandBuffer buffer)
        {
            List<Rendering.CommandBuffer> buffers;
            if (m_CommandBuffers.TryGetValue(evt, out buffers))
                buffers.Remove(buffer);
        }

        public void RemoveCommandBuffers(Rendering.LightEvent evt)
        {
            m_CommandBuffers.Remove(evt);
        }

        public void RemoveAllCommandBuffers()
        {
            m_CommandBuffers.Clear();
        }

        public Rendering.CommandBuffer[] GetCommandBuffers(Rendering.LightEvent evt)
        {
            List<Rendering.CommandBuffer> buffers;
            return m_CommandBuffers.TryGetValue(evt, out buffers) ? buffers.ToArray() : new Rendering.CommandBuffer[0];
        }
    }

    // The enabled components of a kind on the scene's active objects, in scene order.
    internal static class RenderScene
    {
        public static List<T> Enabled<T>() where T : Behaviour
        {
            var found = new List<T>();
            foreach (GameObject go in GameObject.s_Scene)
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.m_Components)
                {
                    var t = c as T;
                    if (t != null && t.enabled)
                        found.Add(t);
                }
            }
            return found;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum LightEvent
    {
    }

    public enum ShadowMapPass
    {
    }

    public enum LightShadowResolution
    {
    }

    // A list of GPU commands: nothing here runs them.
    public partial class CommandBuffer
    {
    }
}
