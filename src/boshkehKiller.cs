/*
 * Moves this object once by dX and dY from its start when the Player enters the trigger, or a
 * boss-tagged collider if boss is set. While it moves, the first child is tagged killer and its
 * Animator, if any, is enabled. When both distances are reached, the child is untagged and its
 * Animator removed, and the script disables itself, also destroying the whole object if
 * destroyAfterFinish is set.
 */
using UnityEngine;

[System.Serializable]
public class boshkehKiller : MonoBehaviour {
	public float speedX;
	public float speedY;
	public float dX;
	public float dY;
	float startX;
	float startY;
	GameObject boshkeh;
	public bool move;
	public bool destroyAfterFinish;
	public bool boss;
	bool done;
	AudioSource sfx1;
	public bool playSFX = true;
	public int sfxId = 1;


	// Use this for initialization
	void Start () {
		move = false;
		boshkeh = transform.GetChild(0).gameObject;

		startX = transform.localPosition.x;	//read local position x
		startY = transform.localPosition.y;	//read local position y
		if(sfxId == 1){
			sfx1 = (AudioSource)GameObject.Find("boshkeSFX1").GetComponent(typeof(AudioSource));
		}
		if(sfxId == 2){
			sfx1 = (AudioSource)GameObject.Find("boshkeSFX2").GetComponent(typeof(AudioSource));
		}
		if(sfxId == 3){
			sfx1 = (AudioSource)GameObject.Find("boshkeSFX3").GetComponent(typeof(AudioSource));
		}
	}
	void OnTriggerEnter (Collider player) {
		if(player.tag == "Player" || (boss == true && player.tag == "boss")){
			move = true;
			if(boshkeh.GetComponent(typeof(Animator))){	//if animator is on
				((Animator)boshkeh.GetComponent(typeof(Animator))).enabled = true;
			}
			boshkeh.tag = "killer";
		}
	}	
	// Update is called once per frame
	void Update () {
		if(move){
			// done lets the sound start on the first moving frame only.
			if(done == false && playSFX){
				sfx1.Play();
			}
			done = true;
			if(Mathf.Abs(transform.localPosition.x - startX) < dX){
				transform.Translate(Vector2.right * speedX * Time.deltaTime);
			}
			if(Mathf.Abs(transform.localPosition.y - startY) < dY){
				transform.Translate(Vector2.up * speedY * Time.deltaTime);
			}
			// Both axes must be finished; an axis with distance 0 counts as finished at once,
			// since any gap is >= 0.
			if(Mathf.Abs(transform.localPosition.y - startY) >= dY && Mathf.Abs(transform.localPosition.x - startX) >= dX){
				sfx1.Stop();
				if(boshkeh.GetComponent(typeof(Animator))){	//if animator is on
					((Animator)boshkeh.GetComponent(typeof(Animator))).enabled = false;
				}
				boshkeh.tag = "Untagged";


				Destroy (boshkeh.GetComponent(typeof(Animator)));
				if(destroyAfterFinish){
					Destroy (this.gameObject, 0);
				}
				enabled = false;
			}
		}
	}
	
}
