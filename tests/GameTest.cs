using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts from an empty scene, a fresh saved-values file and the game's statics as
/// the program starts with them (the game keeps its state in statics).
/// </summary>
public abstract class GameTest : IDisposable
{
	/// <summary>The game's statics as the program starts with them.</summary>
	static readonly Dictionary<FieldInfo, object> Initial = new Dictionary<FieldInfo, object>();

	static GameTest()
	{
		foreach (Type t in typeof(Splash).Assembly.GetTypes())
		{
			RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) Initial[f] = f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null);
		}
	}

	protected GameTest()
	{
		Engine.PrefsPath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		Engine.Reset();
		foreach (var initial in Initial) initial.Key.SetValue(null, initial.Value is Array ? ((Array)initial.Value).Clone() : initial.Value);
		foreach (Type t in typeof(GoogleIAB).Assembly.GetTypes().Where(t => t.Namespace == null))
			t.GetMethod("Reset", BindingFlags.Public | BindingFlags.Static, Type.EmptyTypes)?.Invoke(null, null);
	}

	public void Dispose()
	{
		Engine.Reset();
		if (File.Exists(Engine.PrefsPath)) File.Delete(Engine.PrefsPath);
	}

	/// <summary>A scene object with the components a script finds on it.</summary>
	protected static GameObject Obj(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type c in components) go.AddComponent(c);
		return go;
	}

	protected static GameObject Gui(string name) { return Obj(name, typeof(GUITexture)); }
	protected static GameObject Text(string name) { return Obj(name, typeof(GUIText)); }

	protected static T Add<T>(string name) where T : Component { return Obj(name).AddComponent<T>(); }

	/// <summary>A level's own object whose script fields are set before it wakes, as a scene's are.</summary>
	protected static T Placed<T>(string name, Action<T> set) where T : Component
	{
		GameObject go = Engine.Prefab(name);
		T c = go.AddComponent<T>();
		set(c);
		Engine.Place(go);
		return c;
	}

	/// <summary>A touch of one frame at a screen point.</summary>
	protected static Touch TouchAt(float x, float y, TouchPhase phase, int finger = 0)
	{
		return new Touch { fingerId = finger, position = new Vector2(x, y), phase = phase };
	}
}
