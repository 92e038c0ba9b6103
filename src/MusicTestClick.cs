/*
 * Music-style button: a click raises the static musicTest event, every enabled button hears it,
 * the button whose id matches saves it as MusicStyle and turns green, and the others turn white.
 */
using UnityEngine;

public class MusicTestClick : MonoBehaviour {

	public int id;

	public delegate void MusicTest(int id);
	public static event MusicTest musicTest;

	void Start () {
		// An unset key reads as 1, the style MusicOperator plays by default.
		if (PlayerPrefs.GetInt ("MusicStyle", 1) == id) {
			GetComponent<UISprite>().color = Color.green;
		} else {
			GetComponent<UISprite>().color = Color.white;
		}
	}

	void OnClick () {
		if (musicTest != null) {
			musicTest(id);
		}
	}

	void OnEnable() {
		musicTest += GetStyle;
	}

	void OnDisable() {
		musicTest -= GetStyle;
	}

	void GetStyle(int _id) {		
		if (_id == id) {
			PlayerPrefs.SetInt("MusicStyle", id);
			GetComponent<UISprite>().color = Color.green;
		} else {
			GetComponent<UISprite>().color = Color.white;
		}
	}
}
