/*
 * Runs a level's HUD and flow. Start finds scene objects by name, lays out the touch buttons and,
 * when check_time shows a saved checkpoint, hides the power-up panel and some power objects.
 * startButtonEvent, from the button or Space, enables the player and boss controllers and shows
 * the controls. The retry, home, next and bossEnd handlers reset time scale and gravity, rewrite
 * the PlayerPrefs checkpoint, coin and power keys that Start reads, and load a scene, and the
 * first three also drive an every-third-call ad rotation.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class startButton : MonoBehaviour{

	public AudioSource clickSfx;
	SidescrollControl controller;
	SmoothFollow2D camFollow;
	public GameObject jumpButton;
	public GameObject slideButton;
	public GameObject ha;
	public GameObject attackButton;
	public GameObject pauseMenu;
	public GameObject pauseButton;
	public GameObject retryButton;
	GameObject powerUps;
	GameObject backFade;
	GameObject player;
	public GameObject endMenu;

	public string nextLevel;
	public bool isTutorial;

	/// <summary>
	/// Written to check_x and check_y by retryButtonEvent, replacing any checkpoint reached.
	/// </summary>
	public float startX;
	public float startY;
	bossController bossControl;

	public GameObject loading;

	GameObject counters;

	/// <summary>
	/// When true, Start skips the vocal lookup and the layout of ha, the pause and retry buttons
	/// and the counters, and homeButtonEvent sets returnFromGame to 0.
	/// </summary>
	public bool isEndless;

	public vocalSfx vocal;
	// Use this for initialization
	public void  Start (){
		// startButtonEvent later sets enabled on this controller, along with the boss controller
		// when a BOSS object was found.
		controller = (SidescrollControl) GameObject.Find("Player").GetComponent( "SidescrollControl" );
		player =  GameObject.Find("Player");

		// The boss is optional; bossControl stays null when no active BOSS exists, and
		// startButtonEvent checks it before use.
		if(GameObject.Find("BOSS"))
			bossControl = (bossController) GameObject.Find("BOSS").GetComponent( "bossController" );
		camFollow = (SmoothFollow2D) GameObject.Find("GameObject 8").GetComponent("SmoothFollow2D");
		counters= GameObject.Find("counters");
		if(!isEndless)
			vocal = (vocalSfx)  GameObject.Find("SFXvocal").GetComponent( "vocalSfx" );
		jumpButton.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		jumpButton.GetComponent<RectTransform>().sizeDelta = new Vector2(160, 160);
		jumpButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(-80, 80);

		slideButton.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		slideButton.GetComponent<RectTransform>().sizeDelta = new Vector2(160, 160);
		slideButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(570, 80);

		// This second block runs after the first, so slideButton ends at (80, 80) rather than
		// (570, 80).
		slideButton.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		slideButton.GetComponent<RectTransform>().sizeDelta = new Vector2(160, 160);
		slideButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(80, 80);

		attackButton.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		attackButton.GetComponent<RectTransform>().sizeDelta = new Vector2(1000, 400);
		attackButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(-400, 200);
		// With no sprite and alpha 0 the attack button is a large invisible 1000 by 400 area
		// rather than a visible button.
		attackButton.GetComponent<Image>().sprite = null;
		int alpha = 0;

		Color attackButtonColor = attackButton.GetComponent<Image>().color;
		attackButtonColor.a = alpha;
		attackButton.GetComponent<Image>().color = attackButtonColor;
		if (!this.isEndless) {
			ha.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
		}
		if (!this.isEndless) {
			ha.GetComponent<RectTransform>().sizeDelta = new Vector2(160, 160);
		}
		if (!this.isEndless) {
			ha.GetComponent<RectTransform>().anchoredPosition = new Vector2(-80, 80);
		}
		pauseButton.SetActive(true);
		int anchorMinX = 0;
		if (!this.isEndless) {
			Vector2 pauseButtonAnchorMin = pauseButton.GetComponent<RectTransform>().anchorMin;
			pauseButtonAnchorMin.x = anchorMinX;
			pauseButton.GetComponent<RectTransform>().anchorMin = pauseButtonAnchorMin;
		}
		int anchorMaxX = 0;
		if (!this.isEndless) {
			Vector2 pauseButtonAnchorMax = pauseButton.GetComponent<RectTransform>().anchorMax;
			pauseButtonAnchorMax.x = anchorMaxX;
			pauseButton.GetComponent<RectTransform>().anchorMax = pauseButtonAnchorMax;
		}
		if (!this.isEndless) {
			pauseButton.GetComponent<RectTransform>().sizeDelta = new Vector2(50, 50);
		}
		int positionX = 25;

		if (!this.isEndless) {
			Vector2 pauseButtonAnchoredPosition = pauseButton.GetComponent<RectTransform>().anchoredPosition;
			pauseButtonAnchoredPosition.x = positionX;
			pauseButton.GetComponent<RectTransform>().anchoredPosition = pauseButtonAnchoredPosition;
		}
		if (!this.isEndless) {
			// Replaces the x of 25 set just above with the full position (25, -25).
			pauseButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(25, -25);
		}
		retryButton.SetActive(true);
		if (!this.isEndless) {
			retryButton.GetComponent<RectTransform>().sizeDelta = new Vector2(50, 50);
		}
		if (!this.isEndless) {
			retryButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(-25, -25);
		}
		counters.SetActive(false);
		if (!this.isEndless) {
			this.counters.GetComponent<RectTransform>().anchorMin = new Vector2(0, 1);
		}
		if (!this.isEndless) {
			this.counters.GetComponent<RectTransform>().anchorMax = new Vector2(0, 1);
		}
		if (!this.isEndless) {
			this.counters.GetComponent<RectTransform>().anchoredPosition = new Vector2(400, -260);
		}
		// Both objects are looked up while still active; once hidden here or in startButtonEvent
		// GameObject.Find could no longer return them, so the fields keep the references.
		powerUps = GameObject.Find("POWERUPS");
		backFade = GameObject.Find("backFade");
		//**power stuff
		if (PlayerPrefs.GetFloat("check_time") > 0)
		{
			powerUps.SetActive(false);
			GameObject.Find("backFade").SetActive(false);
			if (PlayerPrefs.GetInt("power1") == 0 &&  GameObject.Find("CHECKPOINTS"))
				GameObject.Find("CHECKPOINTS").SetActive(false);
			if (PlayerPrefs.GetInt("power2") == 0 &&  GameObject.Find("PATH"))
				GameObject.Find("PATH").SetActive(false);
		}
		// Replaces any clickSfx assigned in the Inspector; clickAudio must exist or Start fails
		// here.
		clickSfx = (AudioSource) GameObject.Find("clickAudio").GetComponent( typeof(AudioSource) );
	}

	// Update is called once per frame
	public void  Update (){
		if(Input.GetKeyDown(KeyCode.Space))
			startButtonEvent();
	}

	public void  startButtonEvent (){
		if(!this.isEndless)
			vocal.playStart();

		controller.enabled = true;
		this.pauseMenu.SetActive(false);
		if(bossControl)
			this.bossControl.enabled = true;


		// In a tutorial level the jump, attack and slide buttons are not switched on here.
		if(!isTutorial)
			jumpButton.SetActive(true);
		if(!isTutorial)
			attackButton.SetActive(true);
		if(!isTutorial)
			slideButton.SetActive(true);
		ha.SetActive(false);
		pauseButton.SetActive(true);
		retryButton.SetActive(true);
		counters.SetActive(true);
		// Moves the pause button to x 420 for play while keeping its current y.
		int pauseX = 420;
		Vector2 pauseButtonAnchoredPosition = pauseButton.GetComponent<RectTransform>().anchoredPosition;
		pauseButtonAnchoredPosition.x = pauseX;
		pauseButton.GetComponent<RectTransform>().anchoredPosition = pauseButtonAnchoredPosition;
		// Undoes a pause and restores standard gravity: x becomes 0, y becomes -9.8 and z is left
		// as it was. Physics.gravity is global and outlives scene loads, so the handlers below
		// repeat this reset.
		Time.timeScale = 1;
		int gravityX = 0;
		Vector3 gravity = Physics.gravity;
		gravity.x = gravityX;
		Physics.gravity = gravity;
		float gravityY = -9.8f;
		gravity = Physics.gravity;
		gravity.y = gravityY;
		Physics.gravity = gravity;
		if(backFade)
			backFade.SetActive(false);
		if(powerUps)
			powerUps.SetActive(false);
		clickSfx.Play();
	}
	public void  retryButtonEvent (){
		// Resets the checkpoint to the level's start and clears coins, but keeps power1 and
		// power2, unlike home, next and bossEnd.
		PlayerPrefs.SetFloat("check_x", this.startX);
		PlayerPrefs.SetFloat("check_y", this.startY);
		PlayerPrefs.SetFloat("check_time", 0);
		PlayerPrefs.SetInt("coin_1", 0);
		PlayerPrefs.SetInt("coin_2", 0);

		Time.timeScale = 1;
		int gravityX = 0;
		Vector3 gravity = Physics.gravity;
		gravity.x = gravityX;
		Physics.gravity = gravity;
		float gravityY = -9.8f;
		gravity = Physics.gravity;
		gravity.y = gravityY;
		Physics.gravity = gravity;
		loading.SetActive(true);
		// LoadLevel returns and the lines after it still run in this call, so the click sound and
		// ad counter are still handled.
		Application.LoadLevel(Application.loadedLevel);		
		clickSfx.Play();
		// addcount grows by one per call, and at each multiple of 3 lastadd picks the ad source
		// and flips. Example: addcount 2 becomes 3, lastadd 0 asks unityADs and sets lastadd to 1;
		// at 6 myAdColony is asked and lastadd returns to 0. A nonzero bought skips the ad but
		// still flips lastadd; a lastadd other than 0 or 1 shows nothing.
		PlayerPrefs.SetInt("addcount", PlayerPrefs.GetInt("addcount") + 1);
		if (PlayerPrefs.GetInt("addcount") % 3 == 0)
		{
			Debug.Log("canshow");
			if (PlayerPrefs.GetInt("lastadd") == 0 )
			{
				Debug.Log("canshow unityADs");
				if (PlayerPrefs.GetInt("bought") == 0)
					GameObject.Find("unityADs").SendMessage("showAdd");
				PlayerPrefs.SetInt("lastadd", 1);
			}
			else if (PlayerPrefs.GetInt("lastadd") == 1 )
			{
				Debug.Log("canshow myAdColony");
				if (PlayerPrefs.GetInt("bought") == 0)
					GameObject.Find("myAdColony").SendMessage("showAdd");
				PlayerPrefs.SetInt("lastadd", 0);
			}
		}
	}
	public void  homeButtonEvent (){
		PlayerPrefs.SetFloat("check_x", 0);
		PlayerPrefs.SetFloat("check_y", 0);
		PlayerPrefs.SetFloat("check_time", 0);
		PlayerPrefs.SetInt("coin_1", 0);
		PlayerPrefs.SetInt("coin_2", 0);
		PlayerPrefs.SetInt("power1", 0);
		PlayerPrefs.SetInt("power2", 0);

		Time.timeScale = 1;
		int gravityX = 0;
		Vector3 gravity = Physics.gravity;
		gravity.x = gravityX;
		Physics.gravity = gravity;
		float gravityY = -9.8f;
		gravity = Physics.gravity;
		gravity.y = gravityY;
		Physics.gravity = gravity;
		loading.SetActive(true);
		// returnFromGame records whether the player left a normal level (1) or an endless one (0).
		if(!this.isEndless)
			PlayerPrefs.SetInt("returnFromGame", 1);
		if(this.isEndless)
			PlayerPrefs.SetInt("returnFromGame", 0);

		Application.LoadLevel("MainMenu");
		
		clickSfx.Play();
		PlayerPrefs.SetInt("addcount", PlayerPrefs.GetInt("addcount") + 1);
		if (PlayerPrefs.GetInt("addcount") % 3 == 0)
		{
			Debug.Log("canshow");
			if (PlayerPrefs.GetInt("lastadd") == 0 )
			{
				Debug.Log("canshow unityADs");
				if (PlayerPrefs.GetInt("bought") == 0)
					GameObject.Find("unityADs").SendMessage("showAdd");
				PlayerPrefs.SetInt("lastadd", 1);
			}
			else if (PlayerPrefs.GetInt("lastadd") == 1 )
			{
				Debug.Log("canshow myAdColony");
				if (PlayerPrefs.GetInt("bought") == 0)
					GameObject.Find("myAdColony").SendMessage("showAdd");
				PlayerPrefs.SetInt("lastadd", 0);
			}
		}
	}
	public void  pauseButtonEvent (){
		// Time scale 0 freezes physics and scaled time until resumeButtonEvent or another handler
		// sets it back to 1.
		pauseMenu.SetActive(true);
		retryButton.SetActive(false);
		pauseButton.SetActive(false);
		Time.timeScale = 0;
		clickSfx.Play();
	}
	public void  resumeButtonEvent (){
		pauseMenu.SetActive(false);
		retryButton.SetActive(true);
		pauseButton.SetActive(true);
		Time.timeScale = 1;
		clickSfx.Play();
	}
	public void  nextButtonEvent (){
		PlayerPrefs.SetFloat("check_x", 0);
		PlayerPrefs.SetFloat("check_y", 0);
		PlayerPrefs.SetFloat("check_time", 0);
		PlayerPrefs.SetInt("coin_1", 0);
		PlayerPrefs.SetInt("coin_2", 0);
		PlayerPrefs.SetInt("power1", 0);
		PlayerPrefs.SetInt("power2", 0);
		
		Time.timeScale = 1;
		int gravityX = 0;
		Vector3 gravity = Physics.gravity;
		gravity.x = gravityX;
		Physics.gravity = gravity;
		float gravityY = -9.8f;
		gravity = Physics.gravity;
		gravity.y = gravityY;
		Physics.gravity = gravity;
		Application.LoadLevel(nextLevel);		
		clickSfx.Play();
		PlayerPrefs.SetInt("addcount", PlayerPrefs.GetInt("addcount") + 1);
		if (PlayerPrefs.GetInt("addcount") % 3 == 0)
		{
			Debug.Log("canshow");
			if (PlayerPrefs.GetInt("lastadd") == 0 )
			{
				Debug.Log("canshow unityADs");
				if (PlayerPrefs.GetInt("bought") == 0)
					GameObject.Find("unityADs").SendMessage("showAdd");
				PlayerPrefs.SetInt("lastadd", 1);
			}
			else if (PlayerPrefs.GetInt("lastadd") == 1 )
			{
				Debug.Log("canshow myAdColony");
				if (PlayerPrefs.GetInt("bought") == 0)
					GameObject.Find("myAdColony").SendMessage("showAdd");
				PlayerPrefs.SetInt("lastadd", 0);
			}
		}
	}
	/// <summary>
	/// Ends the level at once: shows the end menu and hides the player and every in-play button.
	/// </summary>
	public void  end (){
		this.endMenu.SetActive(true);
		player.SetActive(false);
		jumpButton.SetActive(false);
		slideButton.SetActive(false);
		attackButton.SetActive(false);
		retryButton.SetActive(false);
		pauseButton.SetActive(false);
	}
	/// <summary>
	/// A coroutine, so it runs only through StartCoroutine. The end menu appears one second after
	/// the camera follow stops; WaitForSeconds uses scaled time, so with time scale 0 the menu
	/// never appears.
	/// </summary>
	public IEnumerator  endCity (){
		camFollow.enabled = false;
		jumpButton.SetActive(false);
		slideButton.SetActive(false);
		attackButton.SetActive(false);
		retryButton.SetActive(false);
		pauseButton.SetActive(false);
		yield return new WaitForSeconds(1);
		this.endMenu.SetActive(true);
	}
	
	/// <summary>
	/// Same resets as nextButtonEvent, with the loading overlay shown but without the click sound
	/// or ad count.
	/// </summary>
	public void  bossEnd (){
		PlayerPrefs.SetFloat("check_x", 0);
		PlayerPrefs.SetFloat("check_y", 0);
		PlayerPrefs.SetFloat("check_time", 0);
		PlayerPrefs.SetInt("coin_1", 0);
		PlayerPrefs.SetInt("coin_2", 0);
		PlayerPrefs.SetInt("power1", 0);
		PlayerPrefs.SetInt("power2", 0);
		Time.timeScale = 1;
		int gravityX = 0;
		Vector3 gravity = Physics.gravity;
		gravity.x = gravityX;
		Physics.gravity = gravity;
		float gravityY = -9.8f;
		gravity = Physics.gravity;
		gravity.y = gravityY;
		Physics.gravity = gravity;
		loading.SetActive(true);
		Application.LoadLevel(nextLevel);		
	}
}
