using System;
using System.Collections.Generic;

/// <summary>
/// A static hub of named events: Broadcast calls every listener added under that name.
/// </summary>
public static class Messenger
{
    static readonly Dictionary<string, Action> listeners = new Dictionary<string, Action>();

    public static void AddListener(string eventType, Action handler)
    {
        listeners.TryGetValue(eventType, out Action existing);
        listeners[eventType] = existing + handler;
    }

    public static void Broadcast(string eventType)
    {
        if (listeners.TryGetValue(eventType, out Action handlers))
        {
            handlers();
        }
    }
}
