using System.Collections.Generic;

/// <summary>
/// Delivers events to listeners on the main thread. DispatchEvent may be called from any thread
/// (the socket thread); OnTick, called each frame by EventDispatcherObj, hands the queued events out.
/// A const route keeps its listeners and gives each event to all of them (pushes, broadcasts); on any
/// other route each event goes to the oldest waiting listener, which is then removed (one request,
/// one reply).
/// </summary>
public class EventDispatcher
{
	public delegate void EventCallback(EventBase eb);

	private static EventDispatcher instance;

	private readonly object lockObj = new object();
	private Queue<EventBase> events = new Queue<EventBase>();
	private Dictionary<string, List<EventCallback>> listeners = new Dictionary<string, List<EventCallback>>();
	private HashSet<string> constRoutes = new HashSet<string>();

	public static EventDispatcher GetInstance()
	{
		if (instance == null)
		{
			instance = new EventDispatcher();
		}
		return instance;
	}

	public void RegistConstRoute(string eventName)
	{
		lock (lockObj)
		{
			constRoutes.Add(eventName);
		}
	}

	public void RegistEventListener(string eventName, EventCallback callback)
	{
		lock (lockObj)
		{
			List<EventCallback> list;
			if (!listeners.TryGetValue(eventName, out list))
			{
				list = new List<EventCallback>();
				listeners.Add(eventName, list);
			}
			list.Add(callback);
		}
	}

	// Forgets every listener of the event: the push routes of a connection that is closed.
	public void RemoveEventListener(string eventName)
	{
		lock (lockObj)
		{
			listeners.Remove(eventName);
		}
	}

	// Forgets the oldest listener of an ordinary route: the caller of a request that timed out and was cancelled.
	public void RemoveOldestListener(string eventName)
	{
		lock (lockObj)
		{
			List<EventCallback> list;
			if (listeners.TryGetValue(eventName, out list) && list.Count > 0)
			{
				list.RemoveAt(0);
			}
		}
	}

	public void DispatchEvent(string eventName, object eventValue)
	{
		lock (lockObj)
		{
			events.Enqueue(new EventBase(eventName, eventValue));
		}
	}

	public void OnTick()
	{
		while (true)
		{
			EventBase eb;
			List<EventCallback> targets = new List<EventCallback>();
			lock (lockObj)
			{
				if (events.Count == 0)
				{
					return;
				}
				eb = events.Dequeue();
				List<EventCallback> list;
				if (listeners.TryGetValue(eb.eventName, out list) && list.Count > 0)
				{
					if (constRoutes.Contains(eb.eventName))
					{
						targets.AddRange(list);
					}
					else
					{
						targets.Add(list[0]);
						list.RemoveAt(0);
					}
				}
			}
			if (targets.Count == 0)
			{
				GLogger.Log("EventDispatcher: no listener for " + eb.eventName);
			}
			// Callbacks run outside the lock, so they may register listeners or dispatch again.
			for (int i = 0; i < targets.Count; i++)
			{
				targets[i](eb);
			}
		}
	}
}
