/*
 * Base class that runs coroutines one after another. Subclasses fill the queue with AddToQueue,
 * usually from InitializeQueue, then call StartQueue. Each coroutine receives OnCallback and must
 * call it when it finishes. True starts the next coroutine, or raises QueueCompleted when none are
 * left. False stops the queue and raises QueueFailed.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public abstract class QueueCoroutine : MonoBehaviour
{
    public event UnityAction QueueCompleted;
    public event UnityAction QueueFailed;

    private Queue<IEnumerator> _queue = new Queue<IEnumerator>();
    private IEnumerator _currentCoroutine;

    public abstract void InitializeQueue();

    protected void StartQueue()
    {
        NextStep();
    }

    private void NextStep()
    {
        // Only one coroutine runs at a time; OnCallback clears this slot.
        if (_currentCoroutine == null)
        {
            // StartQueue needs at least one queued item, since Dequeue on an empty queue throws.
            _currentCoroutine = _queue.Dequeue();
            StartCoroutine(_currentCoroutine);
        }
    }

    protected void AddToQueue(Func<UnityAction<bool>, IEnumerator> enumerator)
    {
        // The factory runs right away with the callback, so the enumerator is built when it is
        // enqueued, though its body only runs once started.
        _queue.Enqueue(enumerator.Invoke(OnCallback));
    }

    protected void OnCallback(bool state)
    {
        _currentCoroutine = null;

        if (state)
        {
            if (_queue.Count > 0)
                NextStep();
            else
                if (QueueCompleted != null) QueueCompleted();
        }
        else
        {
            if (QueueFailed != null) QueueFailed();
        }
    }
}
