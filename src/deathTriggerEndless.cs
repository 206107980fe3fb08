using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Boo.Lang;

/// <summary>
/// Handles the endless-mode death, the paid revive ("save me") and the end-menu hand-off. A second
/// death is ignored until the revive finishes, because done is cleared only at the end of ec.
/// </summary>
[System.Serializable]
public class deathTriggerEndless : MonoBehaviour {
	private SidescrollControl controller;
	public Animator animator;
	private CharacterController character;
	public SmoothFollow2D camSmooth;
	private AudioSource killAudio;
	public GameObject endBlood;
	public GameObject saveMe;
	public Transform player;
	public GameObject jumpButton;
	public GameObject slideButton;
	public GameObject attackButton;
	public GameObject retryButton;
	public GameObject pauseButton;
	public GameObject counters;
	public chunkManager chunkManager;
	private bool done;
	public hudManager hud;
	private int usedSaveMe = 1;
	public int saveMeBasePrice = 300;
	public Text saveMePriceText;
	public vocalSfx vocal;
	public float cx;
	public float cy;
	public bool gotLucky;
	public GameObject luckyMenu;
	public GameObject powerUpsParent;
	public GameObject powerUpsChild;
	public GameObject storeButton;
	public GameObject endMenuEndless;
	public bool gotShield;
	public void Start (){
		controller = GetComponent("SidescrollControl") as SidescrollControl;
		character = GetComponent(typeof(CharacterController)) as CharacterController;
		killAudio = GameObject.Find("deathSFX").GetComponent(typeof(AudioSource)) as AudioSource;
		endBlood = GameObject.Find("endBlood");
		// Parented to the main camera at local (0,-4,40) so it stays in view, and hidden until a
		// death shows it.
		endBlood.transform.parent = Camera.main.transform;
		endBlood.transform.localPosition = new Vector3(0,-4,40);
		endBlood.SetActive(false);
	}
	/// <summary>
	/// Runs as a coroutine so each death can pause between steps. Only the first matching trigger
	/// acts, because done is set before the first wait.
	/// </summary>
	public IEnumerator OnTriggerEnter ( Collider enemy  ){
		// The killer branch is the only one that plays killAudio.
		if (enemy.tag == "killer" && !done) {
			done = true;
			killAudio.Play();
			vocal.playDeath();
			chunkManager.stopRunning();
			jumpButton.SetActive(false);
			slideButton.SetActive(false);
			attackButton.SetActive(false);
			pauseButton.SetActive(false);
			retryButton.SetActive(false);
			controller.enabled = false;
			Vector3 center = character.center;
			center.y = 100;
			// The center is moved away here and put back to 1.43 in ec on revive.
			character.center = center;
			animator.CrossFade("Die",0);
			yield return new WaitForSeconds(0.500f);
			endBlood.SetActive(true);
			// Time scale and gravity are reset to normal for the rest of the death sequence.
			Time.timeScale = 1;
			Vector3 gravity = Physics.gravity;
			gravity.x = 0;
			gravity.y = -9.800f;
			Physics.gravity = gravity;
			yield return new WaitForSeconds(0.500f);
			controller.enabled = false;
			saveMe.SetActive(true);
			// The price is base times usedSaveMe, which doubles after each revive: 300, 600, 1200
			// with the default base. The int product overflows after about 23 doublings.
			saveMePriceText.text = ("" + saveMeBasePrice * usedSaveMe);
			powerUpsParent.SetActive(true);
			powerUpsParent.SendMessage("buyCoin2",hud.coin1);
			Vector3 powerUpsPosition = powerUpsParent.transform.localPosition;
			powerUpsPosition.x = -180;
			powerUpsParent.transform.localPosition = powerUpsPosition;
			powerUpsChild.SetActive(false);
			storeButton.SetActive(false);
			counters.SetActive(false);
		}
		if (enemy.tag == "enemy" && !done) {
			done = true;
			vocal.playDeath();
			chunkManager.stopRunning();
			jumpButton.SetActive(false);
			slideButton.SetActive(false);
			attackButton.SetActive(false);
			pauseButton.SetActive(false);
			retryButton.SetActive(false);
			controller.enabled = false;
			Vector3 center = character.center;
			center.y = 100;
			character.center = center;
			animator.CrossFade("Die",0);
			yield return new WaitForSeconds(0.500f);
			endBlood.SetActive(true);
			Time.timeScale = 1;
			Vector3 gravity = Physics.gravity;
			gravity.x = 0;
			gravity.y = -9.800f;
			Physics.gravity = gravity;
			yield return new WaitForSeconds(0.500f);
			controller.enabled = false;
			saveMe.SetActive(true);
			saveMePriceText.text = ("" + saveMeBasePrice * usedSaveMe);
			powerUpsParent.SetActive(true);
			powerUpsParent.SendMessage("buyCoin2",hud.coin1);
			Vector3 powerUpsPosition = powerUpsParent.transform.localPosition;
			powerUpsPosition.x = -180;
			powerUpsParent.transform.localPosition = powerUpsPosition;
			powerUpsChild.SetActive(false);
			storeButton.SetActive(false);
			counters.SetActive(false);
		}
		// A fall shows blood at once and stops vertical camera follow. It skips the death
		// animation and the center shift.
		if (enemy.tag == "fall" && !done) {
			done = true;
			vocal.playDeath();
			endBlood.SetActive(true);
			chunkManager.stopRunning();
			jumpButton.SetActive(false);
			slideButton.SetActive(false);
			attackButton.SetActive(false);
			pauseButton.SetActive(false);
			retryButton.SetActive(false);
			// saveYes turns this back on.
			camSmooth.yFollow = false;
			Time.timeScale = 1;
			Vector3 gravity = Physics.gravity;
			gravity.x = 0;
			gravity.y = -9.800f;
			Physics.gravity = gravity;
			yield return new WaitForSeconds(0.500f);
			controller.enabled = false;
			saveMe.SetActive(true);
			saveMePriceText.text = ("" + saveMeBasePrice * usedSaveMe);
			powerUpsParent.SetActive(true);
			powerUpsParent.SendMessage("buyCoin2",hud.coin1);
			Vector3 powerUpsPosition = powerUpsParent.transform.localPosition;
			powerUpsPosition.x = -180;
			powerUpsParent.transform.localPosition = powerUpsPosition;
			powerUpsChild.SetActive(false);
			storeButton.SetActive(false);
			counters.SetActive(false);
		}
	}
	/// <summary>
	/// If the lucky coin was collected, the card menu replaces the end menu.
	/// </summary>
	public void saveNo (){
		if (!gotLucky) {
			endMenuEndless.SetActive(true);
			powerUpsParent.SetActive(false);
			saveMe.SetActive(false);
		} else {
			saveMe.SetActive(false);
			luckyMenu.SetActive(true);
		}
	}
	public void saveYes (){
		// Coins are read straight from PlayerPrefs. Too few coins opens the store instead of
		// reviving.
		if (PlayerPrefs.GetInt("my_coins") >= (saveMeBasePrice * usedSaveMe)) {
			saveMe.SetActive(false);
			Vector3 position = player.position;
			// cx and cy hold the last checkpoint, set by endlessCheckpoint.
			position.x = cx;
			position.y = cy;
			player.position = position;
			animator.CrossFade("Idel",0);
			camSmooth.yFollow = true;
			StartCoroutine(ec());
		} else {
			powerUpsParent.SendMessage("openStore");
		}
	}
	/// <summary>
	/// Charges before doubling, so the amount charged matches the price shown.
	/// </summary>
	public IEnumerator ec (){
		powerUpsParent.SendMessage("buyCoin",-(saveMeBasePrice * usedSaveMe));
		usedSaveMe *= 2;
		Vector3 center = character.center;
		center.y = 1.43f;
		character.center = center;
		yield return new WaitForSeconds(1.500f);
		endBlood.SetActive(false);
		powerUpsParent.SetActive(false);
		counters.SetActive(true);
		// Controls and the controller come back only after 2.5 seconds in total.
		yield return new WaitForSeconds(1);
		jumpButton.SetActive(true);
		slideButton.SetActive(true);
		attackButton.SetActive(true);
		retryButton.SetActive(true);
		pauseButton.SetActive(true);
		controller.enabled = true;
		controller.isHanging = false;
		controller.isJumping1 = false;
		controller.isJumping2 = false;
		animator.CrossFade("Idel",0);
		controller.isHanging = false;
		controller.isJumping1 = false;
		controller.isJumping2 = false;
		controller.velocity = Vector3.zero;
		chunkManager.startRunning();
		// Cleared last so the next death can trigger only once the revive is complete.
		done = false;
	}
	public void shieldButton (){
		if (!gotShield) {gotShield = true;} else if (gotShield) {gotShield = false;}
	}
	public void Main (){}
}
