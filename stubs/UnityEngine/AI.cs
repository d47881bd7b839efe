// Stand-in for UnityEngine.AI, the navigation namespace that scripts import: only the path status
// whose values the game's LuaEnum table mirrors.
namespace UnityEngine.AI
{
    public enum NavMeshPathStatus
    {
        PathComplete = 0,
        PathPartial = 1,
        PathInvalid = 2,
    }
}
