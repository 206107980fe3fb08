/*
 * Plays one of six music tracks at start, chosen by a random roll from 0 to 100. The first five
 * tracks each cover 15 points and the sixth covers the top 25, so a roll of 40 plays music3.
 */
using UnityEngine;

[System.Serializable]
public class audioRandom : MonoBehaviour {

private float random;
	public AudioSource music1;
	public AudioSource music2;
	public AudioSource music3;
	public AudioSource music4;
	public AudioSource music5;
	public AudioSource music6;
// Use this for initialization
public void Start () {
random=Random.value*100;

		if (random<=15){
		music1.Play();
		}
		else if (random<=30 && random>15){
		music2.Play();
		}
		else if (random<=45 && random>30){
		music3.Play();
		}
		else if (random<=60 && random>45){
		music4.Play();
		}
			else if (random<=75 && random>60){
		music5.Play();
		}
			else if (random>75){
		music6.Play();
		}


}
}
