/*
 * Plays the clips in order from the first, starting the next whenever the source goes idle and
 * wrapping to index 0 after the last.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class HeavenPlayer : MonoBehaviour {

	public AudioClip[] clips = new AudioClip[2];

	AudioSource au;

	int i;

	void Start () {
		au = GetComponent<AudioSource>();
		i = 0;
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
