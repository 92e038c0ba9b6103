/*
 * On click, passes the inspector-set id to GlobalEventManager.SendClick through a static helper.
 */
using UnityEngine;

public class Click : MonoBehaviour
{
	public int id;

	void OnClick ()
	{
		SendClick ( id );
	}

	public static void SendClick ( int _id )
	{
		GlobalEventManager.SendClick ( _id );
	}
}
