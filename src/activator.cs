/*
 * When the Player collider enters this trigger while the player's SidescrollControl has
 * isAttacking set, killerObject is switched on.
 */
using UnityEngine;

[System.Serializable]
public class activator : MonoBehaviour {
	SidescrollControl controller;
	public GameObject killerObject;

	// Use this for initialization
	void Start () {
		controller = (SidescrollControl)GameObject.Find("Player").GetComponent("SidescrollControl");
	}
	void OnTriggerEnter (Collider player) {
		if(player.tag == "Player"){
			if(controller.isAttacking){
				killerObject.SetActive(true);
			}
		}

	}
}
