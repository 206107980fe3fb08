/*
 * A serializable MonoBehaviour that holds three public integer counts and has no logic.
 */
using UnityEngine;

[System.Serializable]
public class score : MonoBehaviour {
	public int key;
	public int bigKey;
	public int door;
}
