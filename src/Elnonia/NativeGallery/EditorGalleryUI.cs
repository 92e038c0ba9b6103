/*
 * An in-editor gallery panel. OpenGallery stores a callback and shows the panel. Clicking an item
 * hands the texture of its child "Image" RawImage to that callback and hides the panel again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Elnonia.NativeGallery
{
	public class EditorGalleryUI : MonoBehaviour
	{
		private Action<Texture2D> callback;

		public void OpenGallery(Action<Texture2D> callback)
		{
			this.callback = callback;
			gameObject.SetActive(true);
		}

		public void OnGalleryItemClicked(GameObject go)
		{
			// Clicks are ignored until OpenGallery has stored a callback.
			if(callback != null)
			{
				RawImage img = go.transform.FindChild("Image").GetComponent<RawImage>();
				callback((Texture2D)img.texture);
				gameObject.SetActive(false);
			}
		}
	}
}
