/*
 * Runs the main menu's first step: Start zeroes saved checkpoint and coin values and hides the
 * menu panels, and startButton fades the logo, shows the back button and calls c to reveal the
 * chapters.
 */
using UnityEngine;

public class StartButton : MonoBehaviour{

	public GameObject chaptersButtons;
	public GameObject backButton1;
	GameObject logo;
	// Use this for initialization
	public void  Start (){
		PlayerPrefs.SetFloat("check_x", 0);
		PlayerPrefs.SetFloat("check_y", 0);
		PlayerPrefs.SetFloat("check_time", 0);
		PlayerPrefs.SetInt("coin_1", 0);
		PlayerPrefs.SetInt("coin_2", 0);
		logo = GameObject.Find("logo");
		// GameObject.Find returns only active objects, so these panels must be active when the
		// scene loads or Start throws here.
		GameObject.Find("Chapters").SetActive(false);
		GameObject.Find("Levels1").SetActive(false);
		GameObject.Find("Levels2").SetActive(false);
		GameObject.Find("Levels3").SetActive(false);
	}
	public void  startButton (){
		logo.SendMessage("fadeOut");
		backButton1.SetActive(true);
		c();
	}
	public void  c (){
		chaptersButtons.SetActive(true);
		int childCount = chaptersButtons.transform.childCount;
		for (int i = 0;i < childCount; i ++ )
		{
			chaptersButtons.transform.GetChild(i).SendMessage("fadeIn",SendMessageOptions.DontRequireReceiver);
		}
		gameObject.SetActive(false);
	}
}
