using UnityEngine;

/// <summary>
/// The blaster's sound: the begin clip once, the loop clip looping, then the end clip once.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class BlasterSoundPlay : MonoBehaviour {

	public static BlasterSoundPlay instance;

	public AudioClip begin;
	public AudioClip loop;
	public AudioClip end;

	AudioSource au;

	void Awake () {
		instance = this;
		au = GetComponent<AudioSource>();
	}

	public void PlayBegin () {
		Play (begin, false);
	}

	public void PlayLoop () {
		Play (loop, true);
	}

	public void PlayEnd () {
		Play (end, false);
	}

	void Play (AudioClip clip, bool looping) {
		au.clip = clip;
		au.loop = looping;
		au.Play ();
	}
}
