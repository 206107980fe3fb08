/*
 * Fires one bossController action the first time a boss-tagged collider enters the trigger. The
 * button value chooses slideButtonEvent, button for a jump, or attackButtonEvent. The controller
 * is looked up on the object named BOSS when that object exists.
 */
using UnityEngine;

[System.Serializable]
public class bossEvent : MonoBehaviour {
	public @event button;
	bossController bossControl;
	bool done;
	// Use this for initialization
	void Start () {
		if(GameObject.Find("BOSS")){
			bossControl = (bossController)GameObject.Find("BOSS").GetComponent("bossController");
		}
	}
	void OnTriggerEnter (Collider boss) {
		
		if(boss.tag == "boss"){
			if(done == false){
				if(button == @event.slide){

					bossControl.slideButtonEvent();
					
					done = true;
				}
				else if(button == @event.jump){
					bossControl.button();

					done = true;
				}
				else if(button == @event.attack){
					bossControl.attackButtonEvent();
					
					done = true;
				}
			}
		}

	}
}
