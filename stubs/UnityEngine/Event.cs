// Stands in for UnityEngine.Event (the IMGUI input event): only named, as the return type of the
// MainApp download and state-change delegates.
namespace UnityEngine
{
    public class Event
    {
    }
}
