/*
 * Runs two paid aids, the CHECKPOINTS and PATH objects, each costing 350 coins. Start restores
 * their state from the power1 and power2 flags and reads my_coins. checkButton and pathButton
 * toggle an aid, charging or refunding 350 through buyCoin, or they open the store when coins are
 * short. buyCoin saves the balance at once, while Update animates the shown number toward it. The
 * IAP methods pass product ids to IabGameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class powerUps : MonoBehaviour {

	public AudioSource sfxPower1;

	public AudioSource sfxOpenStore;
	public AudioSource sfxBuyCoin;
	public AudioSource sfxCloseStore;

	public Image checkButtonImage;
	public Image pathButtonImage;

	public Text checkText;
	public GameObject checkCoin;

	public Text pathText;
	public GameObject pathCoin;

	public Sprite ckeckSpriteOn;
	public Sprite ckeckSpriteOff;

	public Sprite pathSpriteOn;
	public Sprite pathSpriteOff;

	public bool checkActive;
	public bool pathActive;

	GameObject checks;
	GameObject path;

	public Text myCoinsText;

	int myCoins;
	/// <summary>
	/// Coin count currently displayed, which Update moves step by step toward myCoins.
	/// </summary>
	int myCoinsNew;

	/// <summary>
	/// Per-frame step of the displayed count. buyCoin sets it to |c|/50, so 350 gives 7, and any
	/// |c| under 50 gives 0, which freezes the animation.
	/// </summary>
	int counterSpeed = 5;

	public GameObject store;

	public GameObject gameStartbutton;
	public GameObject gameRetrybutton;
	public GameObject gamePausebutton;
	public GameObject hv;


	/// <summary>
	/// Second path object, looked up only in level se5_l08 and left null elsewhere.
	/// </summary>
	GameObject path2;

	// Use this for initialization
	void Start () {
	
		checks = GameObject.Find("CHECKPOINTS");
		path = GameObject.Find("PATH");

		sfxPower1 = (AudioSource)GameObject.Find("powerUpAudio").GetComponent(typeof(AudioSource));

		sfxOpenStore = (AudioSource)GameObject.Find("openStoreAudio").GetComponent(typeof(AudioSource));
		sfxBuyCoin = (AudioSource)GameObject.Find("buyCoinAudio").GetComponent(typeof(AudioSource));
		sfxCloseStore = (AudioSource)GameObject.Find("clickAudio").GetComponent(typeof(AudioSource));
	
		if(Application.loadedLevelName == "se5_l08")
			path2 = GameObject.Find("PATH2");

		// A flag of 0 hides the aid, and the flag-1 blocks below put the bought state back on the
		// buttons.
		if(PlayerPrefs.GetInt("power1")==0){
			checks.SetActive(false);
		}

		if(PlayerPrefs.GetInt("power2")==0){
			path.SetActive(false);
		}

		if(PlayerPrefs.GetInt("power2")==0 && Application.loadedLevelName == "se5_l08" && path2!=null){
			path2.SetActive(false);
		}

		myCoins = PlayerPrefs.GetInt("my_coins");
		// Making the shown count equal to the balance keeps Update idle until coins change.
		myCoinsNew = myCoins;
		myCoinsText.text = "" + myCoins;

		if(PlayerPrefs.GetInt("power1")==1){
			checkButtonImage.sprite = ckeckSpriteOn;
			checkText.text = "ﺪﺷ ﻝﺎﻌﻓ";
			checks.SetActive(true);
			checkCoin.SetActive(false);
			checkActive = true;
		}

		if(PlayerPrefs.GetInt("power2")==1){
			pathButtonImage.sprite = pathSpriteOn;
			pathText.text = "ﺪﺷ ﻝﺎﻌﻓ";
			path.SetActive(true);

			if(Application.loadedLevelName == "se5_l08" && path2!=null)
				path2.SetActive(true);

			pathCoin.SetActive(false);
			pathActive = true;
		}
	}

	void checkButton(){

		// There are three cases: buy when the aid is off and affordable, refund when it is on,
		// otherwise open the store.
		if(!checkActive && myCoins>=350){

			sfxPower1.Play();

			checkButtonImage.sprite = ckeckSpriteOn;
			checkText.text = "ﺪﺷ ﻝﺎﻌﻓ";

			checks.SetActive(true);
			checkCoin.SetActive(false);
			buyCoin(-350);
			PlayerPrefs.SetInt("power1",1);
			checkActive = true;

		}else if(checkActive){

			sfxPower1.Play();

			checkButtonImage.sprite = ckeckSpriteOff;
			checkText.text = "350";

			checks.SetActive(false);
			checkCoin.SetActive(true);
			counterSpeed = 5;
			buyCoin(350);
			PlayerPrefs.SetInt("power1",0);
			checkActive = false;
		}else if(myCoins<350){
			openStore();
		}

	}

	void pathButton(){
		
		if(!pathActive && myCoins>=350){

			sfxPower1.Play();

			pathButtonImage.sprite = pathSpriteOn;
			pathText.text = "ﺪﺷ ﻝﺎﻌﻓ";
			
			path.SetActive(true);
			
			if(Application.loadedLevelName == "se5_l08" && path2!=null)
				path2.SetActive(true);

			pathCoin.SetActive(false);
			counterSpeed = 5;
			buyCoin(-350);
			PlayerPrefs.SetInt("power2",1);
			pathActive = true;
			
		}else if(pathActive){
			
			sfxPower1.Play();

			pathButtonImage.sprite = pathSpriteOff;
			pathText.text = "350";
			
			path.SetActive(false);

			if(Application.loadedLevelName == "se5_l08" && path2!=null)
				path2.SetActive(false);

			pathCoin.SetActive(true);
			buyCoin(350);
			PlayerPrefs.SetInt("power2",0);
			pathActive = false;
		}else if(myCoins<350){
			openStore();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Worked example: 400 coins, buy an aid, myCoins becomes 50 and counterSpeed becomes 7.
		// The display steps 400, 393, and so on down to 57, then Max clamps it to 50 after 50
		// frames.
		if(myCoinsNew<myCoins){
			myCoinsNew = Mathf.Min(myCoinsNew + counterSpeed, myCoins);
			myCoinsText.text = "" + myCoinsNew;
		}

		if(myCoinsNew>myCoins){
			myCoinsNew = Mathf.Max(myCoinsNew - counterSpeed, myCoins);
			myCoinsText.text = "" + myCoinsNew;
		}

	}

	void openStore(){
		sfxOpenStore.Play();
		store.SetActive(true);
		gameStartbutton.SetActive(false);
		gameRetrybutton.SetActive(false);
		gamePausebutton.SetActive(false);
		hv.SetActive(false);

	}

	void closeStore(){
		sfxCloseStore.Play();
		gameStartbutton.SetActive(true);
		gameRetrybutton.SetActive(true);
		gamePausebutton.SetActive(true);
		hv.SetActive(true);
		store.SetActive(false);
	}

	/// <summary>
	/// A positive c plays the coin sound, and the balance is saved to my_coins immediately, before
	/// the counter finishes.
	/// </summary>
	void buyCoin(int c){
		if(c>0)sfxBuyCoin.Play();
		counterSpeed = Mathf.Abs(c)/50;
		myCoins += c;
		PlayerPrefs.SetInt("my_coins",myCoins);
	}

	/// <summary>
	/// Values 1 to 7 each send one product id as a buyCoin message, and any other value sends
	/// nothing.
	/// </summary>
	void iapBuyCoin(int c){

		if(c==1){
			GameObject.Find("IabGameObject").SendMessage("buyCoin","3coins");
		}
		if(c==2){
			GameObject.Find("IabGameObject").SendMessage("buyCoin","8coins");
		}
		if(c==3){
			GameObject.Find("IabGameObject").SendMessage("buyCoin","16coins");
		}
		if(c==4){
			GameObject.Find("IabGameObject").SendMessage("buyCoin","400coins");
		}

		if(c==5){
			GameObject.Find("IabGameObject").SendMessage("buyCoin","unlock_s");
		}
		if(c==6){
			GameObject.Find("IabGameObject").SendMessage("buyCoin","unlock_e");
		}
		if(c==7){
			GameObject.Find("IabGameObject").SendMessage("buyCoin","unlock_se");
		}
	}

	/// <summary>
	/// Reloading MainMenu lets levelLock and seasonLock read the new flags when their objects are
	/// enabled.
	/// </summary>
	void unlockS(){
		PlayerPrefs.SetInt("unlock_s",1);
		Application.LoadLevel("MainMenu");
	}

	void unlockSE(){
		PlayerPrefs.SetInt("unlock_s",1);
		PlayerPrefs.SetInt("unlock_e",1);
		Application.LoadLevel("MainMenu");
	}
}
