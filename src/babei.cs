/*
 * Handles a character that can be tapped or run into. A tap whose ray hits this object's collider
 * plays the sir animation and sound, then disables the collider and babaeiWalk, so the character
 * stops and cannot be tapped again. When the player enters its trigger, the run stops: the
 * controller halts, the camera target moves 5 units left, the UI hides, and the retry menu appears
 * 2.5 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class babei : MonoBehaviour {
	public Animator animator;
	public Animator familAnimator;
	public SidescrollControl sideScroll;
	public GameObject player;
	public score score;
	
	public AudioSource sirdaghAudio;
	public AudioSource babaeiAudio;
	 public GameObject retryMenu;
	public GameObject ui;
	public GameObject camTarget;
	
	public GameObject shaddow;

public void Update () {
   if (Input.GetMouseButtonUp(0)){
           	RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit)) {
			if(hit.collider == gameObject.GetComponent<Collider>()) {
				animator.CrossFade("sir",0);  
					gameObject.GetComponent<Collider>().enabled = false;
					sirdaghAudio.Play();
					(gameObject.GetComponent(typeof(babaeiWalk)) as babaeiWalk).enabled = false;
			}
		}
		}
} 

public IEnumerator OnTriggerEnter(Collider collider) {
	    if (collider.name == "Player"){
	    	shaddow.SetActive(false);
	    	babaeiAudio.Play();
familAnimator.CrossFade("slide",0);  
	sideScroll.speed=0;
		// Disabling the controller stops its Update, so the player neither moves nor responds to
		// input.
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
