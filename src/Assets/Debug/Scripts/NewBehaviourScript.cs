/*
 * Debug helper that logs lightmap data on a key press. K prints this object's renderer lightmap
 * index and scale-offset, and T prints the same for the active terrain, each component to four
 * decimals. The renderer and terrain are captured once in Start, so a terrain activated later is
 * not picked up.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
    private Renderer rd;
    private Terrain terrain;
	// Use this for initialization
	void Start () {
        rd = GetComponent<Renderer>();
        // This is null when the scene has no active terrain; the T handler checks for that.
        terrain = Terrain.activeTerrain;
	}
	
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.K) && rd != null)
        {
            Debug.Log(string.Format("{0}  {1}  x {2:F4} y {3:F4} z {4:F4} w {5:F4}", gameObject.name, rd.lightmapIndex, rd.lightmapScaleOffset.x,
                rd.lightmapScaleOffset.y, rd.lightmapScaleOffset.z,
                rd.lightmapScaleOffset.w));
        }

        if (Input.GetKeyDown(KeyCode.T) && terrain != null)
        {
            Debug.Log(string.Format("{0}  {1}  x {2:F4} y {3:F4} z {4:F4} w {5:F4}", terrain.name, terrain.lightmapIndex, terrain.lightmapScaleOffset.x,
                terrain.lightmapScaleOffset.y, terrain.lightmapScaleOffset.z,
                terrain.lightmapScaleOffset.w));
        }
    }
}
