// Stand-in for UnityEngine.LightmapSettings and the lightmap data it holds: the scene's lightmap
// list is kept as the scripts set it.
namespace UnityEngine
{
    public enum LightmapsMode
    {
    }

    public partial class LightProbes : Object
    {
    }

    public partial class LightmapData
    {
        public Texture2D lightmapColor { get; set; }

        public Texture2D lightmapDir { get; set; }
    }

    public static partial class LightmapSettings
    {
        static LightmapData[] s_Lightmaps = new LightmapData[0];

        // The scene's lightmaps; setting null leaves none.
        public static LightmapData[] lightmaps
        {
            get { return s_Lightmaps; }
            set { s_Lightmaps = value ?? new LightmapData[0]; }
        }

        public static LightmapsMode lightmapsMode { get; set; }

        public static LightProbes lightProbes { get; set; }
    }
}
