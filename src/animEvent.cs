/*
 * Public switches: off hides offIt, on shows onIt, and offAndOn shows onIt before hiding offIt.
 */
using UnityEngine;

[System.Serializable]
public class animEvent : MonoBehaviour {

	public GameObject offIt;
	public GameObject onIt;

	public void off(){
		offIt.SetActive(false);
	}

	public void offAndOn(){
		onIt.SetActive(true);
		offIt.SetActive(false);
	}
	public void on(){
		onIt.SetActive(true);
	}
}
