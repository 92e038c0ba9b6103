/*
 * On start and on each ghostId event, marks that id's CatchedGhost key, counts keys 1 to 25 equal
 * to 1, and shows the count. It also broadcasts the count through SendUserLevel. Start marks key
 * 0, which is not counted.
 */
using UnityEngine;

public class UserLevelScript : MonoBehaviour
{
	private UILabel label;

	private void Start()
	{
		label = GetComponent<UILabel>();
		CheckLevel();
	}

	private void OnEnable()
	{
		GlobalEventManager.ghostId += CheckLevel;
	}

	private void OnDisable()
	{
		GlobalEventManager.ghostId -= CheckLevel;
	}

	private void CheckLevel(int id = 0)
	{
		PlayerPrefs.SetInt("CatchedGhost"+id,1);
		int cnt = 0;
		for(int i=1;i<26;i++)
			if(PlayerPrefs.GetInt("CatchedGhost"+i,0) == 1)
				cnt++;
		label.text = cnt.ToString();
		GlobalEventManager.SendUserLevel(cnt);
	}
}
