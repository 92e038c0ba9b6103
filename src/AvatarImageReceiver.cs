/*
 * Puts each non-null texture from the GlobalEventManager.sendTexture event onto the sibling
 * UITexture, listening only while the component is enabled.
 */
using UnityEngine;

public class AvatarImageReceiver : MonoBehaviour
{
	private UITexture texture;

	void Start ()
	{
		texture = GetComponent < UITexture > ();
	}


	void OnEnable ()
	{
		GlobalEventManager.sendTexture += ReceiveTex;
	}


	void OnDisable ()
	{
		GlobalEventManager.sendTexture -= ReceiveTex;
	}

	void ReceiveTex ( Texture2D tex )
	{
		if ( tex != null )
			texture.mainTexture = tex;
	}
}
