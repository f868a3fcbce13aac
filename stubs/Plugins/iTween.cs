// Stand-in for iTween (Unity plug-in): a tween sets its end value at once; on its first frame it sends "oncomplete" and removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	// Only the values the callers name; a tween here has no easing or loop.
	public enum EaseType { easeInQuad, easeInQuart, easeOutSine, easeInExpo, easeOutCirc, linear, easeOutBounce, easeOutBack, easeInOutBack }

	public enum LoopType { none }

	public bool isPaused;
	private Hashtable args;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			h[args[i]] = args[i + 1];
		}
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		args = Clean(args);
		Transform t = target.transform;
		bool local = args["islocal"] is bool && (bool)args["islocal"];
		Vector3 p = local ? t.localPosition : t.position;
		if (args["path"] is Vector3[])
		{
			Vector3[] path = (Vector3[])args["path"];
			p = path[path.Length - 1];
		}
		else if (args["position"] is Vector3)
		{
			p = (Vector3)args["position"];
		}
		p = Axes(args, p);
		if (local) t.localPosition = p; else t.position = p;
		Launch(target, args);
	}

	public static void MoveAdd(GameObject target, Hashtable args)
	{
		args = Clean(args);
		target.transform.Translate(Axes(args, Vector3.zero));
		Launch(target, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		args = Clean(args);
		Transform t = target.transform;
		t.localScale = Axes(args, t.localScale);
		Launch(target, args);
	}

	public static void ScaleAdd(GameObject target, Hashtable args)
	{
		args = Clean(args);
		target.transform.localScale += Axes(args, Vector3.zero);
		Launch(target, args);
	}

	// "onupdate" gets the end value (a number) once.
	public static void ValueTo(GameObject target, Hashtable args)
	{
		args = Clean(args);
		Callback(target, args, "onupdate", Convert.ToSingle(args["to"]));
		Launch(target, args);
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween item in target.GetComponents<iTween>())
		{
			item.isPaused = true;
		}
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween item in target.GetComponents<iTween>())
		{
			item.isPaused = false;
		}
	}

	void Update()
	{
		if (isPaused || args == null) return;
		Hashtable a = args;
		args = null;
		Callback(gameObject, a, "oncomplete", null);
		Destroy(this);
	}

	static void Launch(GameObject target, Hashtable args)
	{
		Callback(target, args, "onstart", null);
		target.AddComponent<iTween>().args = args;
	}

	// Sends the named callback to "<name>target" (or the tween's object), as iTween does.
	static void Callback(GameObject target, Hashtable args, string name, object param)
	{
		string method = args[name] as string;
		if (string.IsNullOrEmpty(method)) return;
		GameObject receiver = args[name + "target"] as GameObject;
		if (receiver == null) receiver = target;
		receiver.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
	}

	// Keys are matched without regard to case ("easeType", "isLocal", "onUpdate").
	static Hashtable Clean(Hashtable args)
	{
		Hashtable h = new Hashtable();
		foreach (DictionaryEntry e in args)
		{
			h[e.Key.ToString().ToLower()] = e.Value;
		}
		return h;
	}

	static Vector3 Axes(Hashtable args, Vector3 v)
	{
		if (args.ContainsKey("x")) v.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) v.y = Convert.ToSingle(args["y"]);
		return v;
	}
}
