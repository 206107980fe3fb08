/*
 * Alternates a hazard between two states forever: Start runs as a coroutine, waiting killerTime in
 * the killer state, then crossfading to the normal animation and disabling its BoxCollider, then
 * waiting normalTime and switching back.
 */
using UnityEngine;
using System.Collections;

public class timerKiller : MonoBehaviour{
	
	public string killerAnimName;
	public string normalAnimName;
	public float killerTime;
	public float normalTime;
	bool isRunning;
	bool killing;
	public timerKiller () {
		isRunning = true;
		killing = true;
	}
	public IEnumerator  Start (){
		while(isRunning)
		{
			if(killing)
			{
				yield return new WaitForSeconds(killerTime);
				((Animator)GetComponent( typeof(Animator) )).CrossFade(normalAnimName,0);
				((BoxCollider)GetComponent( typeof(BoxCollider) )).enabled = false;
				killing = false;
			}
			else
			{
				yield return new WaitForSeconds(normalTime);
				((Animator)GetComponent( typeof(Animator) )).CrossFade(killerAnimName,0);
				((BoxCollider)GetComponent( typeof(BoxCollider) )).enabled = true;
				killing = true;
			}
		}
	}
}
