/*
 * Escape starts quit, which stops the familAnimator state and its three sounds, plays one of three
 * exit sounds and quits the application after three seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class exit : MonoBehaviour {

	public Animator familAnimator;
	public AudioSource exitAudio1;
	public AudioSource exitAudio2;
	public AudioSource exitAudio3;
	public AudioSource familAudio1;
	public AudioSource familAudio2;
	public AudioSource familAudio3;

	float random;

	public IEnumerator quit () {
		familAnimator.CrossFade("stop" , 0);
		familAudio1.Stop();
		familAudio2.Stop();
		familAudio3.Stop();

		// random lies between 0 and 100 and picks a sound by thirds: 50 plays exitAudio2, and 80
		// plays exitAudio3.
		random = Random.value * 100;
		if(random <= 33){
			exitAudio1.Play();
		}
		if(random <= 66 && random > 33){
			exitAudio2.Play();
		}
		if(random <= 100 && random > 66){
			exitAudio3.Play();
		}
		yield return new WaitForSeconds(3);
		Application.Quit();
	}
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			StartCoroutine(quit());
		}
	}

}
