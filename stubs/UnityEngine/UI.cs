// Stands in for the small parts of Unity's UI, events, audio and Timeline that the project names:
// UnityEngine.UI Text and Button (its onClick a UnityEvent, called by Invoke; no input reaches
// it), UnityEngine.Events, the IMGUI Event class (only named), AudioClip, and the Timeline tracks
// and PlayableBinding the xLua bindings create (data holders; nothing plays).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Event { }

    public sealed class AudioClip : Object { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> m_Listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { m_Listeners.Add(call); }

        public void RemoveListener(UnityAction call) { m_Listeners.Remove(call); }

        public void Invoke()
        {
            foreach (UnityAction call in m_Listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }

        public Text() { text = ""; }
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent { }

        public ButtonClickedEvent onClick { get; set; }

        public Button() { onClick = new ButtonClickedEvent(); }
    }
}

namespace UnityEngine.Playables
{
    public struct PlayableBinding
    {
        public string streamName { get; set; }
        public Object sourceObject { get; set; }
    }

    public abstract class PlayableAsset : ScriptableObject { }
}

namespace UnityEngine.Timeline
{
    public class TimelineClip
    {
        public string displayName { get; set; }
    }

    public abstract class TrackAsset : Playables.PlayableAsset
    {
        public virtual IEnumerable<Playables.PlayableBinding> outputs
        {
            get { return new[] { new Playables.PlayableBinding { streamName = name, sourceObject = this } }; }
        }
    }

    public class AudioTrack : TrackAsset
    {
        public TimelineClip CreateClip(AudioClip clip) { return new TimelineClip { displayName = clip == null ? "" : clip.name }; }
    }

    public class PlayableTrack : TrackAsset { }
}
