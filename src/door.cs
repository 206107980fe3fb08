/*
 * Opens a door when the player arrives holding at least one big key. The closed door is swapped
 * for two open halves and flowers. After 0.5 seconds one of three sounds plays at random, one key
 * is spent and score.door grows. After 1.5 more seconds the door closes, but the flowers stay
 * shown.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class door : MonoBehaviour {
	public GameObject dar;
	public GameObject darL;
	public GameObject darR;
	public GameObject flowers;
	public Animator familAnimator;
	public score score;
	public SidescrollControl sideScroll;
	public GameObject player;
	
	public AudioSource doorAudio1;
	public AudioSource doorAudio2;
	public AudioSource doorAudio3;
	
	public AudioSource doorAudio;
	
	private float random;
	public IEnumerator OnTriggerEnter(Collider collider) {
	    if (collider.name == "Player" && score.bigKey>0){
	    	doorAudio.Play();
	    	dar.SetActive(false);
	    	darL.SetActive(true);
	    	darR.SetActive(true);
	    	flowers.SetActive(true);
	    	yield return new WaitForSeconds(.5f);
	    	
	    	random=Random.value*100;
	    	if (random <= 33){
	    	doorAudio1.Play();
	    	}
	    	else if (random <= 66 && random > 33){
	    	doorAudio2.Play();
	    	}
	    	else if (random <= 100 && random > 66){
	    	doorAudio3.Play();
	    	}
	    	
	    	
	    	score.bigKey-=1;
	    	score.door+=1;
	    	
	    	yield return new WaitForSeconds(1.5f);
	    	dar.SetActive(true);
	    	darL.SetActive(false);
	    	darR.SetActive(false);
		}
		}
}
