/*
 * Drives one card in a reward choice. Enabling the card slides it toward moveX and sets its back
 * sprite from a random roll. Clicking spins it and sends throwAway to the other two cards so they
 * slide toward moveY. After delays it grants coins by the same roll band, then swaps this panel
 * for the end menu.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;

[System.Serializable]
public class luckyCard : MonoBehaviour {
	private bool move;
	private bool moveUp;
	public bool rotate;
	public float moveX;
	public float moveY;
	private int rCount = 30;
	public GameObject card2;
	public GameObject card3;
	public SpriteRenderer backSprite;
	public Sprite[] backs;
	private float random;
	public GameObject endMenuEndless;
	public AudioSource sfx;
	public GameObject powerUpsParent;
	public void Start (){
	}
	public void OnEnable (){
		move = true;
		// The roll lies in 0..100, and bands of 25 choose the back; for example, 60 picks
		// backs[2].
		random = (Random.value * 100);
		if (!(random > 25)) backSprite.sprite = backs[0];
		if (!(random > 50) && !(random <= 25)) backSprite.sprite = backs[1];
		if (!(random > 75) && !(random <= 50)) backSprite.sprite = backs[2];
		if (!(random <= 75)) backSprite.sprite = backs[3];
	}
	public void Update (){
		if (move) {
			Vector3 position = transform.localPosition;
			// Each frame the card closes a tenth of the remaining gap, easing toward the target.
			position.x = transform.localPosition.x + (moveX - transform.localPosition.x) / 10;
			transform.localPosition = position;
		}
		if (moveUp) {
			Vector3 position = transform.localPosition;
			position.y = transform.localPosition.y + (moveY - transform.localPosition.y) / 10;
			transform.localPosition = position;
		}
		if (rotate && rCount > 0) {
			// rCount starts at 30, so 30 steps of 18 degrees turn the card 540 degrees in total.
			transform.Rotate(Vector3.up * 18);
			rCount -= 1;
		}
	}
	public IEnumerator OnMouseUp (){
		// Ignores clicks once this card is spinning or has been thrown away.
		if (rotate || moveUp) yield break;
		rotate = true;
		card2.SendMessage("throwAway");
		card3.SendMessage("throwAway");
		yield return new WaitForSeconds(1.500f);
		if (!(random > 25)) {
			GameObject.Find("POWERUPS").SendMessage("buyCoin",100);
			sfx.Play();
		}
		if (!(random > 50) && !(random <= 25)) {
			GameObject.Find("POWERUPS").SendMessage("buyCoin",200);
			sfx.Play();
		}
		if (!(random > 75) && !(random <= 50)) {
			GameObject.Find("POWERUPS").SendMessage("buyCoin",300);
			sfx.Play();
		}
		yield return new WaitForSeconds(1.500f);
		powerUpsParent.SetActive(false);
		endMenuEndless.SetActive(true);
		transform.parent.gameObject.SetActive(false);
	}
	public void throwAway (){
		moveUp = true;
	}
	public void Main (){}
}
