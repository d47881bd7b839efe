/*
 * Holds lightmap colors as flat static Color arrays and uses them to tint characters by their XZ
 * position. FindColorInLightmap shifts the position by SceneCenterOffset, maps it into UV across a
 * map area of MapSize, samples the source and target arrays at the nearest texel, fades each
 * toward white by effective and height, and then blends the two by Blend. Data comes from
 * LightmapToCharacterConfig components through SetLightmapConfig or SetBlendConfig. All state is
 * static and shared by every caller until it is set again or cleared.
 */
using UnityEngine;


public static class LightmapToCharacter
{
    /// <summary>
    /// Kept at half of mapSize by the MapSize setter, so map size must be assigned through MapSize
    /// rather than mapSize.
    /// </summary>
    private static Vector2 halfMapSize = new Vector2(128, 128);
    private static Vector2 mapSize = new Vector2(256, 256);
    private static Vector2 sceneCenterOffset = Vector2.zero;
    /// <summary>
    /// Weight of the lightmap color at height 0. With 0.7 the result is 70% lightmap and 30% white.
    /// </summary>
    private static float effective = 0.7f;
    /// <summary>
    /// Returned by GetColorFromArray when an array is null or empty or its texture size is not
    /// positive.
    /// </summary>
    private static Color defaultColor = Color.white;
    private static Color[] blendSourceColors = new Color[0];
    private static Vector2 blendSourceTextureSize = Vector2.zero;
    private static Color[] blendTargetColors = new Color[0];
    private static Vector2 blendTargetTextureSize = Vector2.zero;
    /// <summary>
    /// 0 gives the source colors only and 1 gives the target colors only.
    /// </summary>
    private static float blend = 0f;

    public static void SetLightmapConfig(LightmapToCharacterConfig config)
    {
        if (config != null)
        {
            // Only the source side is replaced here; target colors from an earlier SetBlendConfig
            // stay, so a nonzero Blend still mixes them in.
            blendSourceTextureSize = config.textureSize;
            BlendSourceColors = config.lightmapColors;
            // The xy of mapSizeOffset become the map size and the zw become the scene center
            // offset.
            MapSize = new Vector2(config.mapSizeOffset.x, config.mapSizeOffset.y);
            SceneCenterOffset = new Vector2(config.mapSizeOffset.z, config.mapSizeOffset.w);
        }
        else
        {
            Debug.LogError("Error: LightmapToCharacter.SetLightmap: parameter config is null");
            blendSourceColors = new Color[0];
            blendTargetColors = new Color[0];
            // With both arrays emptied, lookups return defaultColor.
            MapSize = Vector2.zero;
            sceneCenterOffset = Vector2.zero;
        }
    }

    /// <summary>
    /// The property is typed Vector4 while the backing field is a Vector2, so an assigned z and w
    /// are dropped and are read back as zero.
    /// </summary>
    public static Vector4 MapSize
    {
        get
        {
            return mapSize;
        }
        set
        {
            mapSize = value;
            halfMapSize = new Vector2(mapSize.x * 0.5f, mapSize.y * 0.5f);
        }
    }

    public static Vector2 SceneCenterOffset
    {
        get
        {
            return sceneCenterOffset;
        }
        set
        {
            sceneCenterOffset = value;
        }
    }

    public static float Effective
    {
        get
        {
            return effective;
        }
        set
        {
            effective = value;
        }
    }

    public static Color DefaultColor
    {
        get
        {
            return defaultColor;
        }
        set
        {
            defaultColor = value;
        }
    }

    public static Color[] BlendSourceColors
    {
        get
        {
            return blendSourceColors;
        }
        set
        {
            blendSourceColors = value;
        }
    }

    public static Color[] BlendTargetColors
    {
        get
        {
            return blendTargetColors;
        }
        set
        {
            blendTargetColors = value;
        }
    }

    public static float Blend
    {
        get
        {
            return blend;
        }
        set
        {
            blend = value;
        }
    }

    public static void SetBlendConfig(LightmapToCharacterConfig blendSourceConfig, LightmapToCharacterConfig blendTargetConfig)
    {
        // The Unity object conversion to bool is false for null and also for a destroyed
        // component.
        if (blendSourceConfig)
        {
            blendSourceTextureSize = blendSourceConfig.textureSize;
            BlendSourceColors = blendSourceConfig.lightmapColors;
            MapSize = new Vector2(blendSourceConfig.mapSizeOffset.x, blendSourceConfig.mapSizeOffset.y);
            SceneCenterOffset = new Vector2(blendSourceConfig.mapSizeOffset.z, blendSourceConfig.mapSizeOffset.w);
        }
        else
        {
            Debug.LogWarning("LightmapToCharacter.SetTexture: parameter blendSourceTexture is null");
            blendSourceTextureSize = Vector2.zero;
            blendSourceColors = new Color[0];
        }

        if (blendTargetConfig)
        {
            blendTargetTextureSize = blendTargetConfig.textureSize;
            BlendTargetColors = blendTargetConfig.lightmapColors;
        }
        else
        {
            Debug.LogWarning("LightmapToCharacter.SetTexture: parameter blendTargetTexture is null");
            blendTargetTextureSize = Vector2.zero;
            BlendTargetColors = new Color[0];
        }
    }

    /// <summary>
    /// Example with a 256x256 map, zero center offset and a 512x512 texture: position (64, -128)
    /// gives U = (64+128)/256 = 0.75 and V = 0, which reads texel x = 384, y = 0. With height01 =
    /// 0.5 and effective = 0.7, the color moves 35% of the way from white toward that texel.
    /// </summary>
    public static Color FindColorInLightmap(Vector2 positionXZ, float height01)
    {
        positionXZ -= SceneCenterOffset;

        float U = Percent01(-halfMapSize.x, halfMapSize.x, positionXZ.x);
        float V = Percent01(-halfMapSize.y, halfMapSize.y, positionXZ.y);

        Color sourceColor = GetColorFromArray(U, V, (int)blendSourceTextureSize.x, (int)blendSourceTextureSize.y, blendSourceColors);
        // height01 is clamped, so at 1 or above the result is plain white and the lightmap has no
        // effect.
        sourceColor = Color.Lerp(Color.white, sourceColor, effective * (1f - Mathf.Clamp01(height01)));

        Color targetColor = GetColorFromArray(U, V, (int)blendTargetTextureSize.x, (int)blendTargetTextureSize.y, blendTargetColors);
        targetColor = Color.Lerp(Color.white, targetColor, effective * (1f - Mathf.Clamp01(height01)));

        // Color.Lerp clamps Blend to the range 0 to 1.
        return Color.Lerp(sourceColor, targetColor, Blend);
    }

    /// <summary>
    /// GetColorFromArray treats the null arrays as empty, so later lookups return defaultColor
    /// until a config is set again. The texture sizes are left as they were.
    /// </summary>
    public static void Clear()
    {
        BlendSourceColors = null;
        BlendTargetColors = null;
    }

    /// <summary>
    /// scale of value to min ~ max can be great than zero
    /// </summary>
    private static float Percent01(float min, float max, float value)
    {
        // Positions outside the map clamp to its edge, so the result stays within 0 to 1 when max
        // is greater than min.
        value = Mathf.Clamp(value, min, max);
        return ((value - min) / (max - min));
    }

    private static Color GetColorFromArray(float U, float V, int width, int height, Color[] colors)
    {
        Color color = defaultColor;
        if (colors == null || colors.Length == 0 || width <= 0 || height <= 0)
        {
            return color;
        }

        // The clamp sends U = 1 to the last column (width - 1) rather than one past it.
        int x = Mathf.Clamp(Mathf.FloorToInt(U * width), 0, width - 1);
        int y = Mathf.Clamp(Mathf.FloorToInt(V * height), 0, height - 1);
        // Colors are laid out row by row, so the array must hold at least width * height entries.
        int index = x + y * width;
        color = colors[index];
        return color;
    }
}
