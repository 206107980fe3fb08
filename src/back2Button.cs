/*
 * Returns from the level buttons to the chapters view through a coroutine started by back2. Each
 * child of the three level groups is faded out and then deactivated, after which the chapters and
 * the first back button are shown again and this object is hidden.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class back2Button : MonoBehaviour {

public GameObject back1button;
public RectTransform chaptersRect;
public GameObject chaptersGameobject;
public GameObject levelButtons;
public GameObject levelButtons2;
public GameObject levelButtons3;

void Start () {
}

public IEnumerator c(){

int i = levelButtons.transform.childCount;
int i2 = levelButtons2.transform.childCount;
int i3 = levelButtons3.transform.childCount;

for (var j = 0; j < i; j++){
levelButtons.transform.GetChild(j).SendMessage("fadeOut");
}

for (var j2 = 0; j2 < i2; j2++){
levelButtons2.transform.GetChild(j2).SendMessage("fadeOut");
}

for (var j3 = 0; j3 < i3; j3++){
levelButtons3.transform.GetChild(j3).SendMessage("fadeOut");
}

// The child counts are read before this short pause, so children added or removed during it are
// not handled.
yield return new WaitForSeconds(0.01f);

for (var j = 0; j < i; j++){
levelButtons.transform.GetChild(j).SendMessage("deactivate");
}

for (var j2 = 0; j2 < i2; j2++){
levelButtons2.transform.GetChild(j2).SendMessage("deactivate");
}

for (var j3 = 0; j3 < i3; j3++){
levelButtons3.transform.GetChild(j3).SendMessage("deactivate");
}

// A 0.3 second pause lets the fades finish before the chapters reappear and this object switches
// itself off.
yield return new WaitForSeconds(0.3f);

back1button.SetActive(true);
chaptersGameobject.SetActive(true);
gameObject.SetActive(false);
}

public void back2(){StartCoroutine(c());}
}
