using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class startButton : MonoBehaviour{

	public AudioSource clickSfx;
	SidescrollControl c;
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

	public float startX;
	public float startY;
	bossController bossControl;

	public GameObject loading;

	GameObject counters;

	public bool isEndless;

	public vocalSfx vocal;
	// Use this for initialization
	public void  Start (){
		c = (SidescrollControl) GameObject.Find("Player").GetComponent( "SidescrollControl" );
		player =  GameObject.Find("Player");

		if(GameObject.Find("BOSS"))
			bossControl = (bossController) GameObject.Find("BOSS").GetComponent( "bossController" );
		camFollow = (SmoothFollow2D) GameObject.Find("GameObject 8").GetComponent("SmoothFollow2D");
		counters= GameObject.Find("counters");
		if(!isEndless)
			vocal = (vocalSfx)  GameObject.Find("SFXvocal").GetComponent( "vocalSfx" );
		var /* RectTransform */ __jumpButton = jumpButton.GetComponent<RectTransform>();
		__jumpButton.localScale = new Vector3(1, 1, 1);
		var /* RectTransform */ __jumpButton2 = jumpButton.GetComponent<RectTransform>();
		__jumpButton2.sizeDelta = new Vector2(160, 160);
		var /* RectTransform */ __jumpButton3 = jumpButton.GetComponent<RectTransform>();
		__jumpButton3.anchoredPosition = new Vector2(-80, 80);

		var /* RectTransform */ __slideButton = slideButton.GetComponent<RectTransform>();
		__slideButton.localScale = new Vector3(1, 1, 1);
		var /* RectTransform */ __slideButton2 = slideButton.GetComponent<RectTransform>();
		__slideButton2.sizeDelta = new Vector2(160, 160);
		var /* RectTransform */ __slideButton3 = slideButton.GetComponent<RectTransform>();
		__slideButton3.anchoredPosition = new Vector2(570, 80);

		var /* RectTransform */ __slideButton32 = slideButton.GetComponent<RectTransform>();
		__slideButton32.localScale = new Vector3(1, 1, 1);
		var /* RectTransform */ __slideButton22 = slideButton.GetComponent<RectTransform>();
		__slideButton22.sizeDelta = new Vector2(160, 160);
		var /* RectTransform */ __slideButton23 = slideButton.GetComponent<RectTransform>();
		__slideButton23.anchoredPosition = new Vector2(80, 80);

		var /* RectTransform */ __attackButton = attackButton.GetComponent<RectTransform>();
		__attackButton.localScale = new Vector3(1, 1, 1);
		var /* RectTransform */ __attackButton2 = attackButton.GetComponent<RectTransform>();
		__attackButton2.sizeDelta = new Vector2(1000, 400);
		var /* RectTransform */ __attackButton3 = attackButton.GetComponent<RectTransform>();
		__attackButton3.anchoredPosition = new Vector2(-400, 200);
		var /* Image */ __attackButton4 = attackButton.GetComponent<Image>();
		__attackButton4.sprite = null;
		int alpha = 0;

		var /* Image */ __attackButton5 = attackButton.GetComponent<Image>();
		var /* Color */ __attackButton5a = __attackButton5.color;
		__attackButton5a.a = alpha;
		__attackButton5.color = __attackButton5a;
		if (!this.isEndless) {
			var /* RectTransform */ __ha = ha.GetComponent<RectTransform>();
			__ha.localScale = new Vector3(1, 1, 1);
		}
		if (!this.isEndless) {
			var /* RectTransform */ __ha2 = ha.GetComponent<RectTransform>();
			__ha2.sizeDelta = new Vector2(160, 160);
		}
		if (!this.isEndless) {
			var /* RectTransform */ __ha3 = ha.GetComponent<RectTransform>();
			__ha3.anchoredPosition = new Vector2(-80, 80);
		}
		pauseButton.SetActive(true);
		int anchorMinX = 0;
		if (!this.isEndless) {
			var /* RectTransform */ __pauseButton = pauseButton.GetComponent<RectTransform>();
			var /* Vector2 */ __pauseButtonAnchorMin = __pauseButton.anchorMin;
			__pauseButtonAnchorMin.x = anchorMinX;
			__pauseButton.anchorMin = __pauseButtonAnchorMin;
		}
		int anchorMaxX = 0;
		if (!this.isEndless) {
			var /* RectTransform */ __pauseButton2 = pauseButton.GetComponent<RectTransform>();
			var /* Vector2 */ __pauseButtonAnchorMax = __pauseButton2.anchorMax;
			__pauseButtonAnchorMax.x = anchorMaxX;
			__pauseButton2.anchorMax = __pauseButtonAnchorMax;
		}
		if (!this.isEndless) {
			var /* RectTransform */ __pauseButton3 = pauseButton.GetComponent<RectTransform>();
			__pauseButton3.sizeDelta = new Vector2(50, 50);
		}
		int positionX = 25;

		if (!this.isEndless) {
			var /* RectTransform */ __pauseButton4 = pauseButton.GetComponent<RectTransform>();
			var /* Vector2 */ __pauseButtonAnchoredPosition = __pauseButton4.anchoredPosition;
			__pauseButtonAnchoredPosition.x = positionX;
			__pauseButton4.anchoredPosition = __pauseButtonAnchoredPosition;
		}
		if (!this.isEndless) {
			var /* RectTransform */ __pauseButton5 = pauseButton.GetComponent<RectTransform>();
			__pauseButton5.anchoredPosition = new Vector2(25, -25);
		}
		retryButton.SetActive(true);
		if (!this.isEndless) {
			var /* RectTransform */ __retryButton = retryButton.GetComponent<RectTransform>();
			__retryButton.sizeDelta = new Vector2(50, 50);
		}
		if (!this.isEndless) {
			var /* RectTransform */ __retryButton2 = retryButton.GetComponent<RectTransform>();
			__retryButton2.anchoredPosition = new Vector2(-25, -25);
		}
		counters.SetActive(false);
		if (!this.isEndless) {
			var /* RectTransform */ __counters = this.counters.GetComponent<RectTransform>();
			__counters.anchorMin = new Vector2(0, 1);
		}
		if (!this.isEndless) {
			var /* RectTransform */ __countersAnchorMax = this.counters.GetComponent<RectTransform>();
			__countersAnchorMax.anchorMax = new Vector2(0, 1);
		}
		if (!this.isEndless) {
			var /* RectTransform */ __countersAnchoredPosition = this.counters.GetComponent<RectTransform>();
			__countersAnchoredPosition.anchoredPosition = new Vector2(400, -260);
		}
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

		c.enabled = true;
		this.pauseMenu.SetActive(false);
		if(bossControl)
			this.bossControl.enabled = true;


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
		int pauseX = 420;
		var /* RectTransform */ __pauseButton = pauseButton.GetComponent<RectTransform>();
		var /* Vector2 */ __pauseButtonAnchoredPosition = __pauseButton.anchoredPosition;
		__pauseButtonAnchoredPosition.x = pauseX;
		__pauseButton.anchoredPosition = __pauseButtonAnchoredPosition;
		Time.timeScale = 1;
		int gravityX = 0;
		var /* Vector3 */ __physicsGravity = Physics.gravity;
		__physicsGravity.x = gravityX;
		Physics.gravity = __physicsGravity;
		float gravityY = -9.8f;
		var /* Vector3 */ __physicsGravity2 = Physics.gravity;
		__physicsGravity2.y = gravityY;
		Physics.gravity = __physicsGravity2;
		if(backFade)
			backFade.SetActive(false);
		if(powerUps)
			powerUps.SetActive(false);
		clickSfx.Play();
	}
	public void  retryButtonEvent (){
		PlayerPrefs.SetFloat("check_x", this.startX);
		PlayerPrefs.SetFloat("check_y", this.startY);
		PlayerPrefs.SetFloat("check_time", 0);
		PlayerPrefs.SetInt("coin_1", 0);
		PlayerPrefs.SetInt("coin_2", 0);

		Time.timeScale = 1;
		int gravityX = 0;
		var /* Vector3 */ __physicsGravity = Physics.gravity;
		__physicsGravity.x = gravityX;
		Physics.gravity = __physicsGravity;
		float gravityY = -9.8f;
		var /* Vector3 */ __physicsGravity2 = Physics.gravity;
		__physicsGravity2.y = gravityY;
		Physics.gravity = __physicsGravity2;
		loading.SetActive(true);
		Application.LoadLevel(Application.loadedLevel);		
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
		var /* Vector3 */ __physicsGravity = Physics.gravity;
		__physicsGravity.x = gravityX;
		Physics.gravity = __physicsGravity;
		float gravityY = -9.8f;
		var /* Vector3 */ __physicsGravity2 = Physics.gravity;
		__physicsGravity2.y = gravityY;
		Physics.gravity = __physicsGravity2;
		loading.SetActive(true);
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
		var /* Vector3 */ __physicsGravity = Physics.gravity;
		__physicsGravity.x = gravityX;
		Physics.gravity = __physicsGravity;
		float gravityY = -9.8f;
		var /* Vector3 */ __physicsGravity2 = Physics.gravity;
		__physicsGravity2.y = gravityY;
		Physics.gravity = __physicsGravity2;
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
	public void  end (){
		this.endMenu.SetActive(true);
		player.SetActive(false);
		jumpButton.SetActive(false);
		slideButton.SetActive(false);
		attackButton.SetActive(false);
		retryButton.SetActive(false);
		pauseButton.SetActive(false);
	}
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
		var /* Vector3 */ __physicsGravity = Physics.gravity;
		__physicsGravity.x = gravityX;
		Physics.gravity = __physicsGravity;
		float gravityY = -9.8f;
		var /* Vector3 */ __physicsGravity2 = Physics.gravity;
		__physicsGravity2.y = gravityY;
		Physics.gravity = __physicsGravity2;
		loading.SetActive(true);
		Application.LoadLevel(nextLevel);		
	}
}
