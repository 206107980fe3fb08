/*
 * Removes this trigger's parent object as soon as an object tagged Player enters it.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class destroyChunk : MonoBehaviour {
	public destroyChunk (){
	}
	public void Start (){
	}
	public void OnTriggerEnter ( Collider  player  ){
		if (player.tag == "Player") Destroy(transform.parent.gameObject,0);
	}
	public void Main (){}
}
