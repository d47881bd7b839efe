using System.Collections.Generic;
using UnityEngine;

// Plays material effects (MaterialFxV2) on the renderers of a model: while one plays, the
// renderers draw copies of their materials for the effect to change, and get their own back when
// the last one ends. A Once effect ends after its clip; a Loop one when stopped.
public class MaterialFxPlayer : MonoBehaviour
{
    class Playing
    {
        public MaterialFxV2 fx;
        public float startTime;
    }

    private List<Playing> m_playing = new List<Playing>();
    private Renderer[] m_renderers;
    private Material[][] m_oris;
    private Material[][] m_copies;
    private bool m_useOris;

    void Awake()
    {
        OnModelChanged();
    }

    // the model under this object was swapped: take its renderers and their materials anew
    public void OnModelChanged()
    {
        bool playing = m_playing.Count > 0;
        if (playing)
        {
            ApplyMaterials(m_oris);
        }
        m_renderers = gameObject.GetComponentsInChildren<Renderer>(true);
        m_oris = new Material[m_renderers.Length][];
        m_copies = null;
        for (int i = 0; i < m_renderers.Length; ++i)
        {
            m_oris[i] = m_renderers[i].sharedMaterials;
        }
        if (playing)
        {
            UpdateMaterials();
        }
    }

    // true: the renderers draw their own materials, whatever plays
    public void SetMaterialToOris(bool useOris)
    {
        m_useOris = useOris;
        UpdateMaterials();
    }

    public void Play(MaterialFxV2 overlay)
    {
        if (overlay == null)
        {
            return;
        }
        Playing playing = m_playing.Find(p => p.fx == overlay);
        if (playing == null)
        {
            playing = new Playing { fx = overlay };
            m_playing.Add(playing);
        }
        playing.startTime = Time.time;
        UpdateMaterials();
    }

    public void Stop(MaterialFxV2 overlay)
    {
        m_playing.RemoveAll(p => p.fx == overlay);
        UpdateMaterials();
    }

    void LateUpdate()
    {
        int count = m_playing.RemoveAll(p => p.fx == null || (p.fx.mode == MaterialFxV2.Mode.Once
            && (p.fx.clip == null || Time.time - p.startTime >= p.fx.clip.length)));
        if (count > 0)
        {
            UpdateMaterials();
        }
    }

    void UpdateMaterials()
    {
        if (m_playing.Count == 0 || m_useOris)
        {
            ApplyMaterials(m_oris);
            return;
        }
        if (m_copies == null)
        {
            m_copies = new Material[m_oris.Length][];
            for (int i = 0; i < m_oris.Length; ++i)
            {
                m_copies[i] = new Material[m_oris[i].Length];
                for (int k = 0; k < m_oris[i].Length; ++k)
                {
                    m_copies[i][k] = m_oris[i][k] != null ? Instantiate(m_oris[i][k]) as Material : null;
                }
            }
        }
        ApplyMaterials(m_copies);
    }

    void ApplyMaterials(Material[][] materials)
    {
        for (int i = 0; i < m_renderers.Length; ++i)
        {
            if (m_renderers[i] != null)
            {
                m_renderers[i].sharedMaterials = materials[i];
            }
        }
    }
}
