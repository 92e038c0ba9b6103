/*
 * Fills this sprite by caught ghosts: Awake and each user-level event mark key "CatchedGhost0",
 * count keys 1 to 25 equal to 1, and divide by 15.
 */
using UnityEngine;

public class GhostLineSetter : MonoBehaviour
{
	private UISprite sprite;
	private int maxLevels = 15;

	private void Awake()
	{
		sprite = GetComponent<UISprite>();
		CheckLevel(0);
	}

	private void OnEnable()
	{
		GlobalEventManager.userLevel += GetUL;
	}

	private void OnDisable()
	{
		GlobalEventManager.userLevel -= GetUL;
	}

	private void GetUL(int level)
	{
		CheckLevel(0);
	}

	private void CheckLevel(int id = 0)
	{
		PlayerPrefs.SetInt("CatchedGhost"+id,1);
		int cnt = 0;
		for(int i=1;i<26;i++)
			if(PlayerPrefs.GetInt("CatchedGhost"+i,0) == 1)
				cnt++;
		// Key 0 is outside the counted range, so marking it adds nothing; e.g. 6 caught gives 6/15
		// = 0.4.
		sprite.fillAmount = (float)cnt/maxLevels;
	}
}
