// Stand-in for DOTween, not the package: a scale tween on the engine's clock, moving linearly (the
// ease is not drawn); it reaches its end value once the delay and the duration have passed.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { OutBounce, OutBack, InSine }

    public class Tweener
    {
        readonly Transform target;
        readonly Vector3 from, to;
        readonly float duration, start = Time.time;
        readonly int kills;
        float delay;
        Action complete;

        internal Tweener(Transform target, Vector3 to, float duration)
        {
            (this.target, from, this.to, this.duration, kills) = (target, target.localScale, to, duration, target.kills);
            Engine.At(0, Step);
        }

        void Step()
        {
            if (kills != target.kills)
                return;
            float passed = Time.time - start - delay;
            if (passed >= 0)
                target.localScale = Vector3.Lerp(from, to, duration > 0 ? Math.Min(1, passed / duration) : 1);
            if (passed < duration)
                Engine.At(0, Step);
            else
                complete?.Invoke();
        }

        public Tweener SetEase(Ease ease) => this;
        public Tweener SetDelay(float delay) { this.delay = delay; return this; }
        public Tweener OnComplete(Action action) { complete = action; return this; }
    }

    public static class TransformTweens
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) => new Tweener(target, endValue, duration);
        public static void DOKill(this Transform target) => target.kills++;
    }
}
