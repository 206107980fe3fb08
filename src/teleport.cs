/*
 * Moves the player to exitPos in equal steps: on trigger entry it splits the distance into count
 * per-frame steps, stops the controller and sets isTeleport so any teleport ignores the player
 * meanwhile. Update then applies a step each frame and, when count reaches 0, restores the
 * player's scale, depth and gravity and refills count for the next use.
 */
using UnityEngine;

public class teleport : MonoBehaviour{
	
	public Transform exitPos;
	Transform playerPos;
	SidescrollControl controller;
	float dx;
	float dy;
	bool doTeleport;
	public int count;
	int startCount;

	public MeshRenderer gheysarMesh;
	// Use this for initialization
	public void  Start (){
		doTeleport = false;
		playerPos = (Transform) GameObject.Find("Player").GetComponent( typeof(Transform) );
		controller = (SidescrollControl) GameObject.Find("Player").GetComponent("SidescrollControl");
		startCount = count;
	}
	
	public void  OnTriggerEnter ( Collider player  ){
		if(player.tag == "Player" && !controller.isTeleport)
		{
			// Example: an exit 10 units to the right with count 5 gives dx = 2, so five frames
			// carry the player there.
			dx = (exitPos.position.x - playerPos.position.x) / count;
			dy = (exitPos.position.y - playerPos.position.y) / count;
			controller.isTeleport = true;
			controller.speed = 0;
			controller.velocity.y = 9.8f;
			controller.velocity.x = 0;
			doTeleport = true;
			int depthZ = 40;
			Vector3 localPosition = playerPos.localPosition;
			localPosition.z = depthZ;
			playerPos.localPosition = localPosition;
			// A y scale of 0 flattens the player while in transit; 0.8 is put back on arrival.
			int scaleY = 0;
			Vector3 localScale = playerPos.localScale;
			localScale.y = scaleY;
			playerPos.localScale = localScale;
		}
	}
	
	public void  Update (){
		if(doTeleport && count > 0)
		{
			float newX = playerPos.position.x + dx;
			Vector3 position = playerPos.position;
			position.x = newX;
			playerPos.position = position;
			float newY = playerPos.position.y + dy;
			position = playerPos.position;
			position.y = newY;
			playerPos.position = position;
			controller.velocity.y = 9.8f;
			count--;
		}
		if(doTeleport && count == 0)
		{
			controller.isTeleport = false;
			float gravityY = -9.8f;
			Vector3 gravity = Physics.gravity;
			gravity.y = gravityY;
			Physics.gravity = gravity;
			doTeleport = false;
			float scaleY = 0.8f;
			Vector3 localScale = playerPos.localScale;
			localScale.y = scaleY;
			playerPos.localScale = localScale;
			float depthZ = 9.34f;
			Vector3 localPosition = playerPos.localPosition;
			localPosition.z = depthZ;
			playerPos.localPosition = localPosition;
			count = startCount;
		}
	}
}
