/*
 * The first time a boss-tagged collider enters, this hides the Canvas object, shows escapeLoading,
 * waits two seconds and reloads the current level. OnTriggerEnter runs as a coroutine, so the wait
 * doesn't block the frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bossHoldTimer : MonoBehaviour {
	bossController bossControl;
	bool done;
	public GameObject escapeLoading;
	// Use this for initialization
	void Start () {
		if(GameObject.Find("BOSS")){
			bossControl = (bossController)GameObject.Find("BOSS").GetComponent("bossController");
		}
	}
	IEnumerator OnTriggerEnter (Collider boss) {
		
		if(boss.tag == "boss"){
			if(done == false){
				
				
				done = true;
				
				GameObject.Find("Canvas").SetActive(false);
				escapeLoading.SetActive(true);

				yield return new WaitForSeconds(2);
				Application.LoadLevel(Application.loadedLevel);
				
			}
		}
		
	}
}
