/*
 * On click, plays animNames[i] on anims[i], so animNames needs at least as many entries as anims.
 */
using UnityEngine;

[System.Serializable]
public class animsPlayer : MonoBehaviour {

public Animator[] anims;
public string[] animNames;

void Start () {
}

public void OnMouseUp () {

for (var i = 0; i < anims.Length; i++) {
anims[i].Play(animNames[i]);
 }
}
}
