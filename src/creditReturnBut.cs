/*
 * Undoes creditBut when this object's collider is tapped. The camera plays its return animation,
 * and 0.1 seconds later the family returns to its start state and the button and text are hidden.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class creditReturnBut : MonoBehaviour {
	public GameObject creditTxt;
public Animator camAnim;
public Animator familAnim;
public GameObject returnBut;

public void Update(){
   if (Input.GetMouseButtonUp(0)){
           	RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit)) {
			if(hit.collider == gameObject.GetComponent<Collider>()) {
				camAnim.CrossFade("camReturn",0);  
				StartCoroutine(creditReturn());
					
			}
		}
		}
}
public IEnumerator creditReturn(){
yield return new WaitForSeconds(.1f);
			familAnim.CrossFade("start",0);
			returnBut.SetActive(false);
creditTxt.SetActive(false);
}
}
