using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a fresh player loop, temp folders for the engine's paths, the game's
/// singletons forgotten, and the log captured.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string dir;
	readonly StringWriter log = new StringWriter();
	// The socket threads log too: writes and reads of the log take the same lock.
	readonly TextWriter logWriter;
	readonly TextWriter oldOut = Console.Out;

	protected GameTest()
	{
		Engine.Reset();
		ForgetSingletons();
		dir = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
		Engine.persistentDataPath = Directory.CreateDirectory(Path.Combine(dir, "persistent")).FullName;
		Engine.streamingAssetsPath = Directory.CreateDirectory(Path.Combine(dir, "streaming")).FullName;
		Engine.dataPath = Directory.CreateDirectory(Path.Combine(dir, "data")).FullName;
		logWriter = TextWriter.Synchronized(log);
		Console.SetOut(logWriter);
	}

	/// <summary>Everything the game logged so far.</summary>
	protected string Log { get { lock (logWriter) return log.ToString(); } }

	/// <summary>A click as a button's UIEventListener gets it.</summary>
	protected static void Click(GameObject go)
	{
		UIEventListener.Get(go).onClick(go);
	}

	protected static void Click(Component c)
	{
		Click(c.gameObject);
	}

	/// <summary>The texts of the tips (GameUtils.showTipsMsg) dispatched from now on.</summary>
	protected static System.Collections.Generic.List<string> CatchTips()
	{
		var tips = new System.Collections.Generic.List<string>();
		EventDispatcher.GetInstance().RegistConstRoute(CommonMesgTips.SHOW_COMM_MSG_TIPS);
		EventDispatcher.GetInstance().RegistEventListener(CommonMesgTips.SHOW_COMM_MSG_TIPS, eb => tips.Add(((CommonMesgTips.ShowMsg)eb.eventValue).msg));
		return tips;
	}

	static System.Collections.Generic.Dictionary<FieldInfo, object> firstValues;

	/// <summary>
	/// Clears each static field that holds an instance of its own class (the singletons), and puts
	/// the game's static numbers, flags and strings back to their first values.
	/// </summary>
	static void ForgetSingletons()
	{
		bool first = firstValues == null;
		if (first)
			firstValues = new System.Collections.Generic.Dictionary<FieldInfo, object>();
		foreach (Type t in typeof(GameUtils).Assembly.GetTypes())
		{
			if (t.ContainsGenericParameters) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (f.IsInitOnly || f.IsLiteral) continue;
				if (f.FieldType == t)
					f.SetValue(null, null);
				else if (first && (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string)))
					firstValues[f] = f.GetValue(null);
			}
		}
		foreach (var pair in firstValues)
			pair.Key.SetValue(null, pair.Value);
	}

	public virtual void Dispose()
	{
		Console.SetOut(oldOut);
		Engine.Reset();
		try { Directory.Delete(dir, true); } catch (IOException) { }
	}
}
