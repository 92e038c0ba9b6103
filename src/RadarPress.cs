/*
 * Sends click id 120 on press and 121 on release, matching UIManager's radar button ids.
 */
using UnityEngine;

public class RadarPress : MonoBehaviour
{
	private const int radarPress = 120;
	private const int radarReleased = 121;

	private void Start(){}

	private void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			Click.SendClick(radarPress);
		}
		else
		{
			Click.SendClick(radarReleased);	
		}
	}
}
