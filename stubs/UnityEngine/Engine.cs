// Stand-in for the game engine's player loop (not a member of the engine's own API): it loads a
// scene built in code, runs frames at a fixed step of 1/60 s, sends the scripts their messages by
// name (Awake, OnEnable, Start, FixedUpdate, Update, OnDisable, OnDestroy, ...), resumes coroutines,
// and clones objects for Instantiate. An exception thrown by a script is printed and kept in
// exceptions, and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		internal static bool loading;

		/// <summary>What the scripts threw since the scene was loaded.</summary>
		public static readonly List<Exception> exceptions = new List<Exception> ();

		/// <summary>
		/// Unloads the scene before, then builds the new one: its scripts wake (Awake, OnEnable) only
		/// when the whole scene is built, as when the engine loads a scene.
		/// </summary>
		public static void Load (Action build) {
			Unload ();
			loading = true;
			try {
				build ();
			} finally {
				loading = false;
			}
			foreach (GameObject go in objects.ToArray ()) {
				if (go.transform.parent == null && go.activeSelf) {
					Activate (go);
				}
			}
		}

		/// <summary>Destroys every object, with OnDisable and OnDestroy, and resets the device.</summary>
		static void Unload () {
			foreach (GameObject go in objects.ToArray ()) {
				if (go.transform.parent == null) {
					Destroy (go);
				}
			}
			objects.Clear ();
			behaviours.Clear ();
			coroutines.Clear ();
			Collider.all.Clear ();
			exceptions.Clear ();
			Debug.history.Clear ();
			Input.Reset ();
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		public static void Run (float seconds) {
			for (int i = Mathf.RoundToInt (seconds * 60f); i > 0; i--) {
				Frame ();
			}
		}

		public static void Frame () {
			Time.frameCount++;
			foreach (MonoBehaviour mb in behaviours.ToArray ()) {
				if (!mb.started && mb.isActiveAndEnabled) {
					mb.started = true;
					IEnumerator routine = Send (mb, "Start") as IEnumerator;
					if (routine != null) {
						mb.StartCoroutine (routine);
					}
				}
			}
			Call ("FixedUpdate");
			Collider.Step ();
			Call ("Update");
			foreach (Coroutine c in coroutines.ToArray ()) {
				if (!c.endOfFrame && c.frame < Time.frameCount && Time.time >= c.resumeAt - 1e-4f) {
					Step (c);
				}
			}
			foreach (Coroutine c in coroutines.ToArray ()) {
				if (c.endOfFrame) {
					Step (c);
				}
			}
			Input.keys.Clear ();
		}

		static void Call (string message) {
			foreach (MonoBehaviour mb in behaviours.ToArray ()) {
				if (mb.started && mb.isActiveAndEnabled) {
					Send (mb, message);
				}
			}
		}

		internal static void Step (Coroutine c) {
			if (!coroutines.Contains (c)) {
				return;
			}
			bool more = false;
			try {
				more = c.routine.MoveNext ();
			} catch (Exception e) {
				Report (e);
			}
			if (!more) {
				coroutines.Remove (c);
				return;
			}
			object y = c.routine.Current;
			c.frame = Time.frameCount;
			c.endOfFrame = y is WaitForEndOfFrame;
			c.resumeAt = y is WaitForSeconds ? Time.time + ((WaitForSeconds)y).seconds : 0f;
		}

		/// <summary>Calls the named method of the script if it has one, private ones and those of base classes included.</summary>
		internal static object Send (MonoBehaviour mb, string message, params object[] args) {
			Type type = mb.GetType ();
			string key = type.FullName + "." + message + "/" + args.Length;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m)) {
				for (Type t = type; m == null && t != typeof (MonoBehaviour); t = t.BaseType) {
					foreach (MethodInfo candidate in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (candidate.Name == message && candidate.GetParameters ().Length == args.Length) {
							m = candidate;
						}
					}
				}
				methods [key] = m;
			}
			if (m == null) {
				return null;
			}
			try {
				return m.Invoke (mb, args);
			} catch (TargetInvocationException e) {
				Report (e.InnerException);
			}
			return null;
		}

		internal static void Report (Exception e) {
			exceptions.Add (e);
			string trace = e.StackTrace ?? "";
			Console.WriteLine (e.GetType ().Name + ": " + e.Message + " " + trace.Split ('\n') [0].Trim ());
		}

		internal static void Wake (MonoBehaviour mb) {
			if (!mb.awoken) {
				mb.awoken = true;
				Send (mb, "Awake");
			}
			if (mb.isActiveAndEnabled) {
				Send (mb, "OnEnable");
			}
		}

		internal static void Activate (GameObject go) {
			foreach (Component c in go.components.ToArray ()) {
				if (c is MonoBehaviour && c && go.activeInHierarchy) {
					Wake ((MonoBehaviour)c);
				}
			}
			foreach (Transform t in go.transform.children.ToArray ()) {
				if (t.gameObject.activeInHierarchy) {
					Activate (t.gameObject);
				}
			}
		}

		/// <summary>OnDisable for the object's enabled scripts and those below it; their coroutines stop.</summary>
		internal static void Deactivate (GameObject go) {
			foreach (Component c in go.components.ToArray ()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb && mb.awoken && mb.enabled) {
					mb.StopAllCoroutines ();
					Send (mb, "OnDisable");
				}
			}
			foreach (Transform t in go.transform.children.ToArray ()) {
				if (t.gameObject.activeSelf) {
					Deactivate (t.gameObject);
				}
			}
		}

		internal static void Destroy (GameObject go) {
			if (!go) {
				return;
			}
			if (go.activeInHierarchy) {
				Deactivate (go);
			}
			foreach (Transform t in go.transform.children.ToArray ()) {
				t.gameObject.active = false;
				Destroy (t.gameObject);
			}
			foreach (Component c in go.components.ToArray ()) {
				if (c is MonoBehaviour && c) {
					Destroy (c, false);
				}
				c.destroyed = true;
			}
			go.transform.parent = null;
			go.destroyed = true;
			objects.Remove (go);
		}

		internal static void Destroy (Component c, bool disable = true) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) {
				if (disable && mb.isActiveAndEnabled) {
					Send (mb, "OnDisable");
				}
				mb.StopAllCoroutines ();
				if (mb.awoken) {
					Send (mb, "OnDestroy");
				}
				behaviours.Remove (mb);
			}
			c.gameObject.components.Remove (c);
			c.destroyed = true;
		}

		/// <summary>
		/// Copies the object with its children and components; references to parts of the original
		/// point at the copy's own parts. The copy wakes if it is active.
		/// </summary>
		internal static GameObject Clone (GameObject original, Vector3? position, Quaternion? rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = CopyTree (original, map);
			copy.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Key is Component && !(pair.Key is Transform)) {
					for (Type t = pair.Key.GetType (); t != typeof (MonoBehaviour) && t != typeof (Component); t = t.BaseType) {
						foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
							f.SetValue (pair.Value, Remap (f.GetValue (pair.Key), map));
						}
					}
					if (pair.Key is Behaviour) {
						((Behaviour)pair.Value).enabled = ((Behaviour)pair.Key).enabled;
					}
				}
			}
			copy.transform.position = position ?? original.transform.position;
			copy.transform.rotation = rotation ?? original.transform.rotation;
			if (copy.activeSelf) {
				Activate (copy);
			}
			return copy;
		}

		static GameObject CopyTree (GameObject original, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject (original.name);
			copy.active = original.active;
			copy.tag = original.tag;
			map [original] = copy;
			map [original.transform] = copy.transform;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components) {
				if (!(c is Transform)) {
					map [c] = copy.Add (c.GetType (), false);
				}
			}
			foreach (Transform t in original.transform.children) {
				GameObject child = CopyTree (t.gameObject, map);
				child.transform.parent = copy.transform;
				child.transform.localPosition = t.localPosition;
				child.transform.localRotation = t.localRotation;
				child.transform.localScale = t.localScale;
			}
			return copy;
		}

		static object Remap (object value, Dictionary<Object, Object> map) {
			Object o = value as Object;
			if (o != null && map.ContainsKey (o)) {
				return map [o];
			}
			if (value is Material) {
				return new Material ((Material)value);
			}
			Array a = value as Array;
			if (a != null) {
				Array copy = Array.CreateInstance (a.GetType ().GetElementType (), a.Length);
				for (int i = 0; i < a.Length; i++) {
					copy.SetValue (Remap (a.GetValue (i), map), i);
				}
				return copy;
			}
			return value is IList ? Activator.CreateInstance (value.GetType (), value) : value;
		}
	}
}
