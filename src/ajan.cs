/*
 * At start, the first child's Animator cross-fades straight to its Run state.
 */
using UnityEngine;

[System.Serializable]
public class ajan : MonoBehaviour {

	public Transform gheysarTransform;

	// Use this for initialization
	void Start () {
		((Animator)gameObject.transform.GetChild(0).GetComponent(typeof(Animator))).CrossFade("Run" , 0);

	}
}
