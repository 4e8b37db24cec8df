// Stand-in for Messenger<T>, the outside event hub that no registry serves: listeners are kept by
// message name, and a broadcast calls every listener of that name.
using System;
using System.Collections.Generic;

public static class Messenger<T>
{
	static Dictionary<string, Action<T>> listeners = new Dictionary<string, Action<T>> ();

	public static void AddListener (string eventType, Action<T> handler)
	{
		Action<T> others;
		listeners.TryGetValue (eventType, out others);
		listeners[eventType] = others + handler;
	}

	public static void Broadcast (string eventType, T arg)
	{
		Action<T> handlers;
		if (listeners.TryGetValue (eventType, out handlers))
		{
			handlers (arg);
		}
	}
}
