// Stands in for the Unity engine: the player's part, which runs the frames and takes the input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> all = new List<GameObject>();
		internal static List<Coroutine> cos = new List<Coroutine>();
		internal static string load;
		internal static KeyCode? key, pressed;
		internal static bool mouse;
		static int frame;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// One frame: Start where due, Update, the due coroutines, then a pending scene load.
		public static void Frame(float seconds = 0.02f) {
			frame++;
			Time.fixedTime += seconds * Time.timeScale;
			key = pressed;
			pressed = null;
			List<Behaviour> bs = new List<Behaviour>();
			foreach (GameObject g in all) {
				foreach (Component c in g.comps) {
					if (c is Behaviour b) {
						bs.Add(b);
					}
				}
			}
			foreach (Behaviour b in bs) {
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (Behaviour b in bs) {
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) {
					Call(b, "Update");
				}
			}
			foreach (Coroutine c in cos.ToArray()) {
				// A coroutine waiting on a WWW blocks the frame for up to 30 seconds until the
				// request ends, while Unity keeps running frames.
				if (cos.Contains(c) && frame > c.frame && Time.fixedTime >= c.due) {
					(c.wait as WWW)?.task.Wait(30000);
					Step(c);
				}
			}
			key = null;
			if (load != null) {
				foreach (GameObject g in all.ToArray()) {
					if (g.up == null && !g.keep) {
						g.Kill();
					}
				}
				SceneManager.scene.name = load;
				load = null;
			}
		}

		public static void Run(float seconds) {
			for (float t = 0; t < seconds; t += 0.02f) {
				Frame();
			}
		}

		// A left-button press on the object.
		public static void Click(GameObject go) {
			// Only this object's scripts get OnMouseDown, with no raycast, whereas Unity picks the
			// collider under the pointer.
			Collider col = go.GetComponent<Collider>();
			mouse = true;
			if (go.activeInHierarchy && col != null && col.enabled) {
				foreach (Component c in go.comps.ToArray()) {
					if (c is Behaviour b && b.enabled) {
						Call(b, "OnMouseDown");
					}
				}
			}
			mouse = false;
		}

		public static void Press(KeyCode k) {
			pressed = k;
		}

		public static void Reset() {
			foreach (GameObject g in all.ToArray()) {
				if (g.up == null) {
					g.Kill();
				}
			}
			all.Clear();
			cos.Clear();
			load = null;
			key = pressed = null;
			Time.fixedTime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			SceneManager.scene.name = "";
		}

		internal static void Step(Coroutine c) {
			try {
				if (c.routine.MoveNext()) {
					c.wait = c.routine.Current;
					c.frame = frame;
					c.due = c.wait is WaitForSeconds w ? Time.fixedTime + w.seconds : 0;
					return;
				}
			} catch (Exception e) {
				Debug.LogException(e);
			}
			cos.Remove(c);
		}

		// Runs a script method found by name, private ones included; an exception is logged and the frame goes on.
		internal static void Call(Behaviour b, string name) {
			MethodInfo m;
			Type type = b.GetType();
			if (!methods.TryGetValue((type, name), out m)) {
				for (Type t = type; m == null && t != null; t = t.BaseType) {
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[(type, name)] = m;
			}
			try {
				m?.Invoke(b, null);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			}
		}
	}
}
