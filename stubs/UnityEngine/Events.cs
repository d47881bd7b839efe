// Stand-in for UnityEngine.Events.UnityAction, and the UnityEngineInternal namespace scripts import.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngineInternal
{
    // Nothing of it is used; a namespace exists for the compiler only through a type in it.
    internal static class Namespace
    {
    }
}
