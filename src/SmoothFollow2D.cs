/*
 * Eases this object toward target each frame by deltaTime × smoothSpeed of the gap, so 10 at 1/60
 * s closes a sixth; y follows only when yFollow is set.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow2D : MonoBehaviour {
	public Transform target;
	public float smoothSpeed = 10;
	public bool yFollow = true;

	void Update () {
		Vector3 position = transform.position;
		position.x += (target.position.x - position.x) * Time.deltaTime * smoothSpeed;
		if (yFollow) {
			position.y += (target.position.y - position.y) * Time.deltaTime * smoothSpeed;
		}
		transform.position = position;
	}
}
