using UnityEngine;

/// <summary>
/// A tutorial button: TutorialManager rewrites its id or destroys it as the steps go on.
/// </summary>
public class TutorClick : MonoBehaviour
{
	public int id;

	void OnClick ()
	{
		GlobalEventManager.SendTutClick ( id );
	}
}
