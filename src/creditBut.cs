/*
 * Opens the credits when this object's collider is tapped. The camera animation starts at once,
 * and after 0.5 seconds the family animation changes and the return button and credit text appear.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class creditBut : MonoBehaviour {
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
				camAnim.CrossFade("camCredit",0);  
				StartCoroutine(creditStart());
					
			}
		}
		}
}
public IEnumerator creditStart(){
			yield return new WaitForSeconds(.5f);
			familAnim.CrossFade("familCredit",0);
			returnBut.SetActive(true);
creditTxt.SetActive(true);
}
}
