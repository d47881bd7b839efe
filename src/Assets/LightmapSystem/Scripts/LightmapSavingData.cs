/*
 * Keeps a serialized snapshot of baked lightmaps (texture pairs, the lightmap mode, and each
 * renderer's and terrain's lightmap index and scale-offset) and writes it into the global
 * LightmapSettings. Override mode swaps in a second mode and texture set through the Effective
 * properties, which every apply path reads. Loading appends the textures after the lightmaps
 * already present and shifts each stored index by that earlier count. ReplaceData starts from a
 * cleared list, and ApplyLightMapSettings overwrites slots from a given index. Light probes are
 * applied on their own through ApplyLightProbe.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[DisallowMultipleComponent]
public class LightmapSavingData : MonoBehaviour
{
    /// <summary>
    /// One lightmap slot; when applied, lightmapFar becomes the color map and lightmapNear the
    /// directional map.
    /// </summary>
    [Serializable]
    public struct TextureData
    {
        public Texture2D lightmapFar;
        public Texture2D lightmapNear;
    }

    [Serializable]
    public struct RendererData
    {
        public Renderer renderer;
        public int lightmapIndex;
        public Vector4 lightmapScaleOffset;
    }

    [Serializable]
    public struct TerrainData
    {
        public Terrain terrain;
        public int lightmapIndex;
        public Vector4 lightmapScaleOffset;
    }

    /// <summary>
    /// When true, EffectiveLightmapsMode and EffectiveTextureDatas return the override fields
    /// instead of the baked ones; renderer and terrain data are shared by both modes.
    /// </summary>
    [SerializeField]
    private bool isOverrideModeAndTexture = false;
    [SerializeField]
    private LightmapsMode overrideLightmapsMode;
    [SerializeField]
    private TextureData[] overrideTextureDatas;

    [SerializeField]
    private LightmapsMode lightmapsMode;
    [SerializeField]
    private TextureData[] textureDatas;
    [SerializeField]
    private TerrainData[] terrainDatas;
    [SerializeField]
    private RendererData[] rendererDatas;

    [SerializeField]
    public LightProbes lightProbe;

    public bool OverrideMode
    {
        get
        {
            return isOverrideModeAndTexture;
        }
        set
        {
            isOverrideModeAndTexture = value;
        }
    }

    private bool HasOverrideTextureDatas
    {
        get
        {
            return overrideTextureDatas != null && overrideTextureDatas.Length > 0;
        }
    }

    public LightmapsMode EffectiveLightmapsMode
    {
        get
        {
            return isOverrideModeAndTexture ? overrideLightmapsMode : lightmapsMode;
        }
    }

    public TextureData[] EffectiveTextureDatas
    {
        get
        {
            return isOverrideModeAndTexture ? overrideTextureDatas : textureDatas;
        }
    }

    [ContextMenu("LoadData")]
    public void LoadData()
    {
        LoadDataInternal(false);
    }

    [ContextMenu("LoadData this Scene")]
    public void ClearLightMapAndLoadData()
    {
        // Clears the global lightmap array before loading, so the loaded textures are not appended
        // after lightmaps left by an earlier load.
        LightmapSettings.lightmaps = null;
        this.LoadDataInternal(false);
    }


    public void LoadLightmapIndex()
    {
        // Same load, but only lightmap indices are rewritten; each renderer's and terrain's
        // current scale-offset is kept.
        this.LoadDataInternal(true);
    }

    /// <summary>
    /// Rebuilds the global lightmaps from this component alone. With oldCount held at zero, stored
    /// indices are written unshifted; indexOnly leaves scale-offsets untouched.
    /// </summary>
    public void ReplaceData(bool indexOnly)
    {
        // first reset the lightmap cache
        LightmapSettings.lightmaps = null;

        int oldCount = 0;

        LightmapSettings.lightmapsMode = EffectiveLightmapsMode;

        List<LightmapData> data = new List<LightmapData>(LightmapSettings.lightmaps);
        TextureData[] texDatas = EffectiveTextureDatas;
        foreach (TextureData texData in texDatas)
        {
            LightmapData lightMapData = new LightmapData();
            lightMapData.lightmapColor = texData.lightmapFar;
            lightMapData.lightmapDir = texData.lightmapNear;

            data.Add(lightMapData);
        }

        LightmapSettings.lightmaps = data.ToArray();

        foreach (RendererData rendererData in rendererDatas)
        {
            rendererData.renderer.lightmapIndex = rendererData.lightmapIndex + oldCount;
            if (!indexOnly)
            {
                rendererData.renderer.lightmapScaleOffset = rendererData.lightmapScaleOffset;
            }
        }

        foreach (TerrainData terrainData in terrainDatas)
        {
            terrainData.terrain.lightmapIndex = terrainData.lightmapIndex + oldCount;
            if (!indexOnly)
            {
                terrainData.terrain.lightmapScaleOffset = terrainData.lightmapScaleOffset;
            }
        }
    }

    /// <summary>
    /// Writes this component's textures into the global array starting at slot index, overwriting
    /// existing slots and appending past the end, then points renderers and terrains at index plus
    /// their stored index. Example: with 3 lightmaps, index 2 and two textures, slot 2 is replaced
    /// and one is appended for 4 in all, and a stored index of 1 becomes 3.
    /// </summary>
    public void ApplyLightMapSettings(int index)
    {
        int oldCount = index, i = 0;

        List<LightmapData> data = new List<LightmapData>(LightmapSettings.lightmaps);

        // An index outside the current array leaves everything unchanged, so it must name an
        // existing slot; with no lightmaps loaded, every call returns here.
        if (oldCount >= data.Count || oldCount < 0)
        {
            return;
        }

        TextureData[] texDatas = EffectiveTextureDatas;
        foreach (TextureData texData in texDatas)
        {
            LightmapData lightMapData = new LightmapData();
            lightMapData.lightmapColor = texData.lightmapFar;
            lightMapData.lightmapDir = texData.lightmapNear;

            if (oldCount + i < data.Count)
            {
                data[oldCount + i] = lightMapData;
            }
            else
            {
                data.Add(lightMapData);
            }
            i++;
        }

        LightmapSettings.lightmaps = data.ToArray();

        // Null renderers are skipped, and the warning is logged once per call however many there
        // are.
        bool logError = false;
        foreach (RendererData rendererData in rendererDatas)
        {
            if (rendererData.renderer == null)
            {
                if (!logError)
                {
                    Debug.LogWarning("some renderers in " + "LightmapSavingData" + " is null on: " + gameObject.ToString());
                    logError = true;
                }
            }
            else
            {
                rendererData.renderer.lightmapIndex = rendererData.lightmapIndex + oldCount;
                rendererData.renderer.lightmapScaleOffset = rendererData.lightmapScaleOffset;
            }
        }

        foreach (TerrainData terrainData in terrainDatas)
        {
            terrainData.terrain.lightmapIndex = terrainData.lightmapIndex + oldCount;
            terrainData.terrain.lightmapScaleOffset = terrainData.lightmapScaleOffset;
        }
    }

    private void LoadDataInternal(bool indexOnly)
    {
        // Count of lightmaps already loaded; new textures go after them, so every stored index is
        // shifted by it. Example: with 4 lightmaps present, a renderer saved with index 0 gets
        // index 4.
        int oldCount = LightmapSettings.lightmaps.Length;

        LightmapSettings.lightmapsMode = EffectiveLightmapsMode;

        List<LightmapData> data = new List<LightmapData>(LightmapSettings.lightmaps);
        var texDatas = EffectiveTextureDatas;
        foreach (TextureData texData in texDatas)
        {
            LightmapData lightMapData = new LightmapData();
            lightMapData.lightmapColor = texData.lightmapFar;
            lightMapData.lightmapDir = texData.lightmapNear;

            data.Add(lightMapData);
        }

        LightmapSettings.lightmaps = data.ToArray();

        bool logError = false;
        foreach (RendererData rendererData in rendererDatas)
        {
            if (rendererData.renderer == null)
            {
                if (!logError)
                {
                    Debug.LogWarning("some renderers in " + "LightmapSavingData" + " is null on: " + gameObject.ToString());
                    logError = true;
                }
            }
            else
            {
                rendererData.renderer.lightmapIndex = rendererData.lightmapIndex + oldCount;
                if (!indexOnly)
                {
                    rendererData.renderer.lightmapScaleOffset = rendererData.lightmapScaleOffset;
                }
            }
        }

        foreach (TerrainData terrainData in terrainDatas)
        {
            terrainData.terrain.lightmapIndex = terrainData.lightmapIndex + oldCount;
            if (!indexOnly)
            {
                terrainData.terrain.lightmapScaleOffset = terrainData.lightmapScaleOffset;
            }
        }
    }

    #region lightmap probe

    /// <summary>
    /// Replaces the global light probe set with this component's; the lightmap methods leave probes
    /// unchanged.
    /// </summary>
    public void ApplyLightProbe()
    {
        LightmapSettings.lightProbes = this.lightProbe;
    }
    #endregion
}
