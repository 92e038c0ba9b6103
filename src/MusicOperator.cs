/*
 * Crossfades three audio sources. Every 3 seconds it reads the saved MusicStyle, which defaults to
 * 1, and sets that source's target volume to 0.5 and the others to 0. Update eases each source
 * toward its target.
 */
using UnityEngine;
using System.Collections;

public class MusicOperator : MonoBehaviour {

	public AudioSource[] au = new AudioSource[3];
	private float[] volume = new float[3];
	private float maxVolume = 0.5f;

	void Start () {
		for (int i = 0; i < volume.Length; i++) {
			volume[i] = 0;
		}
		StartCoroutine (CheckRelations ());
	}

	IEnumerator CheckRelations(){
		while (true) {
			SetMusicStyle (GetPrefsStyle ());
			yield return new WaitForSeconds (3);
		}
	}

	int GetPrefsStyle(){
		return PlayerPrefs.GetInt ("MusicStyle", 1);
	}

	void SetMusicStyle(int styleType){
		for (int i = 0; i < volume.Length; i++) {
			if (i == styleType) {
				volume[i] = maxVolume;
			} else {
				volume[i] = 0;
			}
		}
	}

	void Update(){
		for (int i = 0; i < au.Length; i++) {
			// A factor of 0.1 * deltaTime closes about 0.17% of the gap per frame at 60 fps, so
			// fades take many seconds.
			au[i].volume = Mathf.Lerp(au[i].volume, volume[i], 0.1f*Time.deltaTime);
		}
	}
}
