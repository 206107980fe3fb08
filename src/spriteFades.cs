/*
 * Fades one SpriteRenderer's alpha in or out over frames. fadeIn and fadeOut set opposite flags,
 * which Update reads, and they also show or hide the first child. Start must run before Update or
 * a fade call is used, because it caches the renderer.
 */
using UnityEngine;

[System.Serializable]
public class spriteFades : MonoBehaviour {

//single sprite fader
private SpriteRenderer sprite;

//fade states
private bool doFadeOut;
private bool doFadeIn;

//fade smooth delay
public float speed = 0.02f;

public void Start () {
sprite = GetComponent<SpriteRenderer>();
doFadeOut = false;
doFadeIn = false;
}

public void Update () {

//fade state
if (doFadeOut){
if (sprite.color.a > 0){
// Multiplying by 120 makes speed the alpha change per frame at 120 fps. With speed 0.02 that is
// 2.4 per second, so a full fade takes about 0.42 seconds. Alpha can overshoot past 0 or 1 by one
// step, and the next frame's check then stops the fade.
float a = sprite.color.a - speed * Time.deltaTime * 120;
Color color = sprite.color;
color.a = a;
sprite.color = color;
}
}
//fade state
if (doFadeIn){
if (sprite.color.a < 1){
float a = sprite.color.a + speed * Time.deltaTime * 120;
Color color = sprite.color;
color.a = a;
sprite.color = color;
}
}
}

public void fadeOut () {
doFadeOut = true;
doFadeIn = false;

//then deactivate
if (transform.childCount > 0){
transform.GetChild(0).gameObject.SetActive(false);
}
}

public void fadeIn () {
doFadeIn = true;
doFadeOut = false;

if (transform.childCount > 0){
transform.GetChild(0).gameObject.SetActive(true);
}
}
}
