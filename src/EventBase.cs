/*
 * Named event with an untyped value; by default the name is the runtime type's full name.
 */
using UnityEngine;

public class EventBase 
{
	public object eventValue;
	public string eventName;

    public EventBase()
    {
        this.eventName = this.GetType().FullName;
    }

	public EventBase(string eventName, object ev)
	{
		this.eventValue = ev;
		this.eventName = eventName;
	}
}
