/*
 * Ends the run when the player hits this box, in the same way as babei. One of five failure sounds
 * is chosen in 20-point bands of a random roll from 0 to 100. The controller is then stopped and
 * disabled, the camera target moves 5 units left, the UI hides, and the retry menu appears 2.5
 * seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class boxD : MonoBehaviour {
	public Animator familAnimator;
	public SidescrollControl sideScroll;
	public GameObject player;
	public score score;
	
	 public GameObject retryMenu;
	public GameObject ui;
	public GameObject camTarget;
	
	public GameObject shaddow;
	
	public AudioSource failAudio1;
	public AudioSource failAudio2;
	public AudioSource failAudio3;
	public AudioSource failAudio4;
	public AudioSource failAudio5;
	
	private float random;

public IEnumerator OnTriggerEnter(Collider collider) {
	    if (collider.name == "Player"){
	    	random=Random.value*100;
	    	if (random<=20){
	    	failAudio1.Play();
	    	}
	    	else if (random<=40 && random>20){
	    	failAudio2.Play();
	    	}
	    	else if (random<=60 && random>40){
	    	failAudio3.Play();
	    	}
	    	else if (random<=80 && random>60){
	    	failAudio4.Play();
	    	}
	    		else if (random<=100 && random>80){
	    	failAudio5.Play();
	    	}
	    	shaddow.SetActive(false);
	    	
	    
familAnimator.CrossFade("slide",0);  
	sideScroll.speed=0;
		sideScroll.enabled=false;
		float camTargetPos= camTarget.transform.position.x-5; 
		Vector3 camTargetPosition = camTarget.transform.position;
		camTargetPosition.x=camTargetPos;
		camTarget.transform.position=camTargetPosition;
		ui.SetActive(false);
		yield return new WaitForSeconds(2.5f);
		this.retryMenu.SetActive(true);
		}
		}
	}
