/*
 * Runs a pickup that, when Player touches it, sets gotLucky on the death trigger, plays an
 * animation and removes itself after one second.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class luckyCoin : MonoBehaviour {
	public deathTriggerEndless deathTrigger;
	private bool done;
	public luckyCoin (){
	}
	public void Start (){
		if (deathTrigger.gotLucky) Destroy(gameObject);
	}
	public void OnTriggerEnter ( Collider  player  ){
		if (player.tag == "Player" && !done) {
			deathTrigger.gotLucky = true;
			((Animator)GetComponent(typeof(Animator))).CrossFade("Gerftan_sekebozorg",0);
			Destroy(gameObject,1);
			done = true;
		}
	}
	public void Main (){}
}
