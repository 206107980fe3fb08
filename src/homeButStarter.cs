/*
 * Start reads the saved returnFromGame flag but does nothing with it.
 */
using UnityEngine;

public class homeButStarter : MonoBehaviour {


	void Start () {
	
		if(PlayerPrefs.GetInt("returnFromGame")==1){
		}
	
	}
	

	void Update () {
	
	}
}
