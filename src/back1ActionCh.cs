/*
 * On click, plays the animators and fades out the season buttons, as back1Action does, but it
 * plays no sounds and leaves the star total and credits untouched.
 */
using UnityEngine;

[System.Serializable]
public class back1ActionCh : MonoBehaviour {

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

void Start () {
}

//chapters anim
public void OnMouseUp () {

scrollButtons.SetActive(false);
texts.SetActive(false);

//anim all seasons

int i;
// The fades, the scroller shutdown and the back button hide sit inside the loop, so they run only
// when anims has entries.
for (i = 0; i < anims.Length; i++) {
anims[i].Play(animNames[i]);

seasonButt1.SendMessage("fadeOut");
seasonButt2.SendMessage("fadeOut");
seasonButt3.SendMessage("fadeOut");
seasonButt4.SendMessage("fadeOut");
seasonButt5.SendMessage("fadeOut");

seasonsScroller.enabled = false;
if (back1Button) back1Button.SetActive(false);
 }
}
}
