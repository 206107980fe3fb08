/*
 * Drives a side-scrolling runner through a CharacterController. Each frame, Update adds the run
 * speed, jump and fall velocity, a wall-slide correction and gravity, moves the controller, and
 * then picks an Animator state from the current flags. The public button, slideButtonEvent and
 * attackButtonEvent methods only set flags and velocities. Update turns canSlide and canAttack
 * into timed isSliding and isAttacking windows, and on grounded frames it resets the jump flags
 * and the run direction. Facing is shown by flipping crashTransform's x scale between 0.0055 and
 * -0.0055.
 */
using UnityEngine;
using System.Collections;
[RequireComponent(typeof(CharacterController))]
[System.Serializable]
public class SidescrollControl : MonoBehaviour {
/// <summary>
/// Upward velocity for a ground jump and a double jump; a wall jump uses 1.2 times it, which is
/// 27.6.
/// </summary>
private float jumpSpeed =23;

private Transform thisTransform;
private CharacterController character;
/// <summary>
/// Extra velocity from jumps, swipes and airborne gravity, added on top of the run speed each frame
/// and zeroed whenever the controller is grounded after a move.
/// </summary>
public Vector3 velocity;
private bool canJump=true;
private bool canJump2;
public Animator crashAnimator;
public Transform crashTransform;
private float startTime = 0.0f;
private float pastTime = 0.0f;
private float startTime2 = 0.0f;
private float pastTime2 = 0.0f;
public AudioSource jumpAudio;
public AudioSource jump2Audio;
public AudioSource attackAudio;
public float speed;
public bool isJumping1;
public bool isJumping2;
public bool isWallJumping;
private int wallJumpCounter;
/// <summary>
/// x1 and x2 hold this frame's and the previous frame's local x, compared to decide idle.
/// </summary>
private float x1;
private float x2;
public bool idle;
public GameObject jumpButton;
public GameObject startButton;
public bool isSwiping;
public bool isSlipping;
private float startX; 
private float startY;
private float endX;
private float endY;
private bool startGesture;
private float startX2; 
private float startY2;
private float endX2;
private float endY2;
private bool startGesture2;
public BoxCollider deathTriggerCollider;
public bool isHanging;
public int weapon;
public bool isForward=true;
public bool isTeleport;
public bool canWallJump;
public float downWallJumpSpeed=-1;
public bool downWalljump;
public Vector3 wallVelocity; // decrease fall speed in wall
public float wallFriction=7.8f;
public bool isObjJump;//check if jumping because of object
public bool jumpTutorDone;
public bool attackTutorDone;
public bool dJumpTutorDone;
public bool slideTutorDone;
public bool breakTutorDone;
/// <summary>
/// When true, each ground or double jump also sets velocity.x to speed/2.5, which is 2.4 at speed
/// 6.
/// </summary>
public bool jumpCharge=true;
public bool isEndless;
public float extraSpeed;
public int attackNumber;
public void Start () {
	Application.targetFrameRate = 60;
		jumpAudio=GameObject.Find("jumpSFX").GetComponent<AudioSource>();
	jump2Audio=GameObject.Find("jump2SFX").GetComponent<AudioSource>();
	attackAudio=GameObject.Find("knifeSFX").GetComponent<AudioSource>();
		speed=6;
isJumping1=false;
isWallJumping=false;
idle=false;
canSlide=false;
isSliding=false;
isSwiping=false;
wallJumpCounter=0;
startX=0;
startY=0;
endX=0;
endY=0;
startGesture=false;
startX2=0;
startY2=0;
endX2=0;
endY2=0;
startGesture2=false;
	thisTransform = GetComponent<Transform>();
	character = GetComponent<CharacterController>();
	character.slopeLimit = 100;
	
}

public bool canSlide;//has player slide?
public bool isSliding;//is player slid currently?
public bool canAttack;//has player attack?
public bool isAttacking;/// is Player attack?
/// <summary>
/// Toggles between 1 and 2 on each melee attack, so non-endless runs alternate Attack1 and Attack2.
/// </summary>
private int attackCounter=1;
public bool canThrow;
public GameObject throwObject;
public Transform throwTrans;
private bool isThrowing;
                         
public void Update() {
	// In endless mode extraSpeed grows by 0.1 per frame until it reaches 1, so the run speed
	// settles near speed+1 after about ten frames.
	if (isEndless && extraSpeed < 1) {extraSpeed += .1f;}


	
	x1=transform.localPosition.x;
	
	// Less than 0.001 of horizontal movement since the previous frame counts as idle; idle
	// together with canWallJump is what starts the wall hug below.
	if (Mathf.Abs(x1-x2)>=.001f){
		idle=false;
	}
	else if (Mathf.Abs(x1-x2)<.001f){
		idle=true;
	}
	x2=transform.localPosition.x;
	Vector3 moveDirection = Vector3.right*(speed+extraSpeed);
		 
		 if (!character.isGrounded){ 
	
	// Airborne gravity builds up in velocity at four times its strength, on top of the constant
	// gravity added to moveDirection later.
	velocity.y += Physics.gravity.y * Time.deltaTime*4;
		
		
		// Leaving the ground ends any slide or attack and restores the full-height controller and
		// death trigger that a slide shrank.
		isSliding=false;
		isAttacking=false;

		
		
	    character.height = 2.42f;
		
		float cCenter=1.43f;
		Vector3 cCenter2=character.center;
		cCenter2.y=cCenter;
		character.center=cCenter2;
		
		float bCenter=1.5f;
		Vector3 bCenter2=deathTriggerCollider.center;
		bCenter2.y=bCenter;
		deathTriggerCollider.center=bCenter2;
		
		float bSize=2.85f;				
		Vector3 bSize2=deathTriggerCollider.size;
		bSize2.y=bSize;
		deathTriggerCollider.size=bSize2;
		
		
	if (Input.GetMouseButtonDown(0)){
		startX=Input.mousePosition.x; 
        startY=Input.mousePosition.y;
        startGesture=true;
        
	}				
    if (Input.GetMouseButtonUp(0) && startGesture){
		endX=Input.mousePosition.x; 
        endY=Input.mousePosition.y; 
		// A release more than 100 pixels vertically from the press, at an angle between -45 and
		// -135 degrees, counts as a downward swipe. For example, a press at (100,400) and a
		// release at (110,200) gives about -87 degrees.
		if (Mathf.Abs(endY-startY)>100 ){
	float angle = Mathf.Atan2(endY - startY, endX - startX)*Mathf.Rad2Deg;
	if (angle<=-45 && angle>=-135){
		Debug.Log("down");
		if (!breakTutorDone){
		if (GameObject.Find("breakTutor")){
			GameObject.Find("breakTutor").SendMessage("done");
		}
		breakTutorDone=true;
		}
		isSwiping=true;
		// A one-time downward kick of twice gravity's y, kept in velocity until landing.
		velocity.y += Physics.gravity.y * 2;
		 startX=0; 
        startY=0;
        endX=0;
        endY=0;
        startGesture=false;

	}
		}
   
	}
	
	
	 
	
		if (!isJumping1 && !isJumping2 && !isWallJumping && !isHanging && !isSwiping && !isObjJump && !canWallJump ){
    crashAnimator.CrossFade("Fall",0);//fall
    }
     if (isSwiping){ 
		crashAnimator.CrossFade("Break_Down",0);
    }
    if (idle && canWallJump){
    	crashAnimator.CrossFade("Stop_wall_jump",0);//wall hug
    	// Cancels the fall speed that has built up: velocity.y plus this value gives exactly
    	// wallFriction. With gravity at -9.81, the net vertical speed is then about -2 units per
    	// second, a slow slide down the wall.
    	wallVelocity.y=wallFriction-velocity.y;
    	}
		 }
		 
		  	moveDirection += velocity;
		  	
		  	 
		moveDirection+=wallVelocity;
		// Gravity is added even on the ground, so the move always pushes down and the controller
		// keeps touching the floor for isGrounded.
		moveDirection += Physics.gravity;
		moveDirection *= Time.deltaTime;
		 
        
		character.Move(moveDirection);
		 if (character.isGrounded){
			velocity = Vector3.zero;
		
		
		

				if (idle && !isSliding && !isHanging && !isAttacking){
		    crashAnimator.CrossFade("Idel",0);//idel
		}

		if (isSliding && !isHanging){
			crashAnimator.CrossFade("Slide",0);//Slide
		}
		  if (!idle && !isSliding && !isSlipping && !isAttacking && !isHanging){
		    crashAnimator.CrossFade("Run",0);//run
		}
		 if (isSlipping && !isHanging && !isAttacking && !isSliding){ //slip
		    crashAnimator.CrossFade("Slip",0);
		}
		
		if (isAttacking && !isSliding && !isHanging && !isEndless){//attack
			if (attackCounter==1){crashAnimator.CrossFade("Attack1",0);}
			if (attackCounter==2){crashAnimator.CrossFade("Attack2",0);}
		}
		
		if (isAttacking && !isSliding && !isHanging && isEndless){//attack
			if (attackNumber==0 && !isThrowing){crashAnimator.CrossFade("Attack1",0);}
			if (attackNumber==1 && !isThrowing){crashAnimator.CrossFade("Attack2",0);}
			if (attackNumber==2 && !isThrowing){crashAnimator.CrossFade("Attack3",0);}
			if (attackNumber==3 && !isThrowing){crashAnimator.CrossFade("Attack4",0);}
			if (attackNumber==4 && !isThrowing){crashAnimator.CrossFade("Attack5",0);}
			if (attackNumber==5 && !isThrowing){crashAnimator.CrossFade("Attack6",0);}
			if (isThrowing){crashAnimator.CrossFade("Throw",0);}
		}
		if (isHanging){//hang
			crashAnimator.CrossFade("Hang",0);
		}
				

		// Grounded frames clear the jump and swipe flags, so the next press of button is treated
		// as a first jump again.
		isJumping1=false;
			isJumping2=false;
			isWallJumping=false;
				isSwiping=false;
				startGesture=false;
			// The run direction is reapplied from isForward on each grounded frame, which is how
			// the direction-change methods take effect; while isTeleport is set, speed is left
			// untouched.
			if (isForward && !isTeleport){
				speed=6;
				
				if (!isEndless){
				Vector3 crashLocalScale = crashTransform.localScale;
		crashLocalScale.x = 0.0055f;
		crashTransform.localScale=crashLocalScale;
				}
				
			}
			if (!isForward && !isTeleport){
				speed=-6;
				
				
				if (!isEndless){
				Vector3 crashLocalScale = crashTransform.localScale;
		crashLocalScale.x = -0.0055f;
		crashTransform.localScale=crashLocalScale;
				}
			}
	}
		
/////////////////**Sliding**///////////////////
	
	    
	    if (isSliding){
	    	
	    	// pastTime is stamped only while sliding, and this runs before canSlide is consumed,
	    	// so timing starts on the frame after the slide begins.
	    	pastTime=Time.time;
	    	
		}
	    if (canSlide){ 
		startTime = Time.time;
		canSlide=false;
		isSliding=true;
		}
      
	    
	    // A slide ends after more than 1 second. Both times then stay fixed, so this block runs
	    // every frame until the next slide resets startTime, which holds the collider at full
	    // height.
	    if (pastTime-startTime>1){
	    	isSliding=false;
	    	character.height = 2.42f;
		
		 float cCenter=1.43f;
		 Vector3 cCenter2=character.center;
		cCenter2.y=cCenter;
		character.center=cCenter2;
		
		
		 float bCenter=1.5f;
		 Vector3 bCenter2=deathTriggerCollider.center;
		bCenter2.y=bCenter;
		deathTriggerCollider.center=bCenter2;
		
		 float bSize=2.85f;				
		 Vector3 bSize2=deathTriggerCollider.size;
		bSize2.y=bSize;
		deathTriggerCollider.size=bSize2;
	    }
 
////////////////////**Attack**//////////////////      
	    
	    if (isAttacking){
	    	pastTime2=Time.time;
	    }
	    if (canAttack){ 
		startTime2 = Time.time;
		canAttack=false;
		isAttacking=true;
		}
      
	    // The attack window lasts 0.6 seconds, timed the same way as the slide, and its end also
	    // ends a throw.
	    if (pastTime2-startTime2>0.6f){
	    	isAttacking=false;
	    	isThrowing=false;
	    }
	
	}
	

/// <summary>
/// A press on the ground or while hanging is a first jump. A press in the air after a first jump,
/// away from a wall, is a double jump. A press while idle with canWallJump set is a wall jump.
/// </summary>
public void button(){ //jump

		if (!jumpTutorDone){
		if (GameObject.Find("jumpTutor") != null){
			GameObject.Find("jumpTutor").SendMessage("done");
		}
		jumpTutorDone=true;
		}

			if (character.isGrounded || (!character.isGrounded && isHanging)) {
			jumpAudio.Play();
			if (jumpCharge){velocity.x=speed/2.5f;}
			velocity.y=jumpSpeed;
			isJumping1=true;
			isHanging=false;
		crashAnimator.CrossFade("Jump",0);//jump
			}
			else if (!character.isGrounded && isJumping1 && !canWallJump){
			jump2Audio.Play();
			if (jumpCharge){velocity.x=speed/2.5f;}
			velocity.y=jumpSpeed;
			isJumping2=true;
			isJumping1=false;
		crashAnimator.CrossFade("Jump2",0);//jump
		if (!dJumpTutorDone && isJumping2)
		{
			if (GameObject.Find("dJumpTutor")){
			GameObject.Find("dJumpTutor").SendMessage("done");
		}
		dJumpTutorDone=true;
		}
			}
			else if (!character.isGrounded && idle && canWallJump){
			jump2Audio.Play();
			idle=false;
			isJumping1=true;
			isJumping2=false;
			// A wall jump reverses the run direction and pushes away at half of it: speed 6
			// becomes -6, giving velocity.x of -3.
			speed*=-1;
			velocity.x=speed/2;
			if (!downWalljump){
			velocity.y=jumpSpeed*1.2f;}
			// A downward wall jump uses a fixed low vertical speed of 10 instead of 27.6.
			if (downWalljump){velocity.y=10;}
			isWallJumping=true;
			
			// Facing flips only when the scale is exactly one of the two expected values; any
			// other x scale is left as it is.
			if (crashTransform.localScale.x == 0.0055f){
		Vector3 crashLocalScale = crashTransform.localScale;
		crashLocalScale.x = -0.0055f;
		crashTransform.localScale=crashLocalScale;
			}
			else if (crashTransform.localScale.x == -0.0055f){
			Vector3 crashLocalScale = crashTransform.localScale;
		crashLocalScale.x = 0.0055f;
		crashTransform.localScale=crashLocalScale;
			}
			
			
			
			// wallJumpCounter alternates the two wall-jump animations on successive wall jumps.
			if (wallJumpCounter==0){
			crashAnimator.CrossFade("Wall_jump",0);
			wallJumpCounter=1;
			}
			else if (wallJumpCounter==1){
			crashAnimator.CrossFade("Wall_jump2",0);//wall jump
			wallJumpCounter=0;
			}
			}
			
			
	}


/// <summary>
/// Enables both the wall hug in Update and the wall-jump branch of button.
/// </summary>
public void wallJump(){
	canWallJump=true;
}





public void slideButtonEvent(){
		if (!slideTutorDone) {
		if (GameObject.Find("slideTutor") != null){
			GameObject.Find("slideTutor").SendMessage("done");
		}
		slideTutorDone=true;
		}
	 // Only a grounded player who is not already sliding can slide; Update picks up canSlide and
	 // starts the 1-second timer.
	 if (character.isGrounded && !isSliding) {
	
	canSlide=true;
	
	// Shrinks the controller to 0.5 high and the death trigger to 0.5 high; Update restores 2.42
	// and 2.85 when the slide ends or the player leaves the ground.
	character.height = 0.5f;
	float cCenter=0.82f;
	
	Vector3 cCenter2=character.center;
		cCenter2.y=cCenter;
		character.center=cCenter2;
		
		float bCenter=0.4f;
		Vector3 bCenter2=deathTriggerCollider.center;
		bCenter2.y=bCenter;
		deathTriggerCollider.center=bCenter2;
		
		float bSize=0.5f;				
		Vector3 bSize2=deathTriggerCollider.size;
		bSize2.y=bSize;
		deathTriggerCollider.size=bSize2;
		
		isAttacking=false; //cancel attack if attacking
	 }
	
}
public void attackButtonEvent(){
		if (!attackTutorDone){
		if (GameObject.Find("attackTutor")){
			GameObject.Find("attackTutor").SendMessage("done");
		}
		attackTutorDone=true;
		}
	 // canThrow decides between melee and the throw below. Both need the ground and no attack in
	 // progress, and both set canAttack so Update opens the 0.6-second attack window.
	 if (character.isGrounded && !isAttacking && !canThrow) {
		if (attackCounter==1){attackCounter=2;}
		else if (attackCounter==2){attackCounter=1;}
	attackAudio.Play();
	canAttack=true;
	isSliding=false;//cancel slide if sliding
	 }
	 
	 
	 
	 if (character.isGrounded && !isAttacking && canThrow) {
	 	
	 	// The coroutine sets isThrowing, so Update's endless-mode branch plays Throw instead of a
	 	// numbered attack.
	 	StartCoroutine(throwIt());
	attackAudio.Play();
	canAttack=true;
	isSliding=false;//cancel slide if sliding
	 }
	
}
public IEnumerator throwIt(){
	
	
	isSliding=false;
	isThrowing=true;
	// The projectile spawns 0.2 seconds after the throw starts, at throwTrans and with no
	// rotation.
	yield return new WaitForSeconds(.2f);
	

	
GameObject thrower= Instantiate(throwObject, throwTrans.position, Quaternion.identity) as GameObject;


}
/// <summary>
/// The sprite flips at once only when the player is not jumping; speed becomes -6 on the next
/// grounded frame.
/// </summary>
public void changeDirToBackward(){
	
	
		isForward=false;
if (!isJumping1 && !isJumping2){
		Vector3 crashLocalScale = crashTransform.localScale;
		crashLocalScale.x = -0.0055f;
		crashTransform.localScale=crashLocalScale;
	}
		 
		
	
	
	}
	
 /// <summary>
 /// Only the flag is set here; speed and facing follow on the next grounded frame.
 /// </summary>
 public void changeDirToForward(){
 	
	isForward=true;
	 	}
}
