/*
 * Sets done the first time a collider tagged killer enters the trigger; later entries change
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class bossDethTrigger : MonoBehaviour {
	
	bool done;
	
	void Start () {
		
	}
	
	void OnTriggerEnter (Collider collider) {
		if(collider.tag == "killer"){
			if (done == false){
				done = true;
			}
		}
	}
	
}
