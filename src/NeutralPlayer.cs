/*
 * Plays the clips in an endless cycle, starting from a random one and moving on whenever playback
 * stops.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class NeutralPlayer : MonoBehaviour {
    AudioSource au;
    int i;

    public AudioClip[] clips = new AudioClip[2];

    // Use this for initialization
    void Start() {
        au = GetComponent<AudioSource>();
        i = Random.Range(0, clips.Length);

        Play(i);
    }

    // Update is called once per frame
    void Update() {
        if (!au.isPlaying) {
            // Wraps after the last clip; with two clips, index 1 goes back to 0.
            i = i < clips.Length - 1 ? i + 1 : 0;
            Play(i);
        }
    }
    void Play(int n) {
        au.clip = clips[n];
        au.Play();
    }
}
