/*
 * Sends a gallery request to AndroidGallery. The picked texture is routed through the static
 * callback field.
 */
using System;
using UnityEngine;

namespace Elnonia.NativeGallery
{
	public class ImagePicker
	{
        private static Action<Texture2D> _callback;

		public static void OpenGallery(Action<Texture2D> callback)
		{
			_callback = callback;
            AndroidGallery.OpenGallery(tex => _callback(tex));     
        }
	}
}
