// Stands in for UnityEngine.Input (touches and mouse) with Touch and TouchPhase. There is no
// device: Player.BeginTouch/MoveTouch/EndTouch and Player.SetMousePosition/SetMouseButton feed
// it, and each frame's touches are taken at the frame's start.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each NextFrame turns every recorded finger into one Touch, so a finger begun and ended
    /// between two frames still reports Began, then Ended on the next frame, then is gone.
    /// </summary>
    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public static class Input
    {
        class Finger
        {
            public int id, tapCount;
            public Vector2 position, framePosition;
            public bool reported, ending, ended;
        }

        /// <summary>
        /// The stub counts tapCount itself, with no device: a touch beginning within 0.5 of Time's
        /// clock and 50 units of where the last touch ended adds one, so after a touch with count 1
        /// ends at time 2.0 at (100,100), one starting at 2.3 at (120,100) gets count 2.
        /// </summary>
        const float TapTime = 0.5f, TapDistance = 50f;

        static readonly List<Finger> s_Fingers = new List<Finger>();
        static Touch[] s_Touches = new Touch[0];
        static Vector2 s_LastTapPosition;
        static double s_LastTapTime = double.NegativeInfinity;
        static int s_LastTapCount;
        static Vector3 s_MousePosition;
        static readonly bool[] s_Held = new bool[3];
        static readonly int[] s_DownFrame = { -1, -1, -1 }, s_UpFrame = { -1, -1, -1 };

        public static Vector3 mousePosition { get { return s_MousePosition; } }
        public static bool GetMouseButton(int button) { return s_Held[button]; }
        public static bool GetMouseButtonDown(int button) { return s_DownFrame[button] == Time.frameCount; }
        public static bool GetMouseButtonUp(int button) { return s_UpFrame[button] == Time.frameCount; }

        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }

        internal static void SetMousePosition(Vector2 position) { s_MousePosition = position; }

        // A press or release shows as Down/Up during the next frame.
        internal static void SetMouseButton(int button, bool down)
        {
            if (s_Held[button] == down) return;
            s_Held[button] = down;
            if (down) s_DownFrame[button] = Time.frameCount + 1;
            else s_UpFrame[button] = Time.frameCount + 1;
        }

        static Finger Find(int fingerId)
        {
            foreach (Finger f in s_Fingers)
                if (f.id == fingerId && !f.ending) return f;
            return null;
        }

        internal static void BeginTouch(int fingerId, Vector2 position)
        {
            if (Find(fingerId) != null) EndTouch(fingerId);
            // A tap soon after the last one and near it counts on.
            bool again = Time.s_Time - s_LastTapTime <= TapTime && (position - s_LastTapPosition).magnitude <= TapDistance;
            s_Fingers.Add(new Finger { id = fingerId, position = position, framePosition = position, tapCount = again ? s_LastTapCount + 1 : 1 });
        }

        internal static void MoveTouch(int fingerId, Vector2 position)
        {
            Finger f = Find(fingerId);
            if (f != null) f.position = position;
        }

        internal static void EndTouch(int fingerId)
        {
            Finger f = Find(fingerId);
            if (f == null) return;
            f.ending = true;
            s_LastTapTime = Time.s_Time;
            s_LastTapPosition = f.position;
            s_LastTapCount = f.tapCount;
        }

        // At a frame's start: a new touch is Began, then Moved or Stationary; an ended one is
        // Ended for one frame (after its Began frame) and then gone.
        internal static void NextFrame()
        {
            s_Fingers.RemoveAll(f => f.ended);
            List<Touch> list = new List<Touch>();
            foreach (Finger f in s_Fingers)
            {
                Vector2 delta = f.position - f.framePosition;
                TouchPhase phase;
                if (!f.reported) { phase = TouchPhase.Began; delta = Vector2.zero; }
                else if (f.ending) { phase = TouchPhase.Ended; f.ended = true; }
                else phase = delta == Vector2.zero ? TouchPhase.Stationary : TouchPhase.Moved;
                f.reported = true;
                f.framePosition = f.position;
                list.Add(new Touch { fingerId = f.id, position = f.position, deltaPosition = delta, phase = phase, tapCount = f.tapCount });
            }
            s_Touches = list.ToArray();
        }

        internal static void Clear()
        {
            s_Fingers.Clear();
            s_Touches = new Touch[0];
            s_LastTapTime = double.NegativeInfinity;
            s_MousePosition = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                s_Held[i] = false;
                s_DownFrame[i] = s_UpFrame[i] = -1;
            }
        }
    }
}
