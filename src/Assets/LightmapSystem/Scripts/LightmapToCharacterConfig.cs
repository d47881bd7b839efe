using UnityEngine;

/// <summary>
/// Component that stores a flat lightmap color array, its texture dimensions, and the map size and
/// center offset, for LightmapToCharacter to read.
/// </summary>
public class LightmapToCharacterConfig : MonoBehaviour
{
    [HideInInspector]
    public Color[] lightmapColors = new Color[0];
    [Header("XY表示地图大小，ZW表示地图中心偏移")]
    public Vector4 mapSizeOffset = new Vector4(256, 256, 0, 0);
    [HideInInspector]
    public Vector2 textureSize = Vector2.zero;
}
