// Stand-in for NGUI (Unity plug-in): EventDelegate, a callback kept in the widgets' event lists.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	private Callback mCallback;

	public EventDelegate(Callback call)
	{
		mCallback = call;
	}

	public void Execute()
	{
		if (mCallback != null) mCallback();
	}

	public override bool Equals(object obj)
	{
		if (obj is Callback) return (Callback)obj == mCallback;
		EventDelegate ed = obj as EventDelegate;
		return ed != null && ed.mCallback == mCallback;
	}

	public override int GetHashCode()
	{
		return mCallback == null ? 0 : mCallback.GetHashCode();
	}

	// Calls each delegate of the list in order.
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate ed in list.ToArray())
		{
			ed.Execute();
		}
	}

	// Adds the callback unless the list holds it already.
	public static void Add(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return;
		foreach (EventDelegate ed in list)
		{
			if (ed.Equals(callback)) return;
		}
		list.Add(new EventDelegate(callback));
	}
}
