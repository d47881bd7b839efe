// Stand-in for UnityEngine.Terrain: its lightmap placement is kept, nothing is drawn.
namespace UnityEngine
{
    public partial class Terrain : Behaviour
    {
        // The first enabled terrain on an active object of the scene.
        public static Terrain activeTerrain
        {
            get
            {
                foreach (GameObject go in GameObject.s_Scene)
                {
                    if (!go.activeInHierarchy)
                        continue;
                    foreach (Component c in go.m_Components)
                    {
                        var terrain = c as Terrain;
                        if (terrain != null && terrain.enabled)
                            return terrain;
                    }
                }
                return null;
            }
        }

        public int lightmapIndex { get; set; }

        public Vector4 lightmapScaleOffset { get; set; }
    }
}
