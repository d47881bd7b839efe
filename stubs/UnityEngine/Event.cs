// Stand-in for UnityEngine.Event, the IMGUI event: only named here; no such events are raised.
namespace UnityEngine
{
    public partial class Event
    {
    }
}
