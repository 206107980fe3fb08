/*
 * Returns from the chapters view: it shows and fades in the start button and the logo found at
 * Start. A coroutine fades out the chapter buttons, then hides them and this button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class back1Button : MonoBehaviour {

public GameObject chaptersButtons;
public GameObject startButton;

GameObject logo;

void Start () {
logo = GameObject.Find("logo");
}

public void back1(){
StartCoroutine(c());
startButton.SetActive(true);
startButton.SendMessage("fadeIn");
logo.SendMessage("fadeIn");
}

public IEnumerator c(){
int i = chaptersButtons.transform.childCount;

for (var j = 0; j < i; j++){
// DontRequireReceiver lets children without a fadeOut handler be skipped with no error.
chaptersButtons.transform.GetChild(j).SendMessage("fadeOut", SendMessageOptions.DontRequireReceiver);
}

// Waits 0.3 seconds so the fades can play before the objects are deactivated.
yield return new WaitForSeconds(0.3f);

chaptersButtons.SetActive(false);
gameObject.SetActive(false);
}

}
