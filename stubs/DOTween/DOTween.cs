// Stands in for DOTween's static API (DG.Tweening.DOTween), its enums (Ease, LoopType) and
// delegates, and its hidden "[DOTween]" object kept across loads whose Update advances every
// playing tween each frame. Player.OnReset clears all tweens; the object comes back on next use.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum LoopType { Restart, Yoyo, Incremental }

    // DOTween's numbering. The Flash family and INTERNAL_Custom play linearly here.
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack,
        InBounce, OutBounce, InOutBounce, Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero, INTERNAL_Custom
    }

    public static class DOTween
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();
        static DOTweenComponent s_Component;

        static DOTween()
        {
            Player.OnReset += () =>
            {
                s_Tweens.Clear();
                s_Component = null;
            };
        }

        public static Sequence Sequence() { return Add(new Sequence()); }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return To(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t);
        }

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return To(getter, setter, endValue, duration,
                (a, b, t) => new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t));
        }

        // Only the alpha moves; the other channels are read back each time.
        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return To(() => getter().a, a =>
            {
                Color c = getter();
                c.a = a;
                setter(c);
            }, endValue, duration);
        }

        // lerp is unclamped (eases overshoot, Incremental loops add whole steps); aim turns the
        // start and the given end into the end actually reached.
        internal static Tweener To<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp, Func<T, T, T> aim = null)
        {
            return Add(new Tweener<T>(getter, setter, endValue, duration, lerp, aim));
        }

        public static int Kill(object targetOrId, bool complete = false)
        {
            int count = 0;
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (t.killed || !t.Matches(targetOrId)) continue;
                if (complete) t.Complete();
                Remove(t);
                count++;
            }
            return count;
        }

        // Tweens with endless loops can't be completed and go on.
        public static int Complete(object targetOrId)
        {
            int count = 0;
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (t.killed || !t.Matches(targetOrId) || !t.Complete()) continue;
                Remove(t);
                count++;
            }
            return count;
        }

        static T Add<T>(T t) where T : Tween
        {
            if (s_Component == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Component = go.AddComponent<DOTweenComponent>();
            }
            s_Tweens.Add(t);
            return t;
        }

        // A tween put into a Sequence is played by it from then on.
        internal static void Nest(Tween t)
        {
            s_Tweens.Remove(t);
            t.isSequenced = true;
        }

        static void Remove(Tween t)
        {
            t.killed = true;
            s_Tweens.Remove(t);
        }

        internal static void Update()
        {
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (t.killed) continue;
                float dt = t.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime;
                if (!t.Goto(t.time + dt) || t.completed) Remove(t);
            }
        }
    }

    sealed class DOTweenComponent : MonoBehaviour
    {
        void Update() { DOTween.Update(); }
    }

    // The standard curves on 0..1: Out and InOut are built from the In curve of each family.
    static class EaseCurves
    {
        internal static float Evaluate(Ease ease, float t)
        {
            if (ease == Ease.INTERNAL_Zero) return 1f;
            if (ease < Ease.InSine || ease > Ease.InOutBounce) return t;
            int family = (ease - Ease.InSine) / 3, kind = (ease - Ease.InSine) % 3;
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
}
