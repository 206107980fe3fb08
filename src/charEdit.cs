/*
 * Activates panel i and deactivates every other one; an index out of range hides them all.
 */
using UnityEngine;

[System.Serializable]
public class charEdit : MonoBehaviour {
	public GameObject[] panels;

	public void setCurrentChar (int i) {
		for (int j = 0; j < panels.Length; j++) {
			panels[j].SetActive(j == i);
		}
	}
}
