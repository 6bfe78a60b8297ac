using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, with its own folder for saved data.
public abstract class SceneTest : IDisposable
{
	protected SceneTest()
	{
		EngineLoop.Clear();
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		// The save events are static: listeners from an earlier test must not hear this one.
		foreach (System.Reflection.FieldInfo f in typeof(SaveGameManager).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public))
			if (!f.IsLiteral) f.SetValue(null, null);
	}

	public void Dispose()
	{
		EngineLoop.Clear();
	}

	// An inactive object, so that its components' fields can be set before Awake and OnEnable,
	// as the engine's scene loading does.
	protected static GameObject Inactive(string name, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		if (parent != null) go.transform.parent = parent;
		return go;
	}

	protected static T Field<T>(object target, string name)
	{
		return (T)target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(target);
	}
}
