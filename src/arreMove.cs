/*
 * Slides the first child back and forth once the Player enters this trigger. Start records the
 * child's local start position. OnTriggerEnter sets move and turns on the child's Animator if it
 * has one. Update then steps the child along x and y until it has travelled dX or dY from the
 * recorded start.
 */
using UnityEngine;

[System.Serializable]
public class arreMove : MonoBehaviour {
	public float speedX;
	public float speedY;
	public float dX;
	public float dY;
	float startX;
	float startY;
	public bool move;
	Transform arre;
	AudioSource sfx;
	public bool playSFX = true;
	public int sfxId = 1;

	// Use this for initialization
	void Start () {
		move = false;
		if(transform.GetChildCount() > 0){
			arre = transform.GetChild(0).gameObject.transform;
		}
		if(arre){
			startX = arre.localPosition.x;	//read local position x
		}
		if(arre){
			startY = arre.localPosition.y;	//read local position y
		}
		// sfxId 1, 2 or 3 selects one of three scene sounds by object name; any other value leaves
		// sfx unset.
		if(sfxId == 1){
			sfx = (AudioSource)GameObject.Find("koozehSFX").GetComponent(typeof(AudioSource));
		}
		if(sfxId == 2){
			sfx = (AudioSource)GameObject.Find("koozehSFX2").GetComponent(typeof(AudioSource));
		}
		if(sfxId == 3){
			sfx = (AudioSource)GameObject.Find("koozehSFX3").GetComponent(typeof(AudioSource));
		}
	}
	void OnTriggerEnter (Collider player) {
		if(player.tag == "Player"){
			move = true;
			if(arre.GetComponent(typeof(Animator))){	//if animator is on
				((Animator)arre.GetComponent(typeof(Animator))).enabled = true;
			}
		}
	}	
	// Update is called once per frame
	void Update () {
		if(move){
			if(Mathf.Abs(arre.localPosition.x - startX) < dX){
				arre.Translate(Vector2.right * speedX * Time.deltaTime);
			}
			if(Mathf.Abs(arre.localPosition.y - startY) < dY){
				arre.Translate(Vector2.up * speedY * Time.deltaTime);
			}
			// At the limit on an axis whose distance is above zero, both speeds flip sign and the
			// current spot becomes the new start, so the child runs back the same way. With dX 2
			// and start x 0 it goes to 2, then back to 0, and repeats. A zero distance never
			// causes this, because any gap is >= 0.
			if((dY > 0 && Mathf.Abs(arre.localPosition.y - startY) >= dY) || (dX > 0 && Mathf.Abs(arre.localPosition.x - startX) >= dX)){
				speedX = speedX * -1;
				speedY = speedY * -1;
				startX = arre.localPosition.x;	//read local position x
				startY = arre.localPosition.y;	//read local position y
			}
		}
	}
	
}
