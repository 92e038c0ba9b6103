// Stand-in for the ad service (AMEvents), which is not rebuilt: it prints what it is asked to show,
// keeps whether cross-promotion is on, and lets the host raise a cross-promotion click.
using System;
using UnityEngine;

namespace AMEvents {

	public static class Ad {
		public static event Action CrossClicked;
		public static bool crossEnabled = true;

		public static void EnableCross (bool enable) {
			if (crossEnabled != enable) {
				crossEnabled = enable;
				Debug.Log ("Ad: cross-promotion " + (enable ? "on" : "off"));
			}
		}

		/// <summary>A click on the cross-promotion; scripts of a scene unloaded since get none.</summary>
		public static void ClickCross () {
			if (CrossClicked != null) {
				foreach (Action call in CrossClicked.GetInvocationList ()) {
					try {
						if (!(call.Target is UnityEngine.Object) || (UnityEngine.Object)call.Target) {
							call ();
						}
					} catch (Exception e) {
						Engine.Report (e);
					}
				}
			}
		}

		public static class Interstitial {
			public static void ShowInterstitial () {
				Debug.Log ("Ad: interstitial");
			}

			public static void ShowMandatoryInterstitial () {
				Debug.Log ("Ad: mandatory interstitial");
			}
		}

		public static class Banner {
			public static void DisableAd () {
				Debug.Log ("Ad: banner disabled");
			}
		}
	}
}
