/*
 * Shows an end-of-run summary when enabled, taking distance from chunkManager and two counters
 * from hud. The score is saved as the PlayerPrefs high score only if it beats the stored one. In
 * that case it is also sent to a gPlay object if one is found.
 */
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[System.Serializable]
public class endMenuEndless : MonoBehaviour {
	public Text runText;
	public Text coinText;
	public Text killText;
	public Text scoreText;
	public Text hScoreText;
	public chunkManager chunkManager;
	public hudManager hud;
	public int score;
	public int scoreCounter;
	public AudioSource leaderSfx;
	public endMenuEndless (){
	}
	public void OnEnable (){
		runText.text = ("" + Mathf.Floor(chunkManager.dist));
		coinText.text = ("" + hud.coin1);
		killText.text = ("" + hud.coin2);
		// Example: dist 123.7, coin1 5 and coin2 2 give 123 + 50 + 40 = 213.
		score = (int)(Mathf.Floor(chunkManager.dist) + hud.coin1 * 10 + hud.coin2 * 20);
		if (PlayerPrefs.GetInt("hscore") < score) {
			PlayerPrefs.SetInt("hscore",score);
			hScoreText.text = ("ﺯﺎﻴﺘﻣﺍ ﻦﻳﺮﺘﺸﻴﺑ : " + score);
			if (GameObject.Find("gPlay")) GameObject.Find("gPlay").SendMessage("postScore",score);
		} else {
			hScoreText.text = ("ﺯﺎﻴﺘﻣﺍ ﻦﻳﺮﺘﺸﻴﺑ : " + PlayerPrefs.GetInt("hscore"));
		}
		// Update then counts up the last 100 points, one per frame; a score of 100 or less counts
		// up from zero.
		if ((score - 100 > 0)) scoreCounter = (score - 100);
	}
	public void Update (){
		if (!(transform.localScale.x >= 2)) {
			Vector3 scale = transform.localScale;
			scale.x += 0.100f;
			transform.localScale = scale;
		}
		if (scoreCounter < score) {
			scoreCounter += 1;
			scoreText.text = ("ﺯﺎﻴﺘﻣﺍ : " + scoreCounter);
		}
	}
	public void showLeader (){
		GameObject.Find("gPlay").SendMessage("showLeaderboared");
		return;
	}
	public void showit (){
		GameObject.Find("gPlay").SendMessage("showLeaderboared");
		return;
	}
	public void Main (){}
}
