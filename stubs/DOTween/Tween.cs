// Stands in for DOTween's Tween, Tweener and Sequence. A tween waits out its delay, reads its
// start value when it first plays, then sets eased values through its loops (Restart, Yoyo,
// Incremental; a negative count loops forever) and calls OnComplete at the end. A Sequence plays
// its nested tweens and callbacks on one timeline (its loops restart it). A destroyed target or a
// getter or setter that throws ends the tween quietly.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal object id, target;
        internal float delay, duration;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease;
        internal bool isIndependentUpdate, isSequenced, killed, started, completed;
        internal TweenCallback onComplete;
        internal double time;
        internal int loop;

        int LoopCount { get { return loops < 0 ? -1 : Math.Max(loops, 1); } }

        // The time it takes inside a Sequence, where endless loops play once.
        internal float FullDuration { get { return delay + duration * Math.Max(loops, 1); } }

        internal bool Matches(object targetOrId)
        {
            if (targetOrId == null) return false;
            return ReferenceEquals(target, targetOrId) || ReferenceEquals(id, targetOrId)
                || ((id is ValueType || id is string) && id.Equals(targetOrId));
        }

        // Plays the tween to t seconds after its creation; false when it can go on no more.
        internal bool Goto(double t)
        {
            time = t;
            UnityEngine.Object o = target as UnityEngine.Object;
            if ((object)o != null && o == null) return false;
            if (t < delay) return true;
            if (!started)
            {
                started = true;
                if (!Startup()) return false;
            }
            int n = LoopCount;
            double p = t - delay;
            bool end = n > 0 && (duration <= 0f || p >= duration * (double)n - 1e-6);
            int k = end ? n - 1 : duration <= 0f ? 0 : (int)(p / duration);
            float local = end ? duration : (float)(p - k * (double)duration);
            for (; loop < k; loop++)
                if (!Render(loop, duration) || !Rewind()) return false;
            if (!Render(k, local)) return false;
            if (end && !completed)
            {
                completed = true;
                Call(onComplete);
            }
            return true;
        }

        internal bool Complete()
        {
            return LoopCount > 0 && Goto(FullDuration);
        }

        // Back to the state before the first play, for a Sequence starting a loop again.
        internal bool Reset()
        {
            bool ok = Rewind();
            loop = 0;
            time = 0;
            completed = false;
            return ok;
        }

        internal virtual bool Startup() { return true; }

        // Sets what position pos (0..duration) of loop k shows.
        internal abstract bool Render(int k, float pos);

        internal virtual bool Rewind() { return true; }

        internal static void Call(TweenCallback callback)
        {
            try
            {
                if (callback != null) callback();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    public abstract class Tweener : Tween
    {
        internal Tweener() { ease = Ease.OutQuad; }
    }

    sealed class Tweener<T> : Tweener
    {
        readonly DOGetter<T> m_Getter;
        readonly DOSetter<T> m_Setter;
        readonly Func<T, T, float, T> m_Lerp;
        readonly Func<T, T, T> m_Aim;
        readonly T m_EndValue;
        T m_Start, m_End;

        internal Tweener(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp, Func<T, T, T> aim)
        {
            m_Getter = getter;
            m_Setter = setter;
            m_EndValue = endValue;
            m_Lerp = lerp;
            m_Aim = aim;
            this.duration = duration;
        }

        internal override bool Startup()
        {
            try
            {
                m_Start = m_Getter();
            }
            catch (Exception)
            {
                return false;
            }
            m_End = m_Aim == null ? m_EndValue : m_Aim(m_Start, m_EndValue);
            return true;
        }

        internal override bool Render(int k, float pos)
        {
            if (loopType == LoopType.Yoyo && k % 2 == 1) pos = duration - pos;
            float e = duration > 0f ? EaseCurves.Evaluate(ease, pos / duration) : 1f;
            if (loopType == LoopType.Incremental) e += k;
            try
            {
                m_Setter(m_Lerp(m_Start, m_End, e));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal override bool Rewind() { return !started || Render(0, 0f); }
    }

    public sealed class Sequence : Tween
    {
        sealed class Item
        {
            public float start;
            public Tween tween;
            public TweenCallback callback;
            public bool fired;
        }

        readonly List<Item> m_Items = new List<Item>();
        float m_LastStart;

        internal Sequence() { ease = Ease.Linear; }

        public Sequence Append(Tween t) { return Insert(duration, t); }

        // Starts with the tween added last (at 0 in an empty Sequence).
        public Sequence Join(Tween t) { return Insert(m_LastStart, t); }

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            m_Items.Add(new Item { start = duration, callback = callback });
            return this;
        }

        Sequence Insert(float at, Tween t)
        {
            DOTween.Nest(t);
            m_Items.Add(new Item { start = at, tween = t });
            m_LastStart = at;
            duration = Math.Max(duration, at + t.FullDuration);
            return this;
        }

        internal override bool Render(int k, float pos)
        {
            foreach (Item it in m_Items)
            {
                if (killed) return true;
                if (it.start > pos) continue;
                if (it.callback != null)
                {
                    if (!it.fired) Call(it.callback);
                    it.fired = true;
                }
                else if (!it.tween.completed && !it.tween.Goto(pos - it.start))
                {
                    return false;
                }
            }
            return true;
        }

        // Nested tweens go back to their start values, the last one first.
        internal override bool Rewind()
        {
            for (int i = m_Items.Count - 1; i >= 0; i--)
            {
                m_Items[i].fired = false;
                if (m_Items[i].tween != null && !m_Items[i].tween.Reset()) return false;
            }
            return true;
        }
    }
}
