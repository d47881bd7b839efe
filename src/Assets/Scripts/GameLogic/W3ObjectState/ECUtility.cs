using UnityEngine;

public static partial class ECUtility
{
    private const float TerrainRayTop = 10000f;

    // The height of the terrain (objects on the Terrain layer) under pos; defaultHeight where there is none.
    public static float GetTerrainHeight(Vector3 pos, float defaultHeight)
    {
        RaycastHit hit;
        Vector3 org = new Vector3(pos.x, TerrainRayTop, pos.z);
        if (Physics.Raycast(org, -Vector3.up, out hit, TerrainRayTop * 2f, (int)ECLayerMask.Terrain))
        {
            return hit.point.y;
        }
        return defaultHeight;
    }
}
