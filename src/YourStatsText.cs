using UnityEngine;

public class YourStatsText : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Set once at start, so it keeps whatever Words held then.
        GetComponent<UILabel>().text = Words.your_stats;
	}
}
