/*
 * Collects a big key when the player enters its trigger. The key and its light are hidden and a
 * pickup sound plays. After 0.5 seconds, one of two sounds is chosen 50/50 and score.bigKey goes
 * up by one; door spends that count to open a door.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bigKey : MonoBehaviour {
public score score;
public GameObject keyLight;
public SidescrollControl sideScroll;
public AudioSource keyAudio1;
public AudioSource keyAudio2;
public AudioSource keyAudio3;
private float random;

public IEnumerator OnTriggerEnter(Collider collider) {
	    if (collider.name == "Player"){
	    	(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = false;
	    	(keyLight.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = false;
	    	keyAudio1.Play();
	    	yield return new WaitForSeconds(.5f);
	    	
	    	random=Random.value*100; //key pick audio random
	    	if (random <= 50){
	    	keyAudio2.Play();
}
else if (random <= 100 && random > 50){
	    	keyAudio3.Play();
}
	    	 score.bigKey+=1;
	    	yield return new WaitForSeconds(1.5f);
	    	// The renderers return after 1.5 seconds only while speed is above 2: at the usual 6
	    	// the key reappears, but at 0, or -6 when running backward, it stays hidden.
	    	if (sideScroll.speed>2){ //for hologram, make key renderable after endless mode. else key will be missing for hologram while endless mode
	    	(gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = true;
	    	}
	    	if (sideScroll.speed>2){
	    	(keyLight.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled= true;
	    	}
		}
		}
}
