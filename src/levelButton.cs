/*
 * A clickable level entry. Pressing it plays the audio on the object named "2" and, when active,
 * makes the sprite transparent. Releasing it shows the loading object and loads levelName only
 * when active.
 */
using UnityEngine;

public class levelButton : MonoBehaviour {

	public GameObject loading;
	public string levelName;
	public bool active;

	private SpriteRenderer sprite;

	public AudioSource sfx1;

	// Use this for initialization
	void Start () {

		sprite = GetComponent<SpriteRenderer>();
		sfx1 = GameObject.Find("2").GetComponent<AudioSource>();

	}
	
	void OnMouseDown(){

		if(sfx1)sfx1.Play();

		if(active){
			var col = sprite.color;
			col.a = 0;
			sprite.color = col;
		}

	}

	void OnMouseUp(){

		loading.SetActive(true);
		if(active)Application.LoadLevel(levelName);

	}

	void activate(){
		active = true;
	}

	void deactivate(){
		active = false;
		// Disabling the collider also stops further mouse presses and releases on this button.
		GetComponent<Collider>().enabled = false;
	}
}
