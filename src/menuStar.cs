/*
 * Hides this star unless the key "star"+starNum+levelId is saved as nonzero.
 */
using UnityEngine;
using UnityEngine.UI;

public class menuStar : MonoBehaviour {

	public int starNum;
	public int levelId;

	void Start () {	

		if(PlayerPrefs.GetInt("star"+starNum+levelId)==0) gameObject.SetActive(false);
	}
}
