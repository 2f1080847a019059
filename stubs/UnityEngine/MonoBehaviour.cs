// Stand-in for Unity's MonoBehaviour and coroutines: Coroutine, WaitForSeconds, WaitForEndOfFrame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Lifecycle state: Awake sent, OnEnable sent without OnDisable since, Start sent.
        internal bool awoken;
        internal bool running;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine coroutine = new Coroutine(this, routine);
            Lifecycle.Coroutines.Add(coroutine);
            coroutine.Advance();
            return coroutine;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in Lifecycle.Coroutines.ToArray())
            {
                if (c.owner == this && c.routine == routine)
                {
                    c.Stop();
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in Lifecycle.Coroutines.ToArray())
            {
                if (c.owner == this)
                {
                    c.Stop();
                }
            }
        }

        // OnEnable/OnDisable follow the enabled flag only once awake and active.
        internal override void EnabledChanged()
        {
            if (!awoken || destroyed || go.isAsset || !go.activeInHierarchy)
            {
                return;
            }
            if (enabled && !running)
            {
                running = true;
                Lifecycle.Send(this, "OnEnable");
            }
            else if (!enabled && running)
            {
                running = false;
                Lifecycle.Send(this, "OnDisable");
            }
        }
    }

    /// <summary>
    /// In Unity, WaitForSeconds, WaitForEndOfFrame and Coroutine all derive from YieldInstruction,
    /// but these stub classes have no such base, so code that stores or passes them as a
    /// YieldInstruction will not compile against this stub.
    /// </summary>
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame
    {
    }

    public sealed class Coroutine
    {
        internal enum Wait
        {
            None,
            NextFrame,
            Seconds,
            EndOfFrame,
            Other
        }

        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        // Nested IEnumerators run on top of the one that yielded them.
        private readonly List<IEnumerator> stack = new List<IEnumerator>();
        internal bool done;
        internal Wait wait;
        internal int waitFrame;
        internal double resumeAt;
        internal int endOfFrameStamp;
        internal Coroutine waitingFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            stack.Add(routine);
        }

        internal void Stop()
        {
            done = true;
        }

        // Runs until the next yield; safe when the routine stops itself while it runs.
        internal void Advance()
        {
            wait = Wait.None;
            while (!done)
            {
                IEnumerator top = stack[stack.Count - 1];
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    done = true;
                    return;
                }
                if (done)
                {
                    return;
                }
                if (!more)
                {
                    stack.RemoveAt(stack.Count - 1);
                    if (stack.Count == 0)
                    {
                        done = true;
                    }
                    continue;
                }
                object yielded = top.Current;
                if (yielded is WaitForSeconds seconds)
                {
                    wait = Wait.Seconds;
                    waitFrame = Time.frameCount;
                    resumeAt = Time.timeValue + seconds.seconds;
                    return;
                }
                if (yielded is WaitForEndOfFrame)
                {
                    wait = Wait.EndOfFrame;
                    endOfFrameStamp = Lifecycle.EndOfFrameStamp;
                    return;
                }
                if (yielded is Coroutine other)
                {
                    if (other.done)
                    {
                        continue;
                    }
                    wait = Wait.Other;
                    waitingFor = other;
                    return;
                }
                if (yielded is IEnumerator nested)
                {
                    stack.Add(nested);
                    continue;
                }
                // null and anything else wait for the next frame, as in Unity.
                wait = Wait.NextFrame;
                waitFrame = Time.frameCount;
                return;
            }
        }
    }
}
