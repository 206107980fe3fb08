// Stand-in for the in-app billing plug-in on the object "IabGameObject": every purchase stays unpaid, nothing is called back.
using UnityEngine;

public class billingStandIn : MonoBehaviour {
	public void buyCoin (string sku) {
		Debug.Log("purchase of " + sku + " was not completed");
	}
}
