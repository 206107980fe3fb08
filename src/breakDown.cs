/*
 * Opens a breakable passage when the Player enters while swiping, or on entry alone when takhteh
 * is set. It plays the chosen sound the first time, starts fading layerUp out and layerBlack in,
 * disables doorCollider and cross-fades doorEnter to animName. Update advances both fades each
 * frame at fadeSpeed alpha per second.
 */
using UnityEngine;

[System.Serializable]
public class breakDown : MonoBehaviour {
	SidescrollControl controller;
	public SpriteRenderer layerUp;
	public float fadeSpeed = 2;
	public SpriteRenderer layerBlack;
	bool doFadeOut;
	bool doFadeIn;
	public Animator doorEnter;
	public string animName;
	public BoxCollider doorCollider;
	public bool takhteh;
	bool done;
	AudioSource sfx;
	public bool playSFX = true;
	public int sfxId = 1;
	// Use this for initialization
	void Start () {
		doFadeOut = false;
		doFadeIn = false;
		controller = (SidescrollControl)GameObject.Find("Player").GetComponent("SidescrollControl");
		// sfxId 1, 2 or 3 selects one of three scene sounds by object name; any other value leaves
		// sfx unset.
		if(sfxId == 1){
			sfx = (AudioSource)GameObject.Find("breakDownSFX1").GetComponent(typeof(AudioSource));
		}
		if(sfxId == 2){
			sfx = (AudioSource)GameObject.Find("breakDownSFX2").GetComponent(typeof(AudioSource));
		}
		if(sfxId == 3){
			sfx = (AudioSource)GameObject.Find("breakDownSFX3").GetComponent(typeof(AudioSource));
		}
	}
	void Update () {
		if(doFadeOut == true){
			if(layerUp){
				if(layerUp.color.a > 0){
					// At fadeSpeed 2, alpha falls from 1 to 0 in about 0.5 s. The last step can go
					// slightly below 0, and the <= 0 check below still stops the fade.
					float val = layerUp.color.a - fadeSpeed * Time.deltaTime;
					
					
					Color c = layerUp.color;
					c.a = val;
					layerUp.color = c;
				}
			}
		}
		if(layerUp){
			if(layerUp.color.a <= 0){
				doFadeOut = false;
			}
		}
		
		if(doFadeIn == true){
			if(layerBlack){
				if(layerBlack.color.a < 1){
					float val = layerBlack.color.a + fadeSpeed * Time.deltaTime;
					
					
					Color c = layerBlack.color;
					c.a = val;
					layerBlack.color = c;
				}
			}
		}
		if(doFadeIn == true){
			if(layerBlack){
				if(layerBlack.color.a >= 1){
					doFadeIn = false;
				}
			}
		}
	}
	void OnTriggerEnter (Collider player) {
		if(player.tag == "Player"){
			if(controller.isSwiping == true || takhteh == true){
				if(done == false && playSFX){
					sfx.Play();
				}

				done = true;
				doFadeOut = true;
				doFadeIn = true;
				doorCollider.enabled = false;
				doorEnter.CrossFade(animName , 0);
			}
		}
	}
}
