/*
 * Counts scaled seconds on top of the value stored under check_time; doCheckTime writes the total
 * back.
 */
using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour {
	public float time;

	void Start () {
		time = PlayerPrefs.GetFloat("check_time");
	}
	void Update () {
		time += Time.deltaTime;
	}
	void doCheckTime () {
		PlayerPrefs.SetFloat("check_time", time);
	}
}
