/*
 * On a click, opens the image gallery through ImagePicker and passes the picked Texture2D on to
 * GlobalEventManager.SendTexture.
 */
using UnityEngine;
using Elnonia.NativeGallery;

public class AvatarClick : MonoBehaviour
{

	void OnClick ()
	{
		ImagePicker.OpenGallery ( 
			( texture ) =>
			{
				SendTexture ( texture );
			}
		);
	}

	void SendTexture ( Texture2D texture )
	{
		// send tex
		GlobalEventManager.SendTexture ( texture );
	}
}
