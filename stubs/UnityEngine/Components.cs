// Stand-in for the game engine's built-in components (UnityEngine): plain physics (trigger colliders,
// rigidbodies), a perspective camera, renderers and materials, animation, audio and particles.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Collider : Component {
		internal static readonly List<Collider> all = new List<Collider> ();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		public Collider () {
			all.Add (this);
		}

		/// <summary>The world box around the collider: its size times the scale, turned with the object.</summary>
		public Bounds bounds { get { return WorldBounds (transform, center, size); } }

		internal static Bounds WorldBounds (Transform t, Vector3 center, Vector3 size) {
			Vector3 extents = Turned (t.rotation, Vector3.Scale (t.lossyScale, size) / 2f);
			return new Bounds (t.position + t.rotation * Vector3.Scale (t.lossyScale, center), extents * 2f);
		}

		/// <summary>The half-size of a box turned by r, along the axes it is turned against.</summary>
		static Vector3 Turned (Quaternion r, Vector3 e) {
			Vector3 ax = r * new Vector3 (e.x, 0f, 0f), ay = r * new Vector3 (0f, e.y, 0f), az = r * new Vector3 (0f, 0f, e.z);
			return new Vector3 (Math.Abs (ax.x) + Math.Abs (ay.x) + Math.Abs (az.x), Math.Abs (ax.y) + Math.Abs (ay.y) + Math.Abs (az.y), Math.Abs (ax.z) + Math.Abs (ay.z) + Math.Abs (az.z));
		}

		/// <summary>Whether the other's box reaches into this collider's box, seen along this one's own axes.</summary>
		bool Reaches (Collider other) {
			Quaternion back = Quaternion.Inverse (transform.rotation);
			Vector3 p = back * (other.bounds.center - transform.position) - Vector3.Scale (transform.lossyScale, center);
			Vector3 e = Vector3.Scale (transform.lossyScale, size) / 2f + Turned (back * other.transform.rotation, Vector3.Scale (other.transform.lossyScale, other.size) / 2f);
			return Math.Abs (p.x) <= Math.Abs (e.x) && Math.Abs (p.y) <= Math.Abs (e.y) && Math.Abs (p.z) <= Math.Abs (e.z);
		}

		/// <summary>
		/// One physics step: rigidbodies move by their velocity, and OnTriggerEnter goes to both
		/// objects when two active colliders, one of them a trigger, start to overlap.
		/// </summary>
		internal static void Step () {
			Rigidbody.all.RemoveAll (b => b.destroyed);
			foreach (Rigidbody b in Rigidbody.all) {
				if (b.gameObject.activeInHierarchy) {
					// Rigidbodies move only by their velocity, with no gravity, drag or
					// collisions; in Unity, useGravity is on by default.
					b.transform.position += b.velocity * Time.deltaTime;
				}
			}
			all.RemoveAll (c => c.destroyed);
			List<Collider> live = all.FindAll (c => c.gameObject.activeInHierarchy);
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>> ();
			for (int i = 0; i < live.Count; i++) {
				for (int j = i + 1; j < live.Count; j++) {
					Collider a = live [i], b = live [j];
					// Trigger enter is sent between any two overlapping colliders where one is a
					// trigger, even if neither object has a rigidbody, and OnTriggerStay and
					// OnTriggerExit are never sent; Unity needs a rigidbody on one side and sends
					// all three.
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Reaches (b) && b.Reaches (a)) {
						Tuple<Collider, Collider> pair = Tuple.Create (a, b);
						now.Add (pair);
						if (!touching.Contains (pair)) {
							a.gameObject.SendMessage ("OnTriggerEnter", b);
							b.gameObject.SendMessage ("OnTriggerEnter", a);
						}
					}
				}
			}
			touching = now;
		}
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component {
		internal static readonly List<Rigidbody> all = new List<Rigidbody> ();
		public Vector3 velocity;
		public float mass = 1f;

		public Rigidbody () {
			all.Add (this);
		}

		public void AddForce (Vector3 force, ForceMode mode) {
			float k = mode == ForceMode.Force ? Time.deltaTime / mass : mode == ForceMode.Acceleration ? Time.deltaTime : mode == ForceMode.Impulse ? 1f / mass : 1f;
			velocity += force * k;
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60f;

		public Vector3 WorldToViewportPoint (Vector3 position) {
			Vector3 p = Quaternion.Inverse (transform.rotation) * (position - transform.position);
			float h = (float)Math.Tan (fieldOfView * Mathf.Deg2Rad / 2f) * p.z;
			return new Vector3 (0.5f + p.x / (2f * h * Screen.width / Screen.height), 0.5f + p.y / (2f * h), p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 v = WorldToViewportPoint (position);
			return new Vector3 (v.x * Screen.width, v.y * Screen.height, v.z);
		}
	}

	public class Material {
		public Color color = Color.white;
		public Texture mainTexture;

		public Material () {}

		public Material (Material source) {
			color = source.color;
			mainTexture = source.mainTexture;
		}

		/// <summary>Only the main colour, "_Color", is kept.</summary>
		public void SetColor (string propertyName, Color value) {
			if (propertyName == "_Color") {
				color = value;
			}
		}
	}

	/// <summary>Draws a unit cube: its bounds are the object's scale, turned with it.</summary>
	public class Renderer : Component {
		Material[] own = { new Material () };

		public Material material { get { return own [0]; } set { own [0] = value; } }
		public Material[] materials { get { return own; } set { own = value; } }
		public Bounds bounds { get { return Collider.WorldBounds (transform, Vector3.zero, Vector3.one); } }
	}

	public class MeshRenderer : Renderer {}

	public class LineRenderer : Renderer {
		public Vector3[] positions = new Vector3[0];
		public float startWidth, endWidth;

		public void SetWidth (float start, float end) {
			startWidth = start;
			endWidth = end;
		}

		public void SetVertexCount (int count) {
			Array.Resize (ref positions, count);
		}

		public void SetPosition (int index, Vector3 position) {
			positions [index] = position;
		}
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, int> integers = new Dictionary<string, int> ();

		public void SetInteger (string name, int value) {
			// The value is only stored and changes no state, while in Unity an Animator's
			// parameters drive its controller's transitions.
			integers [name] = value;
		}
	}

	public class Animation : Behaviour {
		/// <summary>
		/// Every animation plays for this fixed length, 0.5 s unless set, whatever its clip, while
		/// Unity uses the clip's own length.
		/// </summary>
		public float length = 0.5f;
		float playedAt = float.MinValue;

		public bool isPlaying { get { return Time.time < playedAt + length; } }

		public void Play () {
			playedAt = Time.time;
		}
	}

	public class AudioClip : Object {
		public float length { get; private set; }

		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool stream) {
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	/// <summary>Plays its clip for the clip's length, or until stopped when it loops.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		float playedAt;
		bool playing;

		public bool isPlaying { get { return playing && clip != null && (loop || Time.time < playedAt + clip.length); } }

		public void Play () {
			playing = true;
			playedAt = Time.time;
		}
	}

	/// <summary>
	/// Emits particles about its object while playing (from Awake, for duration seconds unless it
	/// loops). With sendCollisionMessages, a particle inside an active collider is removed and
	/// OnParticleCollision goes to both objects.
	/// </summary>
	public class ParticleSystem : MonoBehaviour {
		public struct Particle {
			public Vector3 position;
			public float size;
		}

		readonly List<Particle> particles = new List<Particle> ();
		public float duration = 1f;
		public float emissionRate = 10f;
		public int maxParticles = 100;
		public Color startColor = Color.white;
		public bool loop;
		public bool sendCollisionMessages;
		float playedAt, owed;
		bool playing;

		public int particleCount { get { return particles.Count; } }

		void Awake () {
			Play ();
		}

		public void Play () {
			playing = true;
			playedAt = Time.time;
		}

		public void Clear () {
			particles.Clear ();
		}

		public void Simulate (float t) {
			Emit (emissionRate * t);
		}

		void Emit (float count) {
			for (owed += count; owed >= 1f; owed--) {
				if (particles.Count < maxParticles) {
					Vector3 offset = new Vector3 (Random.Range (-0.5f, 0.5f), Random.Range (-0.5f, 0.5f), Random.Range (-0.5f, 0.5f));
					// Particles stay where they were emitted and never expire, while Unity's
					// particles move and are removed at the end of their lifetime.
					particles.Add (new Particle { position = transform.position + offset, size = 0.3f });
				}
			}
		}

		void Update () {
			if (playing && (loop || Time.time < playedAt + duration)) {
				Emit (emissionRate * Time.deltaTime);
			}
			if (!sendCollisionMessages) {
				return;
			}
			foreach (Collider c in Collider.all.ToArray ()) {
				Bounds b = c.bounds;
				if (c && c.gameObject.activeInHierarchy && particles.RemoveAll (p => b.Contains (p.position)) > 0) {
					gameObject.SendMessage ("OnParticleCollision", c.gameObject);
					c.gameObject.SendMessage ("OnParticleCollision", gameObject);
				}
			}
		}

		public int GetParticles (Particle[] buffer) {
			int n = Math.Min (buffer.Length, particles.Count);
			particles.CopyTo (0, buffer, 0, n);
			return n;
		}

		public void SetParticles (Particle[] buffer, int size) {
			particles.Clear ();
			particles.AddRange (new ArraySegment<Particle> (buffer, 0, size));
		}
	}
}
