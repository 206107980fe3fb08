/*
 * Slows time to speed while the player is inside the trigger, showing helpUi and the button;
 * leaving restores time scale 1, hides the help and, with disableAfter, the button, and done
 * restores time and destroys this object.
 */
using UnityEngine;

public class tutorialTimer : MonoBehaviour{
	
	public GameObject helpUi;
	public bool disableAfter;
	public GameObject button;
	public float speed;
	public tutorialTimer () {
		speed = 0.3f;
	}
	public void  done (){
		Time.timeScale = 1;
		this.helpUi.SetActive(false);
		Destroy(gameObject);
		enabled = false;
	}
	
	public void  OnTriggerEnter ( Collider player  ){
		if(player.tag == "Player")
		{
			Time.timeScale = speed;
			if(helpUi)
				this.helpUi.SetActive(true);
			if(button)
				this.button.SetActive(true);
		}
	}
	
	public void  OnTriggerExit ( Collider player  ){
		if(player.tag == "Player")
		{
			Time.timeScale = 1;
			if(helpUi)
				this.helpUi.SetActive(false);
			if(disableAfter)
				button.SetActive(false);
		}
	}
}
