// Stand-in for the ad services (Unity Ads, AdColony) on the objects "unityADs" and "myAdColony": shows no ad, logs and counts each one asked for.
using UnityEngine;

public class adsStandIn : MonoBehaviour {
	public int shown;

	public void showAdd () {
		shown++;
		Debug.Log("ad shown by " + name);
	}
}
