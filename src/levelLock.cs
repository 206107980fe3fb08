/*
 * On each enable, if this id or unlock_s is saved as 1, it shows child 1, enables the parent's
 * collider and gives it the unlocked sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelLock : MonoBehaviour {

	public string id;

	public Sprite unlockSprite;

	void OnEnable () {
	
		if(PlayerPrefs.GetInt(id)==1 || PlayerPrefs.GetInt("unlock_s")==1){
			transform.GetChild(1).gameObject.SetActive(true);
			transform.parent.GetComponent<Collider>().enabled = true;
			transform.parent.GetComponent<SpriteRenderer>().sprite = unlockSprite;
		}

	}
	
}
