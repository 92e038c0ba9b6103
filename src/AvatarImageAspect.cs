using UnityEngine;

/// <summary>
/// Caches the UITexture; the size field isn't used in the shown code.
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
