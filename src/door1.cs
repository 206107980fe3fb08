/*
 * Reacts to the player at a door according to score.key, and any value other than 0 or 1 does
 * nothing. With 1 it plays the open animation. With 0 it disables control, plays door1, moves the
 * player to respawn after 0.5 seconds and re-enables control, then sets doorStop 0.5 seconds
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class door1 : MonoBehaviour {
public Animator animator;
public Animator familAnimator;
public score score;
public SidescrollControl sideScroll;
public GameObject player;
public Transform respawn;


public void Start () {

}


public void Update () {
}
public IEnumerator OnTriggerEnter(Collider collider) {
	    if (collider.name == "Player"){
	    	if (score.key==1){animator.CrossFade("doorOpen",0);}
	    	if (score.key==0){
				familAnimator.CrossFade("slide",0);  
	sideScroll.enabled=false;
	animator.CrossFade("door1",0);
	yield return new WaitForSeconds(.5f);
	player.transform.position=respawn.position;
		sideScroll.enabled=true;
	yield return new WaitForSeconds(.5f);
	animator.CrossFade("doorStop",0);
		}
	    
		}
		}
}
