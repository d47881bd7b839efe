// Stand-in for UnityEngine.RenderSettings: the scene's fog and ambient light settings; Lua reaches it by name only.
namespace UnityEngine
{
    public static partial class RenderSettings
    {
        public static Color fogColor { get; set; }
    }
}
