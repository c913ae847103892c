/*
 * Plays a random clip from one of three numbered clip arrays, using the GameObject's AudioSource
 * or, if that is missing, backupAudioSource.
 */
using UnityEngine;

public class RandomSound : MonoBehaviour {
	public AudioClip[] audioClips1;
	public AudioClip[] audioClips2;
	public AudioClip[] audioClips3;
	private AudioSource audioSource;
	public AudioSource backupAudioSource;
	// Use this for initialization
	void Start () {
			audioSource = gameObject.GetComponent<AudioSource>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlayRandomSound (int collection) {
		// This is also null when called before Start has run.
		if (audioSource == null) {
			audioSource = backupAudioSource;
		}
		// Numbers other than 1, 2 or 3 play nothing.
		if (collection == 1) {
			if (audioClips1 == null) {
				return;
			}
			if (audioClips1.Length == 0) {
				return;
			}
			// The int Random.Range excludes its upper bound, so three clips give index 0, 1 or 2.
			audioSource.clip = audioClips1[Random.Range(0, audioClips1.Length)];
			audioSource.Play();
		}
		else if (collection == 2) {
			if (audioClips2 == null) {
				return;
			}
			if (audioClips2.Length == 0) {
				return;
			}
			audioSource.clip = audioClips2[Random.Range(0, audioClips2.Length)];
			audioSource.Play();
		}
		else if (collection == 3) {
			if (audioClips3 == null) {
				return;
			}
			if (audioClips3.Length == 0) {
				return;
			}
			audioSource.clip = audioClips3[Random.Range(0, audioClips3.Length)];
			audioSource.Play();
		}
	}
}
