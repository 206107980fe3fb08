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
			dx = (exitPos.position.x - playerPos.position.x) / count;
			dy = (exitPos.position.y - playerPos.position.y) / count;
			controller.isTeleport = true;
			controller.speed = 0;
			controller.velocity.y = 9.8f;
			controller.velocity.x = 0;
			doTeleport = true;
			int depthZ = 40;
			var /* Vector3 */ __playerPosLocalPosition = playerPos.localPosition;
			__playerPosLocalPosition.z = depthZ;
			playerPos.localPosition = __playerPosLocalPosition;
			int scaleY = 0;
			var /* Vector3 */ __playerPosLocalScale = playerPos.localScale;
			__playerPosLocalScale.y = scaleY;
			playerPos.localScale = __playerPosLocalScale;
		}
	}
	
	public void  Update (){
		if(doTeleport && count > 0)
		{
			float newX = playerPos.position.x + dx;
			var /* Vector3 */ __playerPosPosition = playerPos.position;
			__playerPosPosition.x = newX;
			playerPos.position = __playerPosPosition;
			float newY = playerPos.position.y + dy;
			var /* Vector3 */ __playerPosPosition2 = playerPos.position;
			__playerPosPosition2.y = newY;
			playerPos.position = __playerPosPosition2;
			controller.velocity.y = 9.8f;
			count--;
		}
		if(doTeleport && count == 0)
		{
			controller.isTeleport = false;
			float gravityY = -9.8f;
			var /* Vector3 */ __physicsGravity = Physics.gravity;
			__physicsGravity.y = gravityY;
			Physics.gravity = __physicsGravity;
			doTeleport = false;
			float scaleY = 0.8f;
			var /* Vector3 */ __playerPosLocalScale = playerPos.localScale;
			__playerPosLocalScale.y = scaleY;
			playerPos.localScale = __playerPosLocalScale;
			float depthZ = 9.34f;
			var /* Vector3 */ __playerPosLocalPosition = playerPos.localPosition;
			__playerPosLocalPosition.z = depthZ;
			playerPos.localPosition = __playerPosLocalPosition;
			count = startCount;
		}
	}
}
