// Stands in for UnityEngine.MonoBehaviour: messages found by name (private and inherited ones
// too) and called in Unity's order, Invoke/CancelInvoke, and coroutines with their yield
// instructions (YieldInstruction, WaitForSeconds, WaitForEndOfFrame, CustomYieldInstruction,
// WaitUntil, Coroutine, AsyncOperation).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unity's MonoBehaviour also offers StartCoroutine by method name, StopCoroutine taking an
    /// IEnumerator, InvokeRepeating, IsInvoking and print; this stub has none of them.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        struct PendingInvoke
        {
            public MonoBehaviour owner;
            public string name;
            public MethodInfo method;
            public double due;
        }

        internal static readonly List<MonoBehaviour> s_All = new List<MonoBehaviour>();
        static readonly List<PendingInvoke> s_Invokes = new List<PendingInvoke>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal bool m_Awoken;
        internal bool m_OnEnabled;
        internal bool m_Started;

        internal override void OnAddedToScene() { s_All.Add(this); }

        internal override void OnActivated()
        {
            if (!m_Awoken)
            {
                m_Awoken = true;
                Send("Awake");
            }
            if (m_Enabled && !m_OnEnabled && !m_Destroyed && m_GameObject.activeInHierarchy)
            {
                m_OnEnabled = true;
                Send("OnEnable");
            }
        }

        internal override void OnDeactivated()
        {
            if (m_OnEnabled)
            {
                m_OnEnabled = false;
                Send("OnDisable");
            }
            Coroutine.StopAll(this);
        }

        internal override void EnabledChanged()
        {
            if (!m_Awoken || m_Destroyed || !m_GameObject.activeInHierarchy) return;
            if (m_Enabled && !m_OnEnabled)
            {
                m_OnEnabled = true;
                Send("OnEnable");
            }
            else if (!m_Enabled && m_OnEnabled)
            {
                m_OnEnabled = false;
                Send("OnDisable");
            }
        }

        internal override void DestroyComponent()
        {
            if (m_Awoken) Send("OnDestroy");
            Coroutine.StopAll(this);
            CancelInvoke();
            s_All.Remove(this);
            base.DestroyComponent();
        }

        // A parameterless method of this name, declared on the class or a base class below MonoBehaviour.
        static MethodInfo FindMessage(Type type, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!s_Messages.TryGetValue(type, out byName)) s_Messages[type] = byName = new Dictionary<string, MethodInfo>();
            MethodInfo m;
            if (byName.TryGetValue(name, out m)) return m;
            for (Type t = type; m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                m = t.GetMethod(name, Declared, null, Type.EmptyTypes, null);
            byName[name] = m;
            return m;
        }

        // Unity logs an exception thrown by a message and carries on with the frame.
        internal object Call(MethodInfo method, object[] args = null)
        {
            try
            {
                return method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal object Send(string message)
        {
            MethodInfo m = FindMessage(GetType(), message);
            return m == null ? null : Call(m);
        }

        // SendMessage: a method taking the value (or nothing when there is none) comes first,
        // then one that can be called without it.
        internal bool ReceiveMessage(string name, object value)
        {
            MethodInfo exact = null, loose = null;
            for (Type t = GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Declared))
                {
                    if (m.Name != name) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (value != null ? ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(value) : ps.Length == 0)
                        exact = exact ?? m;
                    else if (ps.Length == 0 || (ps.Length == 1 && value == null))
                        loose = loose ?? m;
                }
            }
            MethodInfo best = exact ?? loose;
            if (best == null) return false;
            ParameterInfo[] args = best.GetParameters();
            if (args.Length == 0)
                Call(best);
            else
                Call(best, new object[] { value ?? (args[0].ParameterType.IsValueType ? Activator.CreateInstance(args[0].ParameterType) : null) });
            return true;
        }

        void CallStart()
        {
            m_Started = true;
            IEnumerator routine = Send("Start") as IEnumerator;
            if (routine != null) StartCoroutine(routine);
        }

        internal static void RunStarts()
        {
            foreach (MonoBehaviour b in s_All.ToArray())
                if (!b.m_Started && b.m_OnEnabled && !b.m_Destroyed) b.CallStart();
        }

        // Update, FixedUpdate and LateUpdate go to started components that are active and enabled.
        internal static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in s_All.ToArray())
                if (b.m_Started && b.m_OnEnabled && !b.m_Destroyed) b.Send(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutine.Start(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.m_Done = true;
        }

        public void StopAllCoroutines() { Coroutine.StopAll(this); }

        public void Invoke(string methodName, float time)
        {
            MethodInfo m = FindMessage(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            s_Invokes.Add(new PendingInvoke { owner = this, name = methodName, method = m, due = Time.s_Time + time });
        }

        public void CancelInvoke(string methodName) { s_Invokes.RemoveAll(p => ReferenceEquals(p.owner, this) && p.name == methodName); }

        public void CancelInvoke() { s_Invokes.RemoveAll(p => ReferenceEquals(p.owner, this)); }

        internal static void RunInvokes()
        {
            for (int i = 0; i < s_Invokes.Count;)
            {
                PendingInvoke p = s_Invokes[i];
                if (p.due > Time.s_Time)
                {
                    i++;
                    continue;
                }
                s_Invokes.RemoveAt(i);
                p.owner.Call(p.method);
            }
        }

        internal static void ClearAll()
        {
            s_All.Clear();
            s_Invokes.Clear();
            Coroutine.s_Running.Clear();
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return !m_Predicate(); } }
    }

    // The stand-ins' loading and web operations extend this: they set m_IsDone when their work
    // is over, or override Poll to find out when asked.
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        /// <summary>
        /// Unity's AsyncOperation also has progress, priority, allowSceneActivation and a completed
        /// event; this stub exposes only isDone.
        /// </summary>
        public bool isDone { get { return m_IsDone || (m_IsDone = Poll()); } }
        internal virtual bool Poll() { return false; }
    }

    // A running coroutine: a stack of enumerators (a yielded IEnumerator runs as a child) and what
    // the top one waits for. null and any other value wait one frame.
    public sealed class Coroutine : YieldInstruction
    {
        internal static readonly List<Coroutine> s_Running = new List<Coroutine>();

        readonly MonoBehaviour m_Owner;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        object m_Wait;
        double m_ResumeTime;
        int m_YieldFrame;
        internal bool m_Done;

        Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine(owner, routine);
            c.Resume();
            if (!c.m_Done) s_Running.Add(c);
            return c;
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in s_Running)
                if (ReferenceEquals(c.m_Owner, owner)) c.m_Done = true;
        }

        static bool Satisfied(object wait)
        {
            if (wait is CustomYieldInstruction) return !((CustomYieldInstruction)wait).keepWaiting;
            if (wait is Coroutine) return ((Coroutine)wait).m_Done;
            if (wait is AsyncOperation) return ((AsyncOperation)wait).isDone;
            return false;
        }

        void Resume()
        {
            while (!m_Done)
            {
                if (m_Stack.Count == 0)
                {
                    m_Done = true;
                    return;
                }
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    m_Done = true;
                    return;
                }
                if (!moved)
                {
                    m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator && !(y is CustomYieldInstruction))
                {
                    m_Stack.Push((IEnumerator)y);
                    continue;
                }
                if (Satisfied(y)) continue;
                m_Wait = y;
                m_YieldFrame = Time.frameCount;
                if (y is WaitForSeconds) m_ResumeTime = Time.s_Time + ((WaitForSeconds)y).m_Seconds;
                return;
            }
        }

        bool Ready()
        {
            if (m_Wait is WaitForEndOfFrame) return true;
            if (m_Wait is WaitForSeconds) return m_YieldFrame < Time.frameCount && Time.s_Time >= m_ResumeTime;
            if (m_Wait is CustomYieldInstruction || m_Wait is Coroutine || m_Wait is AsyncOperation) return Satisfied(m_Wait);
            return m_YieldFrame < Time.frameCount;
        }

        // One pass after Update (endOfFrame false) or at the end of the frame (true).
        internal static void Tick(bool endOfFrame)
        {
            foreach (Coroutine c in s_Running.ToArray())
                if (!c.m_Done && (c.m_Wait is WaitForEndOfFrame) == endOfFrame && c.Ready()) c.Resume();
            s_Running.RemoveAll(c => c.m_Done);
        }
    }
}
