using UnityEngine;

public class YouCantCatchText : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Reads the text once, so later changes in Words are not shown.
        GetComponent<UILabel>().text = Words.you_cant_catch;
	}
}
