// Stands in for the Unity engine: objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// There is no == overload here, so a destroyed object does not compare equal to null as it
	/// does in Unity.
	/// </summary>
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject g = original as GameObject ?? ((Component)original).gameObject;
			GameObject c = Copy(g, null);
			c.transform.position = position;
			if (c.activeInHierarchy) {
				c.Toggle(true);
			}
			return original is GameObject ? c : c.comps[g.comps.IndexOf((Component)original)];
		}

		static GameObject Copy(GameObject g, GameObject parent) {
			GameObject c = new GameObject(g.name);
			c.activeSelf = g.activeSelf;
			c.up = parent;
			parent?.kids.Add(c);
			c.comps.Clear();
			foreach (Component k in g.comps) {
				// This is a shallow copy, so reference fields still point at the original's data;
				// Unity clones serialized data and redirects links to the copies.
				Component n = (Component)k.MemberwiseClone();
				n.gameObject = c;
				if (n is Behaviour b) {
					b.started = false;
				}
				c.comps.Add(n);
			}
			foreach (GameObject kid in g.kids) {
				Copy(kid, c);
			}
			return c;
		}

		public static void DestroyImmediate(Object obj) {
			// A component argument throws InvalidCastException here, whereas Unity destroys just
			// that component.
			GameObject g = (GameObject)obj;
			g.Kill();
			g.up?.kids.Remove(g);
			g.up = null;
		}

		public static void DontDestroyOnLoad(Object target) {
			(target as GameObject ?? ((Component)target).gameObject).keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object {
			T[] all = FindObjectsOfType<T>();
			return all.Length > 0 ? all[0] : null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object {
			List<T> found = new List<T>();
			foreach (GameObject g in Engine.all) {
				if (g.activeInHierarchy) {
					foreach (Component c in g.comps) {
						if (c is T t) {
							found.Add(t);
						}
					}
				}
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object {
		internal List<Component> comps = new List<Component>();
		internal GameObject up;
		internal List<GameObject> kids = new List<GameObject>();
		internal bool keep, destroyed;

		public GameObject(string name) {
			this.name = name;
			comps.Add(new Transform { gameObject = this });
			Engine.all.Add(this);
		}

		public bool activeSelf { get; internal set; } = true;
		internal bool activeInHierarchy => activeSelf && !destroyed && (up == null || up.activeInHierarchy);
		public Transform transform => (Transform)comps[0];
		public GameObject gameObject => this;

		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) {
				Toggle(value);
			}
		}

		// OnEnable or OnDisable on this object and the active objects below it; coroutines stop when it goes off.
		internal void Toggle(bool on) {
			foreach (Component c in comps.ToArray()) {
				if (c is Behaviour b && b.enabled) {
					Engine.Call(b, on ? "OnEnable" : "OnDisable");
				}
			}
			if (!on) {
				Engine.cos.RemoveAll(r => r.owner.gameObject == this);
			}
			foreach (GameObject k in kids.ToArray()) {
				if (k.activeSelf) {
					k.Toggle(on);
				}
			}
		}

		/// <summary>
		/// Sends OnDisable but never OnDestroy, which Unity also sends.
		/// </summary>
		internal void Kill() {
			if (activeInHierarchy) {
				Toggle(false);
			}
			destroyed = true;
			Engine.all.Remove(this);
			foreach (GameObject k in kids.ToArray()) {
				k.Kill();
			}
		}

		public T AddComponent<T>() where T : Component {
			T c = Activator.CreateInstance<T>();
			c.gameObject = this;
			if (c is Transform t) {
				t.localScale = transform.localScale;
				t.localPosition = transform.localPosition;
				comps[0] = t;
				return c;
			}
			comps.Add(c);
			// Sends OnEnable with no Awake before it, whereas Unity calls Awake first.
			if (c is Behaviour b && activeInHierarchy) {
				Engine.Call(b, "OnEnable");
			}
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in comps) {
				if (c is T t) {
					return t;
				}
			}
			return default(T);
		}

		public T GetComponentInChildren<T>() {
			T t = GetComponent<T>();
			foreach (GameObject k in kids) {
				if (t == null && k.activeSelf) {
					t = k.GetComponentInChildren<T>();
				}
			}
			return t;
		}

		public static GameObject Find(string name) {
			foreach (GameObject g in Engine.all) {
				if (g.activeInHierarchy && (name.Contains("/") ? ("/" + g.Path()).EndsWith("/" + name) : g.name == name)) {
					return g;
				}
			}
			return null;
		}

		string Path() {
			return up == null ? name : up.Path() + "/" + name;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour {
		public Coroutine StartCoroutine(IEnumerator routine) {
			if (!gameObject.activeInHierarchy) {
				return null;
			}
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.cos.Add(c);
			Engine.Step(c);
			return c;
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal int frame;
		internal float due;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
