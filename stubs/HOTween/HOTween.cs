// Stands in for HOTween (Holoville.HOTween): HOTween.To tweening a target's properties by name
// (Vector3 properties, and Quaternion ones given a Quaternion or Euler angles), TweenParms, the
// EaseType and UpdateType enums, Complete and Kill by target, and the TweenCallback delegate.
// A hidden "HOTween" object kept across loads advances the tweens with the engine's frames.
// Player.OnReset clears all tweens; the object comes back on next use.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween.Core
{
    public class TweenDelegate
    {
        public delegate void TweenCallback();
    }
}

namespace Holoville.HOTween
{
    // HOTween's numbering. AnimationCurve plays linearly here.
    public enum EaseType
    {
        Linear, EaseInSine, EaseOutSine, EaseInOutSine, EaseInQuad, EaseOutQuad, EaseInOutQuad,
        EaseInCubic, EaseOutCubic, EaseInOutCubic, EaseInQuart, EaseOutQuart, EaseInOutQuart,
        EaseInQuint, EaseOutQuint, EaseInOutQuint, EaseInExpo, EaseOutExpo, EaseInOutExpo,
        EaseInCirc, EaseOutCirc, EaseInOutCirc, EaseInElastic, EaseOutElastic, EaseInOutElastic,
        EaseInBack, EaseOutBack, EaseInOutBack, EaseInBounce, EaseOutBounce, EaseInOutBounce, AnimationCurve
    }

    public enum UpdateType { Update, LateUpdate, FixedUpdate, TimeScaleIndependentUpdate }

    public class TweenParms
    {
        internal readonly List<KeyValuePair<string, object>> props = new List<KeyValuePair<string, object>>();
        internal readonly List<bool> relative = new List<bool>();
        internal EaseType easeType = EaseType.EaseOutQuad;
        internal float delay;
        internal UpdateType updateType;
        internal Core.TweenDelegate.TweenCallback onComplete;

        public TweenParms Prop(string p_propName, object p_endVal) { return Prop(p_propName, p_endVal, false); }

        // Relative: the value is added to the start (Euler angles to a rotation's Euler angles).
        public TweenParms Prop(string p_propName, object p_endVal, bool p_isRelative)
        {
            props.Add(new KeyValuePair<string, object>(p_propName, p_endVal));
            relative.Add(p_isRelative);
            return this;
        }

        public TweenParms Ease(EaseType p_easeType)
        {
            easeType = p_easeType;
            return this;
        }

        public TweenParms Delay(float p_delay)
        {
            delay = p_delay;
            return this;
        }

        public TweenParms UpdateType(UpdateType p_updateType)
        {
            updateType = p_updateType;
            return this;
        }

        public TweenParms OnComplete(Core.TweenDelegate.TweenCallback p_function)
        {
            onComplete = p_function;
            return this;
        }
    }

    // Start values are read when the tween first plays, after its delay.
    public class Tweener
    {
        internal readonly object target;
        readonly float m_Duration;
        internal readonly TweenParms parms;
        readonly List<Func<float, object>> m_Values = new List<Func<float, object>>();
        readonly List<Action<object>> m_Setters = new List<Action<object>>();
        float m_Time;
        bool m_Started;

        internal Tweener(object target, float duration, TweenParms parms)
        {
            this.target = target;
            m_Duration = duration;
            this.parms = parms;
        }

        void Startup()
        {
            m_Started = true;
            for (int i = 0; i < parms.props.Count; i++)
            {
                string name = parms.props[i].Key;
                object end = parms.props[i].Value;
                bool rel = parms.relative[i];
                PropertyInfo p = target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
                FieldInfo f = p == null ? target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public) : null;
                if (p == null && f == null)
                {
                    Debug.LogWarning("HOTween: " + target.GetType().Name + " has no property " + name);
                    continue;
                }
                object start = p != null ? p.GetValue(target) : f.GetValue(target);
                m_Setters.Add(v => { if (p != null) p.SetValue(target, v); else f.SetValue(target, v); });
                m_Values.Add(Values(start, end, rel));
            }
        }

        static Func<float, object> Values(object start, object end, bool relative)
        {
            if (start is Quaternion && end is Vector3)
            {
                Vector3 from = ((Quaternion)start).eulerAngles, to = relative ? from + (Vector3)end : (Vector3)end;
                return t => Quaternion.Euler(from + (to - from) * t);
            }
            if (start is Quaternion)
            {
                Quaternion from = (Quaternion)start, to = relative ? from * (Quaternion)end : (Quaternion)end;
                return t => Quaternion.SlerpUnclamped(from, to, t);
            }
            // A start value that is neither a Quaternion nor a Vector3, such as a float or a
            // Color, makes this cast throw. Apply catches that, and the tween ends without moving,
            // whereas HOTween itself also tweens those types.
            Vector3 a = (Vector3)start, b = relative ? a + (Vector3)end : (Vector3)end;
            return t => a + (b - a) * t;
        }

        // Plays dt further; false once the tween is done or its target is gone.
        internal bool Step(float dt, out bool completed)
        {
            completed = false;
            m_Time += dt;
            UnityEngine.Object o = target as UnityEngine.Object;
            if ((object)o != null && o == null) return false;
            if (m_Time < parms.delay) return true;
            float f = m_Duration > 0f ? Mathf.Clamp01((m_Time - parms.delay) / m_Duration) : 1f;
            if (!Apply(Ease(parms.easeType, f))) return false;
            completed = f >= 1f;
            return !completed;
        }

        internal bool Apply(float t)
        {
            try
            {
                if (!m_Started) Startup();
                for (int i = 0; i < m_Setters.Count; i++) m_Setters[i](m_Values[i](t));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // The standard curves on 0..1: Out and InOut are built from the In curve of each family.
        static float Ease(EaseType ease, float t)
        {
            if (ease < EaseType.EaseInSine || ease > EaseType.EaseInOutBounce) return t;
            int family = (ease - EaseType.EaseInSine) / 3, kind = (ease - EaseType.EaseInSine) % 3;
            if (kind == 0) return In(family, t);
            if (kind == 1) return 1f - In(family, 1f - t);
            return t < 0.5f ? In(family, 2f * t) / 2f : 1f - In(family, 2f - 2f * t) / 2f;
        }

        static float In(int family, float t)
        {
            switch (family)
            {
                case 0: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case 1: case 2: case 3: case 4: return (float)Math.Pow(t, family + 1);
                case 5: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * t - 10);
                case 6: return 1f - (float)Math.Sqrt(Math.Max(0f, 1f - t * t));
                case 7: return t <= 0f || t >= 1f ? t : -(float)(Math.Pow(2, 10 * t - 10) * Math.Sin((10 * t - 10.75) * 2 * Math.PI / 3));
                case 8: return t * t * (2.70158f * t - 1.70158f);
                default: return 1f - OutBounce(1f - t);
            }
        }

        static float OutBounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1f / d) return n * t * t;
            if (t < 2f / d) return n * (t -= 1.5f / d) * t + 0.75f;
            if (t < 2.5f / d) return n * (t -= 2.25f / d) * t + 0.9375f;
            return n * (t -= 2.625f / d) * t + 0.984375f;
        }
    }

    // Tweens run side by side: on one property the one created later wins each frame.
    public static class HOTween
    {
        static readonly List<Tweener> s_Tweens = new List<Tweener>();
        static HOTweenComponent s_Component;

        static HOTween()
        {
            Player.OnReset += () =>
            {
                s_Tweens.Clear();
                s_Component = null;
            };
        }

        public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal)
        {
            return To(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal));
        }

        public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
        {
            if (s_Component == null)
            {
                GameObject go = new GameObject("HOTween");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Component = go.AddComponent<HOTweenComponent>();
            }
            Tweener t = new Tweener(p_target, p_duration, p_parms);
            s_Tweens.Add(t);
            return t;
        }

        // Sends the target's tweens to their end and calls their OnComplete.
        public static int Complete(object p_target)
        {
            List<Tweener> done = Take(p_target);
            foreach (Tweener t in done)
                if (t.Apply(1f)) Call(t.parms.onComplete);
            return done.Count;
        }

        public static int Kill(object p_target) { return Take(p_target).Count; }

        static List<Tweener> Take(object target)
        {
            List<Tweener> found = s_Tweens.FindAll(t => ReferenceEquals(t.target, target));
            s_Tweens.RemoveAll(t => ReferenceEquals(t.target, target));
            return found;
        }

        internal static void Update(UpdateType type, float dt)
        {
            foreach (Tweener t in s_Tweens.ToArray())
            {
                if (t.parms.updateType != type || !s_Tweens.Contains(t)) continue;
                bool completed;
                if (t.Step(dt, out completed)) continue;
                s_Tweens.Remove(t);
                if (completed) Call(t.parms.onComplete);
            }
        }

        static void Call(Core.TweenDelegate.TweenCallback callback)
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

    sealed class HOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            HOTween.Update(UpdateType.Update, Time.deltaTime);
            HOTween.Update(UpdateType.TimeScaleIndependentUpdate, Time.unscaledDeltaTime);
        }

        void LateUpdate() { HOTween.Update(UpdateType.LateUpdate, Time.deltaTime); }

        void FixedUpdate() { HOTween.Update(UpdateType.FixedUpdate, Time.deltaTime); }
    }
}
