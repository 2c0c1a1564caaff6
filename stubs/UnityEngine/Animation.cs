// Stands in for Unity's legacy animation: Animation with its AnimationStates, AnimationClip,
// AnimationEvent and WrapMode. Nothing is sampled (clips carry no curves here); a playing state
// advances with each frame's Time.deltaTime after Update, calls its clip's events by function
// name on the object's scripts as it passes them, and at the clip's end stops (Once/Default),
// loops (Loop, PingPong) or holds (ClampForever). A clip's length comes from its asset (.anim).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public sealed class AnimationEvent
    {
        public float time { get; set; }
        public string functionName { get; set; }
        public string stringParameter { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
    }

    public sealed class AnimationClip : Object
    {
        internal float m_Length;
        List<AnimationEvent> m_Events = new List<AnimationEvent>();

        public float length { get { return m_Length; } }
        public WrapMode wrapMode { get; set; }

        public AnimationEvent[] events
        {
            get { return m_Events.ToArray(); }
            set
            {
                m_Events = new List<AnimationEvent>(value);
                m_Events.Sort((a, b) => a.time.CompareTo(b.time));
            }
        }

        public void AddEvent(AnimationEvent evt)
        {
            int i = m_Events.Count;
            while (i > 0 && m_Events[i - 1].time > evt.time) i--;
            m_Events.Insert(i, evt);
        }

        internal List<AnimationEvent> Events { get { return m_Events; } }

        internal override Object CloneAsset()
        {
            AnimationClip copy = (AnimationClip)base.CloneAsset();
            copy.m_Events = new List<AnimationEvent>(m_Events);
            return copy;
        }
    }

    public sealed class AnimationState
    {
        internal bool m_Enabled;
        internal bool m_FromStart = true;
        internal int m_Generation;
        float m_Time;

        public string name { get; internal set; }
        public AnimationClip clip { get; internal set; }
        public float speed { get; set; }
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip.length; } }

        public float time
        {
            get { return m_Time; }
            set
            {
                m_Time = value;
                m_FromStart = value == 0f;
                m_Generation++;
            }
        }

        internal AnimationState(string name, AnimationClip clip)
        {
            this.name = name;
            this.clip = clip;
            speed = 1f;
        }

        internal WrapMode Wrap { get { return wrapMode != WrapMode.Default ? wrapMode : clip.wrapMode; } }
    }

    public sealed class Animation : Behaviour
    {
        internal static readonly List<Animation> s_All = new List<Animation>();

        // The clips, serialized as Unity names them; each gets a state named after it.
        internal List<AnimationClip> m_Animations = new List<AnimationClip>();
        [NonSerialized] readonly List<AnimationState> m_States = new List<AnimationState>();

        List<AnimationState> States
        {
            get
            {
                for (int i = m_States.Count; i < m_Animations.Count; i++)
                    m_States.Add(new AnimationState(m_Animations[i].name, m_Animations[i]));
                return m_States;
            }
        }

        internal override void OnAddedToScene() { s_All.Add(this); }

        internal override void DestroyComponent()
        {
            s_All.Remove(this);
            base.DestroyComponent();
        }

        public AnimationState this[string name]
        {
            get
            {
                foreach (AnimationState s in States)
                    if (s.name == name) return s;
                return null;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in States)
                    if (s.m_Enabled) return true;
                return false;
            }
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = this[name];
            return s == null ? null : s.clip;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip.name != newName)
            {
                clip = (AnimationClip)clip.CloneAsset();
                clip.name = newName;
            }
            States.RemoveAll(s => s.name == newName);
            m_Animations.RemoveAll(c => c.name == newName);
            m_Animations.Add(clip);
            States.Add(new AnimationState(newName, clip));
        }

        // Plays the state from where it stands (a stopped state stands at its start) and stops the others.
        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                Debug.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            // Every other playing state is stopped and rewound, since this stub has no layers;
            // Unity's Play by default stops only the states on the same layer.
            foreach (AnimationState s in States)
                if (s != state && s.m_Enabled) Rewind(s);
            state.m_Enabled = true;
            state.m_Generation++;
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState s in States) Rewind(s);
        }

        static void Rewind(AnimationState s)
        {
            s.m_Enabled = false;
            s.time = 0f;
        }

        // After Update: every playing state of an active, enabled Animation moves on by deltaTime.
        internal static void Tick()
        {
            foreach (Animation a in s_All.ToArray())
            {
                if (!a.m_Enabled || a.m_Destroyed || !a.m_GameObject.activeInHierarchy) continue;
                // A state started by an event in this pass first moves on in the next frame.
                List<AnimationState> playing = a.States.FindAll(s => s.m_Enabled);
                foreach (AnimationState s in playing)
                    if (s.m_Enabled) a.Advance(s, Time.deltaTime * s.speed);
            }
        }

        void Advance(AnimationState s, float delta)
        {
            // A zero or negative step does nothing, so a negative speed leaves the state where it
            // stands. In Unity, a negative speed plays the clip backwards.
            if (delta <= 0f) return;
            AnimationClip clip = s.clip;
            float length = clip.length, from = s.time, to = from + delta;
            bool fromStart = s.m_FromStart;
            List<AnimationEvent> due = new List<AnimationEvent>();
            WrapMode wrap = s.Wrap;
            // PingPong runs forward from the start on each pass, the same as Loop, with events
            // collected in forward order every time. Unity plays a PingPong clip forward and then
            // backward in turn.
            if ((wrap == WrapMode.Loop || wrap == WrapMode.PingPong) && length > 0f)
            {
                while (to > length)
                {
                    Collect(clip, from, length, fromStart, due);
                    from = 0f;
                    to -= length;
                    fromStart = true;
                }
                Collect(clip, from, to, fromStart, due);
                s.time = to;
            }
            else if (wrap == WrapMode.ClampForever)
            {
                Collect(clip, from, Math.Min(to, length), fromStart, due);
                s.time = to;
            }
            else if (to >= length)
            {
                Collect(clip, from, length, fromStart, due);
                Rewind(s);
            }
            else
            {
                Collect(clip, from, to, fromStart, due);
                s.time = to;
            }
            // A handler that plays, stops or moves this state ends the rest of this frame's events.
            int generation = s.m_Generation;
            foreach (AnimationEvent e in due)
            {
                if (s.m_Generation != generation || m_Destroyed) break;
                Fire(e);
            }
        }

        static void Collect(AnimationClip clip, float from, float to, bool includeFrom, List<AnimationEvent> due)
        {
            foreach (AnimationEvent e in clip.Events)
                if ((e.time > from || (includeFrom && e.time == from)) && e.time <= to) due.Add(e);
        }

        // Unity passes the parameter the receiving method takes: the string, float, int or the event.
        void Fire(AnimationEvent e)
        {
            bool received = false;
            foreach (Component c in m_GameObject.m_Components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null) continue;
                MethodInfo m = FindReceiver(b.GetType(), e.functionName);
                if (m == null) continue;
                received = true;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0)
                {
                    b.Call(m);
                    continue;
                }
                Type t = ps[0].ParameterType;
                object arg = t == typeof(string) ? e.stringParameter : t == typeof(float) ? e.floatParameter : t == typeof(int) ? (object)e.intParameter : e;
                b.Call(m, new[] { arg });
            }
            if (!received) Debug.LogError("AnimationEvent '" + e.functionName + "' on animation '" + name + "' has no receiver!");
        }

        static MethodInfo FindReceiver(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0) return m;
                    Type p = ps[0].ParameterType;
                    if (ps.Length == 1 && (p == typeof(string) || p == typeof(float) || p == typeof(int) || p == typeof(AnimationEvent))) return m;
                }
            return null;
        }
    }
}
