using UnityEngine;

/// <summary>
/// Caches the UITexture; nothing reads the size field.
/// </summary>
public class AvatarImageAspect : MonoBehaviour
{
	public int size;

	private UITexture tex;

	void Start ()
	{
		tex = GetComponent < UITexture > ();
	}

	void Updatesss ()
	{
	}
}
