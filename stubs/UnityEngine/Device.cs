// Stand-in for the game engine's device and platform services (UnityEngine): time, input and sensors,
// saved preferences (kept in memory), screen, application, log, resources, textures and attributes.
// The device's input is set by the host, not by the scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public static class Time {
		public static int frameCount { get; internal set; }
		/// <summary>
		/// deltaTime is fixed at 1/60 s and time is frameCount / 60, unlike Unity, where both
		/// follow the real frame durations.
		/// </summary>
		public static float deltaTime { get { return 1f / 60f; } }
		public static float time { get { return frameCount / 60f; } }
	}

	public enum KeyCode { None, Return, Escape, Space }

	public static class Input {
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static Vector3 acceleration;
		public static readonly Gyroscope gyro = new Gyroscope ();
		public static readonly LocationService location = new LocationService ();

		public static bool GetKeyDown (KeyCode key) {
			return keys.Contains (key);
		}

		/// <summary>The key is down during the next frame.</summary>
		public static void PressKey (KeyCode key) {
			keys.Add (key);
		}

		/// <summary>A phone held upright and still, with no location fix.</summary>
		internal static void Reset () {
			keys.Clear ();
			acceleration = new Vector3 (0f, -1f, 0f);
			gyro.attitude = new Quaternion (0.70710678f, 0f, 0f, 0.70710678f);
			location.enabledByUser = false;
		}
	}

	public class Gyroscope {
		public bool enabled;
		public Quaternion attitude;
	}

	public enum LocationServiceStatus { Stopped, Initializing, Running, Failed }

	public struct LocationInfo {
		public float latitude, longitude, altitude, horizontalAccuracy;
		public double timestamp;
	}

	public class LocationService {
		internal bool enabledByUser;

		public bool isEnabledByUser { get { return enabledByUser; } }
		public LocationServiceStatus status { get; private set; }
		public LocationInfo lastData { get; private set; }

		/// <summary>The GPS gives a fix: location is on, and the fix is the last data.</summary>
		public void SetFix (float latitude, float longitude) {
			enabledByUser = true;
			lastData = new LocationInfo { latitude = latitude, longitude = longitude, timestamp = Time.time };
		}

		public void Start () {
			// Start goes straight to Running, unlike Unity, which passes through Initializing
			// first.
			status = LocationServiceStatus.Running;
		}

		public void Stop () {
			status = LocationServiceStatus.Stopped;
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Prefs live only in memory and are lost when the process ends, unlike Unity's
		/// PlayerPrefs, which persist on the device.
		/// </summary>
		static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object> ();

		/// <summary>What is saved, for the host to print.</summary>
		public static IEnumerable<KeyValuePair<string, object>> saved { get { return prefs; } }

		public static int GetInt (string key, int defaultValue = 0) {
			object v;
			return prefs.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}

		public static string GetString (string key, string defaultValue = "") {
			object v;
			return prefs.TryGetValue (key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetString (string key, string value) {
			prefs [key] = value;
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		/// <summary>
		/// The screen is always 1080 by 1920, unlike Unity, which reports the real display.
		/// </summary>
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
		public static int sleepTimeout;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage { Unknown, English, French, German, Russian, Spanish }

	public static class Application {
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>The language of the machine's UI culture.</summary>
		public static SystemLanguage systemLanguage {
			get {
				SystemLanguage language;
				CultureInfo culture = CultureInfo.CurrentUICulture;
				while (!culture.IsNeutralCulture && culture.Parent != culture) {
					culture = culture.Parent;
				}
				return Enum.TryParse (culture.EnglishName, out language) ? language : SystemLanguage.Unknown;
			}
		}
	}

	public static class SystemInfo {
		/// <summary>
		/// Always true here, unlike Unity, which reports the device.
		/// </summary>
		public static bool supportsGyroscope { get { return true; } }
	}

	public static class Debug {
		/// <summary>Every line logged since the scene was loaded.</summary>
		public static readonly List<string> history = new List<string> ();

		public static void Log (object message) {
			string line = message == null ? "Null" : message.ToString ();
			history.Add (line);
			Console.WriteLine (line);
		}
	}

	public class TextAsset : Object {
		public string text { get; private set; }

		public TextAsset (string text) {
			this.text = text;
		}

		public override string ToString () {
			return text;
		}
	}

	public static class Resources {
		/// <summary>Reads Resources/&lt;path&gt;.* beside the program as a TextAsset.</summary>
		public static Object Load (string path) {
			// Only text files beside the program are read, and only as TextAsset, unlike Unity,
			// which loads any asset type from built Resources folders.
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources");
			string[] files = Directory.Exists (dir) ? Directory.GetFiles (dir, path + ".*") : new string[0];
			return files.Length == 0 ? null : new TextAsset (File.ReadAllText (files [0]));
		}

		/// <summary>Every loaded component of the type, those on inactive objects included.</summary>
		public static T[] FindObjectsOfTypeAll<T> () where T : Object {
			List<T> found = new List<T> ();
			foreach (GameObject go in Engine.objects) {
				foreach (Component c in go.components) {
					if (c is T) {
						found.Add ((T)(Object)c);
					}
				}
			}
			return found.ToArray ();
		}
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class WebCamTexture : Texture {
		public int requestedWidth, requestedHeight;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) {}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public RequireComponent (Type type) {}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute {}
}
