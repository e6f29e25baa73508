using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the objects a scene would hold, by path, and starts each test on an empty engine.
/// </summary>
public static class Cena {

	static Dictionary<string, GameObject> objs = new Dictionary<string, GameObject>();

	public static void Reset() {
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		objs.Clear();
	}

	/// <summary>
	/// The object at path ("Canvas/Cadastro/Nome/input"), made with its parents where missing.
	/// </summary>
	public static GameObject Obj(string path) {
		GameObject go;
		if (objs.TryGetValue(path, out go)) {
			return go;
		}
		int i = path.LastIndexOf('/');
		go = new GameObject(path.Substring(i + 1));
		if (i >= 0) {
			go.transform.SetParent(Obj(path.Substring(0, i)).transform);
		}
		objs[path] = go;
		return go;
	}

	public static T Add<T>(string path) where T : Component {
		return Obj(path).AddComponent<T>();
	}

	/// <summary>
	/// Runs frames until cond holds or that much game time has passed; answers cond.
	/// </summary>
	public static bool RunUntil(Func<bool> cond, float seconds = 10f) {
		for (float t = 0; t < seconds && !cond(); t += 0.02f) {
			Engine.Frame();
		}
		return cond();
	}
}
