using System;
using System.Collections.Generic;

/// <summary>
/// Game-wide events that are not slot events: listeners register for an event class and get every
/// broadcast object of exactly that class.
/// </summary>
public static class GameEventDispatcher
{
	public delegate void EventHandler(object e);

	private static Dictionary<Type, List<EventHandler>> listeners = new Dictionary<Type, List<EventHandler>>();

	public static void AddGameEventListener(Type eventType, EventHandler handler)
	{
		List<EventHandler> handlers;
		if(!listeners.TryGetValue(eventType, out handlers))
		{
			handlers = new List<EventHandler>();
			listeners.Add(eventType, handlers);
		}

		// A handler registered twice would be called twice per broadcast.
		if(!handlers.Contains(handler))
		{
			handlers.Add(handler);
		}
	}

	/// <summary>
	/// Delegates compare by target and method, so a new EventHandler built from the same method
	/// removes the one that was added.
	/// </summary>
	public static void RemoveGameEventListener(Type eventType, EventHandler handler)
	{
		List<EventHandler> handlers;
		if(listeners.TryGetValue(eventType, out handlers))
		{
			handlers.Remove(handler);
		}
	}

	public static void Broadcast(object gameEvent)
	{
		if(gameEvent == null)
			return;

		List<EventHandler> handlers;
		if(listeners.TryGetValue(gameEvent.GetType(), out handlers))
		{
			// Handlers may add or remove listeners while being called, so a copy is walked.
			EventHandler[] handlersToCall = handlers.ToArray();
			for(int i = 0; i < handlersToCall.Length; ++i)
			{
				handlersToCall[i](gameEvent);
			}
		}
	}
}
