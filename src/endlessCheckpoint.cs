/*
 * The first Player to enter this trigger sets the death trigger's cx and cy to this checkpoint's
 * position, once per instance.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class endlessCheckpoint : MonoBehaviour {
	private bool done;
	public deathTriggerEndless deathTrigger;
	public endlessCheckpoint (){
	}
	public void Start (){
	}
	public void OnTriggerEnter ( Collider  player  ){
		if (player.tag == "Player" && !done) {
			done = true;
			deathTrigger.cx = transform.position.x;
			deathTrigger.cy = transform.position.y;
		}
	}
	public void Main (){}
}
