// Stand-in for the DOTween kit (DG.Tweening): a linear move of a transform's local y, with a
// delay and a completion callback, advanced by the engine's frame loop.
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal float delay;
        internal TweenCallback onComplete;
    }

    public class Tweener : Tween
    {
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            Tweener tween = new Tweener();
            float elapsed = 0f;
            float from = 0f;
            bool begun = false;
            EngineLoop.tweens.Add(dt =>
            {
                if (!target) return false;
                elapsed += dt;
                if (elapsed < tween.delay) return true;
                if (!begun)
                {
                    begun = true;
                    from = target.localPosition.y;
                }
                // The move here is linear, while a real DOTween tween defaults to the OutQuad ease
                // unless SetEase picks another.
                float k = duration <= 0f ? 1f : Mathf.Clamp((elapsed - tween.delay) / duration, 0f, 1f);
                Vector3 p = target.localPosition;
                p.y = from + (endValue - from) * k;
                target.localPosition = p;
                if (k < 1f) return true;
                if (tween.onComplete != null) tween.onComplete();
                return false;
            });
            return tween;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}
