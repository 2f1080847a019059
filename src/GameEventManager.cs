/*
 * Keeps one multicast Action per event. AddListener combines a listener into it, RemoveListener
 * takes one out, and Dispatch runs them in the order they were added.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Game-wide events: scripts listen by event and anyone may dispatch.
/// </summary>
public static class GameEventManager
{
    public enum Event
    {
        RequestLoadData
    }

    private static Dictionary<Event, Action> mListeners = new Dictionary<Event, Action>();

    public static void AddListener(Event type, Action listener)
    {
        Action current;
        mListeners.TryGetValue(type, out current);
        // With no entry yet, current is null, and null + listener is the listener alone.
        mListeners[type] = current + listener;
    }

    public static void RemoveListener(Event type, Action listener)
    {
        Action current;
        if (mListeners.TryGetValue(type, out current))
            mListeners[type] = current - listener;
    }

    public static void Dispatch(Event type)
    {
        Action current;
        // Removing the last listener leaves a null entry, hence the null check.
        if (mListeners.TryGetValue(type, out current) && current != null)
            current();
    }
}
