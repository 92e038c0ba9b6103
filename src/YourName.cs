using UnityEngine;

public class YourName : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Copied once at start, so a later language swap is not shown.
        GetComponent<UILabel>().text = Words.your_name;
	}
	
}
