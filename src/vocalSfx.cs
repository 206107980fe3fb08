/*
 * Plays one of three assigned AudioSources on request; the endless tests point all three at one
 * source.
 */
using UnityEngine;

[System.Serializable]
public class vocalSfx : MonoBehaviour {
	public AudioSource startAudio;
	public AudioSource deathAudio;
	public AudioSource endAudio;

	public void playStart () {
		startAudio.Play();
	}
	public void playDeath () {
		deathAudio.Play();
	}
	public void playEnd () {
		endAudio.Play();
	}
}
