// Stand-in for DOTween's API: DOTween.Sequence, tween settings and controls, and the shortcut tweens.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return new Sequence();
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween
        {
            if (t != null && t.active)
            {
                t.autoKill = autoKillOnCompletion;
            }
            return t;
        }

        // -1 loops for ever; 0 counts as 1, as in DOTween. Only before the tween starts or is appended.
        // Restart is the one loop type.
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            if (t != null && t.active && !t.started && t.sequenceParent == null)
            {
                t.loops = loops < -1 ? -1 : loops == 0 ? 1 : loops;
            }
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null && t.active)
            {
                t.onComplete = action;
            }
            return t;
        }

        // The tween then plays only inside the sequence, after what was appended before it.
        public static Sequence Append(this Sequence s, Tween t)
        {
            if (s != null && s.active && !s.started && t != null && t.active && t.sequenceParent == null && t != s)
            {
                s.AppendChild(t);
            }
            return s;
        }
    }

    // Controls; as in DOTween, Restart does nothing on a killed tween or on one inside a Sequence.
    public static class TweenExtensions
    {
        /// <summary>
        /// includeDelay and changeDelayTo are ignored here. In DOTween they decide whether the
        /// tween's delay plays again and can set a new delay.
        /// </summary>
        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1)
        {
            if (!Controllable(t))
            {
                return;
            }
            if (t.started)
            {
                t.RenderAt(0);
            }
            t.elapsed = 0;
            t.complete = false;
            t.playing = true;
        }

        private static bool Controllable(Tween t)
        {
            return t != null && t.active && t.sequenceParent == null;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new ValueTweener<Vector3>(target, () => target.localScale, v => target.localScale = v,
                endValue, duration, LerpVector3);
        }

        internal static float LerpFloat(float a, float b, float t)
        {
            return a + (b - a) * t;
        }

        internal static Vector3 LerpVector3(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * t;
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return FadeGraphic(target, endValue, duration);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, () => target.anchoredPosition.y,
                y =>
                {
                    Vector2 position = target.anchoredPosition;
                    position.y = y;
                    target.anchoredPosition = position;
                },
                endValue, duration, ShortcutExtensions.LerpFloat);
        }

        public static Tweener DOValue(this Slider target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, () => target.value, v => target.value = v,
                endValue, duration, ShortcutExtensions.LerpFloat);
        }

        // Only the colour's alpha moves.
        private static Tweener FadeGraphic(Graphic target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, () => target.color.a,
                a =>
                {
                    Color color = target.color;
                    color.a = a;
                    target.color = color;
                },
                endValue, duration, ShortcutExtensions.LerpFloat);
        }
    }
}
