// Stand-in for UnityEngine.QualitySettings: the player's quality level settings; Lua reaches it by name only.
namespace UnityEngine
{
    public static partial class QualitySettings
    {
    }
}
