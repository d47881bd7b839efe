// Stand-in for the engine members the game's sound pool calls on its objects: finding a live
// script by type, typed copies, pending Invokes, a source's mixer output and a material's textures.
using System;
using UnityEngine.Audio;

namespace UnityEngine
{
    public partial class Object
    {
        // The first script or component of type on an active object in the scene, or null.
        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in GameObject.s_Scene)
                if (go.activeInHierarchy)
                    foreach (var component in go.m_Components)
                        if (type.IsInstanceOfType(component) && !component.m_Destroyed)
                            return component;
            return null;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }
    }

    public partial class MonoBehaviour
    {
        public bool IsInvoking()
        {
            return m_Invokes.Count > 0;
        }
    }

    public sealed partial class AudioSource
    {
        public AudioMixerGroup outputAudioMixerGroup { get; set; }
    }

    public partial class Material
    {
        public Texture GetTexture(string name)
        {
            Texture texture;
            m_Textures.TryGetValue(name, out texture);
            return texture;
        }
    }
}
