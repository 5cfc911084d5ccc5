// Stand-in for DOTween (DG.Tweening): DOLocalMove and DOScale on a Transform, OnComplete, and
// DOTween.Sequence() with AppendInterval and AppendCallback. Tweens run in the engine's frame loop
// (Engine.Frame) over their duration in real time, with DOTween's default OutQuad ease, and call back
// when done; a tween whose target is destroyed stops quietly. A failing callback is logged.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        static readonly List<Tween> running = new List<Tween>();
        internal readonly float startTime = Time.time;
        TweenCallback onComplete;

        static Tween() { Engine.Frame += Step; }
        internal Tween() { running.Add(this); }

        public Tween OnComplete(TweenCallback action) { onComplete = action; return this; }

        // False once the target is destroyed: the tween then stops without calling back.
        internal virtual bool Alive { get { return true; } }
        // Moves the tween to the given seconds since its start; true once it is over.
        internal abstract bool Update(float elapsed);

        internal static void Call(TweenCallback callback)
        {
            try { if (callback != null) callback(); }
            catch (Exception e) { Debug.LogError(e); }
        }

        static void Step()
        {
            foreach (Tween t in running.ToArray())
                if (!t.Alive) running.Remove(t);
                else if (t.Update(Time.time - t.startTime))
                {
                    running.Remove(t);
                    Call(t.onComplete);
                }
        }
    }

    public sealed class Tweener : Tween
    {
        readonly Transform target;
        readonly Vector3 from, to;
        readonly float duration;
        readonly Action<Transform, Vector3> set;

        internal Tweener(Transform target, Vector3 from, Vector3 to, float duration, Action<Transform, Vector3> set)
        {
            this.target = target; this.from = from; this.to = to; this.duration = duration; this.set = set;
        }

        internal override bool Alive { get { return target != null; } }

        internal override bool Update(float elapsed)
        {
            float t = duration <= 0 ? 1 : Math.Min(elapsed / duration, 1);
            set(target, Vector3.Lerp(from, to, t * (2 - t)));
            return t >= 1;
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, TweenCallback>> callbacks = new List<KeyValuePair<float, TweenCallback>>();
        float duration;

        public Sequence AppendInterval(float interval) { duration += interval; return this; }
        public Sequence AppendCallback(TweenCallback callback)
        {
            callbacks.Add(new KeyValuePair<float, TweenCallback>(duration, callback));
            return this;
        }

        internal override bool Update(float elapsed)
        {
            while (callbacks.Count > 0 && callbacks[0].Key <= elapsed)
            {
                TweenCallback callback = callbacks[0].Value;
                callbacks.RemoveAt(0);
                Call(callback);
            }
            return elapsed >= duration;
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence() { return new Sequence(); }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, target.localPosition, endValue, duration, (t, v) => t.localPosition = v);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, target.localScale, endValue, duration, (t, v) => t.localScale = v);
        }
    }
}
