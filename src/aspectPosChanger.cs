/*
 * Once at start, shifts the object along local x in proportion to screen width/height. A ratio of
 * 1.333333 adds 0, 2.0 adds 4.3, and about 1.778 adds about 2.87.
 */
using UnityEngine;

[System.Serializable]
public class aspectPosChanger : MonoBehaviour {
	float w;
	float h;
	// Use this for initialization
	void Start () {
		w = Screen.width;
		h = Screen.height;
		float aspect = w/h;

		float x = ((aspect - 1.333333f)/0.666667f) * 4.3f;

		transform.localPosition = 
			new Vector3(transform.localPosition.x + x, transform.localPosition.y, transform.localPosition.z);
	}

}
