// Stand-in for the engine's UI and event types (UnityEngine.UI, UnityEngine.Events): RawImage holds
// its texture; Button's onClick is a UnityEvent that the host invokes on a tap.
using System.Collections.Generic;

namespace UnityEngine.Events {

	public delegate void UnityAction ();

	public class UnityEvent {
		readonly List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call) {
			listeners.Add (call);
		}

		public void Invoke () {
			foreach (UnityAction call in listeners.ToArray ()) {
				try {
					call ();
				} catch (System.Exception e) {
					Engine.Report (e);
				}
			}
		}
	}
}

namespace UnityEngine.UI {

	public class RawImage : MonoBehaviour {
		public Texture texture;
	}

	public class Button : MonoBehaviour {
		public Events.UnityEvent onClick = new Events.UnityEvent ();
	}
}
