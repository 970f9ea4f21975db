using System;
using UnityEngine;
using Xunit;

// The scripts share the engine's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads an empty level and builds its objects as a scene would hold them.
/// </summary>
public class Level {
	
	public Level () {
		Engine.Reset();
	}
	
	protected static T Add<T> (string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}
	
	protected static GameObject Hidden (string name) {
		return new GameObject(name) { active = false };
	}
	
	protected static bool Loaded (GameObject go) {
		return Array.IndexOf(UnityEngine.Object.FindObjectsOfType(typeof(GameObject)), go) >= 0;
	}
}
