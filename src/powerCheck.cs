/*
 * At Start, finds the scene object named CHECKPOINTS and stores it privately.
 */
using UnityEngine;

[System.Serializable]
public class powerCheck : MonoBehaviour {

//checkpoint data
private GameObject checkpoints;

public void Start () {

//assign var
checkpoints = GameObject.Find("CHECKPOINTS");
}
}
