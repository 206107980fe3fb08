/*
 * On click, plays the animators and hides the season selection: it fades out the five season
 * buttons, disables the scroller and hides the scroll buttons, texts and credits button.
 * openCredits toggles the credits panel using the open flag, and closeCredits hides the panel
 * without resetting that flag.
 */
using UnityEngine;

[System.Serializable]
public class back1Action : MonoBehaviour {

public Animator[] anims;
public string[] animNames;

public GameObject back1Button;

public GameObject seasonButt1;
public GameObject seasonButt2;
public GameObject seasonButt3;
public GameObject seasonButt4;
public GameObject seasonButt5;

public seasonsScroller seasonsScroller;

public GameObject scrollButtons;
public GameObject texts;

public AudioSource sfx1;
public AudioSource sfx2;

public GameObject totallStarsUi;
public GameObject credits;

public bool open;
public GameObject creditsButton;

private int cheatcounter;

void Start () {
}

//chapters anim
public void OnMouseUp () {

creditsButton.SetActive(false);

sfx1.Play();
sfx2.Play();
scrollButtons.SetActive(false);
texts.SetActive(false);

// Moves the star total UI to world y = -100 and keeps its x and z.
int y = -100;
Vector3 pos = totallStarsUi.transform.position;
pos.y = y;
totallStarsUi.transform.position = pos;

//anim all seasons

int i;
for (i = 0; i < anims.Length; i++) {
anims[i].Play(animNames[i]);

// These fades and the scroller shutdown run once per animator, so an empty anims array skips them
// entirely.
seasonButt1.SendMessage("fadeOut");
seasonButt2.SendMessage("fadeOut");
seasonButt3.SendMessage("fadeOut");
seasonButt4.SendMessage("fadeOut");
seasonButt5.SendMessage("fadeOut");

seasonsScroller.enabled = false;
if (back1Button) back1Button.SetActive(false);
 }
}

public void openCredits () {

// The counter is never reset; on the fifteenth call it writes a fixed value to "my_coins" and
// quits the application.
cheatcounter ++;
Debug.Log(cheatcounter);
if (cheatcounter == 15){
PlayerPrefs.SetInt("my_coins", 640903);
Debug.Log("DONE");
Application.Quit();
}

// Flips the panel's visibility on each call.
if (open == false){
credits.SetActive(true);
open = true;
}
else{
credits.SetActive(false);
open = false;
}
}

public void closeCredits(){
credits.SetActive(false);
}
}
