// Stand-in for DOTween's tweens: Tween, Tweener and Sequence, advanced by the stand-in engine's frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType
    {
        Restart
    }

    public abstract class Tween
    {
        internal bool autoKill = true;
        internal int loops = 1;
        internal TweenCallback onComplete;
        internal float duration;

        internal bool active = true;
        internal bool playing = true;
        internal bool started;
        internal bool complete;
        internal float elapsed;
        internal float renderedTime;

        // Set when appended: the Sequence then drives this tween, starting at offset.
        internal Sequence sequenceParent;
        internal float offset;

        protected Tween()
        {
            TweenManager.Add(this);
        }

        // Infinite loops are not allowed inside a Sequence; there they play once, as DOTween does.
        internal int LoopCount
        {
            get { return loops < 0 && sequenceParent != null ? 1 : loops; }
        }

        internal float FullDuration
        {
            get { return LoopCount < 0 ? float.PositiveInfinity : duration * LoopCount; }
        }

        // Captures the start values, on the first advance.
        internal abstract void Startup();

        // Shows the tween at a position inside one loop.
        internal abstract void Apply(float position, int loop);

        internal abstract bool TargetGone { get; }

        // Shows the tween at a time from its very start (all loops), and reports completion once.
        internal void RenderAt(float time)
        {
            if (!started)
            {
                started = true;
                Startup();
            }
            int count = LoopCount;
            int loop;
            float position;
            if (count >= 0 && time >= FullDuration)
            {
                loop = Math.Max(count - 1, 0);
                position = duration;
            }
            else if (duration <= 0)
            {
                loop = 0;
                position = 0;
            }
            else
            {
                loop = (int)(time / duration);
                if (count >= 0)
                {
                    loop = Math.Min(loop, count - 1);
                }
                position = Mathf.Clamp(time - loop * duration, 0, duration);
            }
            Apply(position, loop);
            renderedTime = time;
            bool reachedEnd = count >= 0 && time >= FullDuration;
            if (reachedEnd && !complete)
            {
                complete = true;
                if (onComplete != null)
                {
                    onComplete();
                }
            }
            else if (!reachedEnd)
            {
                complete = false;
            }
        }

        internal void KillNow()
        {
            active = false;
            playing = false;
            TweenManager.Remove(this);
            OnKilled();
        }

        internal virtual void OnKilled()
        {
        }
    }

    public abstract class Tweener : Tween
    {
    }

    // A Tweener over one value of type T, read and written through its target.
    internal sealed class ValueTweener<T> : Tweener
    {
        private readonly UnityEngine.Object target;
        private readonly Func<T> getter;
        private readonly Action<T> setter;
        private readonly T endValue;
        private readonly Func<T, T, float, T> lerp;
        private T startValue;

        public ValueTweener(UnityEngine.Object target, Func<T> getter, Action<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
        }

        internal override bool TargetGone
        {
            get { return target == null; }
        }

        internal override void Startup()
        {
            startValue = getter();
        }

        internal override void Apply(float position, int loop)
        {
            float t = duration > 0 ? position / duration : 1;
            // DOTween's default ease, OutQuad; 0 and 1 map exactly so the ends are hit exactly.
            float eased = t * (2 - t);
            if (eased == 0)
            {
                setter(startValue);
            }
            else if (eased == 1)
            {
                setter(endValue);
            }
            else
            {
                setter(lerp(startValue, endValue, eased));
            }
        }
    }

    public sealed class Sequence : Tween
    {
        internal readonly List<Tween> children = new List<Tween>();
        private float renderedPosition;
        private int renderedLoop;

        internal Sequence()
        {
        }

        internal override bool TargetGone
        {
            get { return children.Exists(c => c.TargetGone); }
        }

        // Children start lazily, each when the sequence first reaches it.
        internal override void Startup()
        {
        }

        internal override void Apply(float position, int loop)
        {
            if (loop > renderedLoop)
            {
                // The earlier loop runs to its end, then the new loop starts from its own start.
                RenderChildren(duration);
                RenderChildren(0);
            }
            RenderChildren(position);
            renderedLoop = loop;
        }

        // Forward: children in order, each from its offset. Backward: started children in reverse order,
        // so every one returns to its own start value.
        private void RenderChildren(float p)
        {
            if (p >= renderedPosition)
            {
                foreach (Tween child in children)
                {
                    if (p < child.offset)
                    {
                        break;
                    }
                    float time = Math.Min(p - child.offset, child.FullDuration);
                    if (!child.started || time != child.renderedTime)
                    {
                        child.RenderAt(time);
                    }
                }
            }
            else
            {
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    Tween child = children[i];
                    float time = Mathf.Clamp(p - child.offset, 0, child.FullDuration);
                    if (child.started && time != child.renderedTime)
                    {
                        child.RenderAt(time);
                    }
                }
            }
            renderedPosition = p;
        }

        internal void AppendChild(Tween t)
        {
            TweenManager.Remove(t);
            t.sequenceParent = this;
            t.offset = duration;
            children.Add(t);
            duration += t.FullDuration;
        }

        internal override void OnKilled()
        {
            foreach (Tween child in children)
            {
                child.active = false;
                child.playing = false;
            }
        }
    }

    // Plays the top-level tweens on the stand-in engine's frames.
    internal static class TweenManager
    {
        private static readonly List<Tween> tweens = new List<Tween>();

        static TweenManager()
        {
            // Subscribed once; the engine keeps these across Reset.
            EngineHost.FrameUpdate += Update;
            EngineHost.Resetting += KillAll;
        }

        internal static void Add(Tween t)
        {
            tweens.Add(t);
        }

        internal static void Remove(Tween t)
        {
            tweens.Remove(t);
        }

        private static void Update(float dt)
        {
            // A copy: callbacks may create tweens.
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active || t.sequenceParent != null)
                {
                    continue;
                }
                // A destroyed target ends the tween silently, as DOTween's safe mode does.
                if (t.TargetGone)
                {
                    t.KillNow();
                    continue;
                }
                if (!t.playing)
                {
                    continue;
                }
                t.elapsed = Math.Min(t.elapsed + dt, t.FullDuration);
                t.RenderAt(t.elapsed);
                // OnComplete may have restarted it, which clears complete.
                if (t.complete && t.active)
                {
                    t.playing = false;
                    if (t.autoKill)
                    {
                        t.KillNow();
                    }
                }
            }
        }

        private static void KillAll()
        {
            foreach (Tween t in tweens.ToArray())
            {
                t.KillNow();
            }
            tweens.Clear();
        }
    }
}
