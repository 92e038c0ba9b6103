/*
 * Loops through the clips from a random starting clip, wrapping to 0 after the last; the int
 * Random.Range excludes clips.Length, so i stays in range.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class HellPlayer : MonoBehaviour {

	public AudioClip[] clips = new AudioClip[2];

	AudioSource au;

	int i;

	void Start () {
		au = GetComponent<AudioSource>();
		i = Random.Range(0, clips.Length);
		Play(i);
	}

	void Update () {
		if (!au.isPlaying)
		{
			i = (i < clips.Length-1) ? i+1 : 0;
			Play(i);
		}
	}

	void Play(int n)
	{
		au.clip = clips[n];
		au.Play();
	}
}
