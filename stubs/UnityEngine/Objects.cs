// Stand-in for the game engine's object model (UnityEngine): Object, GameObject, Component,
// Transform, Behaviour and MonoBehaviour with coroutines. The frame loop that drives them is in
// Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>A destroyed object compares equal to null, as in the engine.</summary>
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return !a || !b ? !a && !b : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static T Instantiate<T> (T original) where T : Object {
			// The original is cast to GameObject, so passing a component throws here, while the
			// engine clones that component's object and returns the copied component.
			return (T)(Object)Engine.Clone ((GameObject)(Object)original, null, null);
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			return (T)(Object)Engine.Clone ((GameObject)(Object)original, position, rotation);
		}

		public static void Destroy (Object o) {
			if (o is GameObject) {
				Engine.Destroy ((GameObject)o);
			} else if (o) {
				Engine.Destroy ((Component)o);
			}
		}

		/// <summary>Here a scene load stands for a restart of the game, so nothing is kept.</summary>
		public static void DontDestroyOnLoad (Object o) {}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true;
		public string tag = "Untagged";

		public GameObject () : this ("New Game Object") {}

		public GameObject (string name) {
			this.name = name;
			Add (typeof (Transform), false);
			Engine.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			if (active == value || destroyed) {
				return;
			}
			bool was = activeInHierarchy;
			active = value;
			if (Engine.loading) {
				return;
			} else if (!was && activeInHierarchy) {
				Engine.Activate (this);
			} else if (was && !activeInHierarchy) {
				Engine.Deactivate (this);
			}
		}

		public T AddComponent<T> () where T : Component {
			return (T)Add (typeof (T), true);
		}

		internal Component Add (Type type, bool wake) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour) {
				Engine.behaviours.Add ((MonoBehaviour)c);
				if (wake && !Engine.loading && activeInHierarchy) {
					Engine.Wake ((MonoBehaviour)c);
				}
			}
			return c;
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T) {
					return (T)(object)c;
				}
			}
			return default (T);
		}

		/// <summary>Components of this object and of the active objects below it.</summary>
		public T[] GetComponentsInChildren<T> () {
			List<T> found = new List<T> ();
			Collect (found);
			return found.ToArray ();
		}

		void Collect<T> (List<T> found) {
			foreach (Component c in components) {
				if (c is T) {
					found.Add ((T)(object)c);
				}
			}
			foreach (Transform t in transform.children) {
				if (t.gameObject.activeInHierarchy) {
					t.gameObject.Collect (found);
				}
			}
		}

		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components.ToArray ()) {
				if (c is MonoBehaviour && c) {
					Engine.Send ((MonoBehaviour)c, methodName, value == null ? new object[0] : new object[] { value });
				}
			}
		}

		public static GameObject Find (string name) {
			// Only an object's own name is matched here, while the engine's Find also takes a
			// slash-separated path down to a child.
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			// A tag nobody uses gives null here, unlike the engine, which throws for a tag that is
			// not defined.
			return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T[] GetComponentsInChildren<T> () { return gameObject.GetComponentsInChildren<T> (); }
	}

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				position = p;
				rotation = r;
				localScale = value == null ? s : Divide (s, value.lossyScale);
			}
		}

		static Vector3 Divide (Vector3 a, Vector3 b) {
			return new Vector3 (b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);
		}

		public Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale (parent.lossyScale, localScale); } }

		public Vector3 position {
			get { return parent == null ? localPosition : parent.rotation * Vector3.Scale (parent.lossyScale, localPosition) + parent.position; }
			set { localPosition = parent == null ? value : Divide (Quaternion.Inverse (parent.rotation) * (value - parent.position), parent.lossyScale); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler (value); } }

		public Transform GetChild (int index) { return children [index]; }
		public Transform FindChild (string name) { return children.Find (t => t.name == name); }

		public void LookAt (Vector3 worldPosition) {
			if (worldPosition != position) {
				rotation = Quaternion.LookRotation (worldPosition - position);
			}
		}

		public void Rotate (Vector3 axis, float angle) {
			localRotation = localRotation * Quaternion.AngleAxis (angle, axis);
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) {
					return;
				}
				isEnabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && gameObject.activeInHierarchy) {
					Engine.Send (mb, value ? "OnEnable" : "OnDisable");
				}
			}
		}

		public bool isActiveAndEnabled { get { return isEnabled && !destroyed && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			Coroutine c = new Coroutine { routine = routine, owner = this };
			Engine.coroutines.Add (c);
			Engine.Step (c);
			return c;
		}

		public void StopCoroutine (Coroutine c) {
			if (c != null) {
				Engine.coroutines.Remove (c);
			}
		}

		internal void StopAllCoroutines () {
			Engine.coroutines.RemoveAll (c => c.owner == this);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public sealed class Coroutine : YieldInstruction {
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal int frame;
		internal float resumeAt;
		internal bool endOfFrame;
	}

	public class YieldInstruction {}

	public sealed class WaitForSeconds : YieldInstruction {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction {}
}
