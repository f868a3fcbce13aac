// Stand-in for NGUI (Unity plug-in): UIEventListener and the button components; a click calls onClick(gameObject).
using System.Collections.Generic;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void StringDelegate(GameObject go, string text);

	public VoidDelegate onClick;
	public StringDelegate onInput;

	// NGUI's UICamera sends these messages to the touched object.
	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnInput(string text) { if (onInput != null) onInput(gameObject, text); }

	// The object's listener, added when it has none.
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	// Off when the component or its collider is off.
	public bool isEnabled
	{
		get
		{
			Collider col = collider;
			return enabled && (col == null || col.enabled);
		}
		set
		{
			Collider col = collider;
			if (col != null) col.enabled = value;
			else enabled = value;
		}
	}

	void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

// Sends functionName to target (or this object) on a click.
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		GameObject go = target != null ? target : gameObject;
		go.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIButtonOffset : MonoBehaviour { }

public class UIButtonScale : MonoBehaviour { }

public class UIPlaySound : MonoBehaviour { }
