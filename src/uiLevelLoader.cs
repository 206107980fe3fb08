/*
 * Replaces the current scene with the scene whose name is passed to loadLevel.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class uiLevelLoader : MonoBehaviour {

// Use this for initialization
void Start () {
}

public void loadLevel(string levelname){Application.LoadLevel(levelname);}
}
