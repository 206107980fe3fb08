/*
 * On Player entry, fades the other way from breakDown: layerUp returns to full alpha and
 * layerBlack fades to zero, each at fadeSpeed per second.
 */
using UnityEngine;

[System.Serializable]
public class breakExit : MonoBehaviour {
	public SpriteRenderer layerUp;
	public SpriteRenderer layerBlack;
	public float fadeSpeed = 2;
	bool doFadeIn;
	bool doFadeOut;
	// Use this for initialization
	void Start () {
		doFadeIn = false;
		doFadeOut = false;
	}
	void Update () {
		if(doFadeIn == true){
			if(layerUp.color.a < 1){
				float val = layerUp.color.a + fadeSpeed * Time.deltaTime;
				
				
				Color c = layerUp.color;
				c.a = val;
				layerUp.color = c;
			}
		}
		// layerUp is read every frame without a null check, so it must be assigned; layerBlack may
		// be left empty.
		if(layerUp.color.a >= 1){
			doFadeIn = false;
		}
		
		if(doFadeOut == true){
			if(layerBlack){
				if(layerBlack.color.a > 0){
					float val = layerBlack.color.a - fadeSpeed * Time.deltaTime;
					
					
					Color c = layerBlack.color;
					c.a = val;
					layerBlack.color = c;
				}
			}
		}
		if(layerBlack){
			if(layerBlack.color.a <= 0){
				doFadeOut = false;
			}
		}
	}
	
	void OnTriggerEnter (Collider player) {
		if(player.tag == "Player"){
			doFadeIn = true;
			doFadeOut = true;
		}
	}
}
