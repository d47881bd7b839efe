// Stand-in for UnityEngine.Terrain: its lightmap placement is kept, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Terrain : Behaviour
    {
        // The first enabled terrain on an active object of the scene.
        public static Terrain activeTerrain
        {
            get
            {
                List<Terrain> terrains = RenderScene.Enabled<Terrain>();
                return terrains.Count > 0 ? terrains[0] : null;
            }
        }

        public int lightmapIndex { get; set; }

        public Vector4 lightmapScaleOffset { get; set; }

        public float heightmapPixelError { get; set; }
    }
}
