// Stand-in for the device's photo gallery (Elnonia.NativeGallery.AndroidGallery): off the device it
// opens the scene's EditorGalleryUI, whose item taps hand the picture back.
using System;
using UnityEngine;

namespace Elnonia.NativeGallery {

	public static class AndroidGallery {
		public static void OpenGallery (Action<Texture2D> callback) {
			foreach (EditorGalleryUI gallery in Resources.FindObjectsOfTypeAll<EditorGalleryUI> ()) {
				gallery.OpenGallery (callback);
				return;
			}
		}
	}
}
