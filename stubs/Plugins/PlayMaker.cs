// Stand-in for PlayMaker (Unity plug-in): an FSM that records the events sent to it and keeps its variables by name.
using System;
using System.Collections.Generic;
using UnityEngine;
using HutongGames.PlayMaker;

public class PlayMakerFSM : MonoBehaviour
{
	// Every event sent, oldest first.
	public List<string> sentEvents = new List<string>();

	private FsmVariables variables = new FsmVariables();

	public FsmVariables FsmVariables
	{
		get { return variables; }
	}

	public void SendEvent(string eventName)
	{
		sentEvents.Add(eventName);
	}
}

namespace HutongGames.PlayMaker
{
	public class NamedVariable { }

	public class FsmInt : NamedVariable { public int Value { get; set; } }

	public class FsmBool : NamedVariable { public bool Value { get; set; } }

	public class FsmFloat : NamedVariable { public float Value { get; set; } }

	public class FsmVector3 : NamedVariable { public Vector3 Value { get; set; } }

	public class FsmVariables
	{
		// Made on first request; the same object is returned for the same name afterwards.
		private Dictionary<string, NamedVariable> vars = new Dictionary<string, NamedVariable>();

		public FsmInt GetFsmInt(string name) { return Get<FsmInt>(name); }

		public FsmBool GetFsmBool(string name) { return Get<FsmBool>(name); }

		public FsmFloat GetFsmFloat(string name) { return Get<FsmFloat>(name); }

		public FsmVector3 GetFsmVector3(string name) { return Get<FsmVector3>(name); }

		private T Get<T>(string name) where T : NamedVariable, new()
		{
			string key = typeof(T).Name + ":" + name;
			NamedVariable v;
			if (!vars.TryGetValue(key, out v))
			{
				v = new T();
				vars[key] = v;
			}
			return (T)v;
		}
	}
}
