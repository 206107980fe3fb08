/*
 * Goes from the level buttons back to the season view. It plays a sound, swaps which back button
 * is shown and restores the scroll buttons and texts. It then fades out and deactivates each child
 * of the five level button groups, fades in each season button and re-enables the scroller.
 */
using UnityEngine;

[System.Serializable]
public class back2Action : MonoBehaviour {

public GameObject backButt1;
public GameObject backButt2;

public GameObject allLevelButtons;
public GameObject allLevelButtons1;
public GameObject allLevelButtons2;
public GameObject allLevelButtons3;
public GameObject allLevelButtons4;

public GameObject allSeasonsButtons;

public seasonsScroller seasonsScroller;

public GameObject scrollButtons;
public GameObject texts;

public AudioSource sfx1;

void Start () {

}

public void back2Press () {
sfx1.Play();

// backButt1 is shown and backButt2 is hidden, so the next back press is handled by the previous
// screen.
backButt1.SetActive(true);
backButt2.SetActive(false);
scrollButtons.SetActive(true);
texts.SetActive(true);

// Each child gets fadeOut and then deactivate. SendMessage here requires a receiver, so a child
// lacking either method logs an error.
for (var i = 0; i < allLevelButtons.transform.childCount; i++){
allLevelButtons.transform.GetChild(i).SendMessage("fadeOut");
allLevelButtons.transform.GetChild(i).SendMessage("deactivate");
}

for (var i2 = 0; i2 < allLevelButtons1.transform.childCount; i2++){
allLevelButtons1.transform.GetChild(i2).SendMessage("fadeOut");
allLevelButtons1.transform.GetChild(i2).SendMessage("deactivate");
}

for (var i3 = 0; i3 < allLevelButtons2.transform.childCount; i3++){
allLevelButtons2.transform.GetChild(i3).SendMessage("fadeOut");
allLevelButtons2.transform.GetChild(i3).SendMessage("deactivate");
}

for (var i4 = 0; i4 < allLevelButtons3.transform.childCount; i4++){
allLevelButtons3.transform.GetChild(i4).SendMessage("fadeOut");
allLevelButtons3.transform.GetChild(i4).SendMessage("deactivate");
}

for (var i5 = 0; i5 < allLevelButtons4.transform.childCount; i5++){
allLevelButtons4.transform.GetChild(i5).SendMessage("fadeOut");
allLevelButtons4.transform.GetChild(i5).SendMessage("deactivate");
}

// Season buttons only fade in; nothing here reactivates them.
for (var j = 0; j < allSeasonsButtons.transform.childCount; j++){
allSeasonsButtons.transform.GetChild(j).SendMessage("fadeIn");
}

// The scroller is turned back on after the seasons are restored.
seasonsScroller.enabled = true;
}
}
