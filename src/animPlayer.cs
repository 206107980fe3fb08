/*
 * Each time the object is enabled, its Animator cross-fades at once to the state named animName.
 */
using UnityEngine;

[System.Serializable]
public class animPlayer : MonoBehaviour {
	public string animName;
	private Animator animator;
	// Use this for initialization
	void OnEnable () {
		animator = (Animator)GetComponent(typeof(Animator));
		animator.CrossFade(animName ,0);
	}
}
