// Helpers for the tests: a fresh engine for each test, objects made as a scene holds them.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a new instance, and the engine is reset both before and after it. The Host state
/// is shared, so tests run one at a time.
/// </summary>
public class Scene : IDisposable {
	public Scene () {
		Host.Reset();
		// A fixed seed makes random behaviour repeat on every run.
		UnityEngine.Random.InitState(1);
	}
	public void Dispose () { Host.Reset(); }

	public static GameObject make (string name, Transform parent = null, params Type[] types) { return Program.make(name, parent, types); }
	public static T add<T> (string name, Transform parent = null) where T : Component { return Program.add<T>(name, parent); }
	public static GameObject find (string name) { return GameObject.Find(name); }
	public static T get<T> (string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	/// <summary>
	/// Fixed steps of 1/60 s, so frames(60) is one simulated second.
	/// </summary>
	public static void frames (int count) { for (int i = 0; i < count; i++) Host.Frame(1f / 60); }
}
