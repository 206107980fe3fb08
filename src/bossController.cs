/*
 * Drives the boss as a CharacterController runner that moves along x at speed each frame. Other
 * scripts call button, slideButtonEvent and attackButtonEvent to request jumps, slides and
 * attacks. These set flags and velocity, and Update applies gravity, moves the controller, times
 * slides and attacks, and picks animations from the flags.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]

public class bossController : MonoBehaviour {
	/// <summary>
	/// Shows Idel and stops Update from running, freezing the boss until the component is enabled
	/// again.
	/// </summary>
	public void hold(){
		animator.CrossFade("Idel" , 0);
		this.enabled = false;
	}
	public void button(){
		// A first jump is allowed from the ground or while hanging. velocity.y becomes jumpSpeed
		// (23), and with jumpCharge velocity.x adds speed/2.5, which is 2.4 at speed 6.
		if(character.isGrounded || (!character.isGrounded && isHanging == true)){
			if(jumpCharge){
				velocity.x = speed/2.5f;
			}
			velocity.y = jumpSpeed;
			isJumping1 = true;
			isHanging = false;
			animator.CrossFade("Jump" , 0);
		}
		else{
			// In the air after a first jump, a press gives the same lift again and clears
			// isJumping1, so the next press can't double-jump.
			if(!character.isGrounded && isJumping1 == true){
				if(jumpCharge){
					velocity.x = speed/2.5f;
				}
				velocity.y = jumpSpeed;
				isJumping2 = true;
				isJumping1 = false;
				animator.CrossFade("Jump2" , 0);
			}
			// Wall jump needs the boss airborne, stalled in x (idle), with wallJump already
			// called. It reverses speed and pushes away at half of it: speed 6 becomes -6 and
			// velocity.x -3. The lift is 27.6, or 10 in downWalljump mode.
			if(!character.isGrounded && idle == true && canWallJump == true){	
				idle = false;
				isJumping1 = true;
				isJumping2 = false;

				speed = speed * -1;			

				velocity.x = speed/2;

				if(downWalljump == false){
					velocity.y = ((jumpSpeed * 1.2f));
				}
				if(downWalljump == true){		//this mode doesn't have speed. So.. Paht is offten down.
					velocity.y = (10);
				}

				isWallJumping = true;
				// The exact comparisons match the same ±0.0022 literals that Update writes for
				// facing.
				if((charTransform.localScale.x) == 0.0022f){
					charTransform.localScale = 
						new Vector3(-0.0022f , charTransform.localScale.y , charTransform.localScale.z);
				}
				else if((charTransform.localScale.x) == -0.0022f){
					charTransform.localScale = 
						new Vector3(0.0022f , charTransform.localScale.y , charTransform.localScale.z);
				}
				if(wallJumpCounter == 0){
					animator.CrossFade("Wall_Jump" , 0);
					wallJumpCounter = 1;
				}
				else if(wallJumpCounter == 1){
					animator.CrossFade("Wall_Jump2" , 0);
					wallJumpCounter = 0;
				}
			}
		}
	}
	public void wallJump(){
		canWallJump = true;
	}
	/// <summary>
	/// Shrinks the CharacterController to height 0.5 and lowers the death trigger; Update turns
	/// canSlide into a one-second slide.
	/// </summary>
	public void slideButtonEvent(){
		if(character.isGrounded == true && isSliding == false){
			canSlide = true;
			character.height = 0.5f;
			character.center = 
				new Vector3(character.center.x , 0.82f , character.center.z);
			deathTriggerCollider.center = 
				new Vector3(deathTriggerCollider.center.x , -0.5f , deathTriggerCollider.center.z);
			isAttacking = false;
		}
	}
	/// <summary>
	/// Only a grounded boss that is not already attacking arms canAttack; Update turns it into a
	/// 0.6 s attack.
	/// </summary>
	public void attackButtonEvent(){
		if(character.isGrounded == true && isAttacking == false){
			canAttack = true;
			isSliding = false;
		}
	}
	public void changeDirToBackward(){
		isForward = false;
	}
	public void changeDirToForward(){
		isForward = true;
	}


	/// <summary>
	/// The upward velocity set by each jump; wall jumps use 1.2 times it.
	/// </summary>
	float jumpSpeed = 23;
	Transform thisTransform;
	
	CharacterController character;		// refers to the Character Controller
	public Vector3 velocity;			// our local velocity
	bool canJump = true;
	bool canJump2 = false;
	public Animator animator;
	public Transform charTransform;
	float startTime;
	float pastTime;
	float startTime2;
	float pastTime2;
	public AudioSource jumpAudio;
	public AudioSource ferAudio;
	public float speed = 6;
	public bool isJumping1;
	public bool isJumping2;
	public bool isWallJumping;
	int wallJumpCounter;

	float x1;
	float x2;
	public bool idle;

	public GameObject jumpButton;
	public GameObject startButton;

	public bool isSwiping;
	public bool isSlipping;
	public bool isForward = true;
	public bool isTeleport;
	public bool canWallJump;

	//swipe var
	float startX;
	float startY;
	float endX;
	float endY;
	bool startGesture;
	//swipe var
	float startX2;
	float startY2;
	float endX2;
	float endY2;
	bool startGesture2;


	public BoxCollider deathTriggerCollider;

	public bool isHanging;
	public int weapon;

	public float downWallJumpSpeed = -1;
	public bool downWalljump;

	public Vector3 wallVelocity;
	public float wallFriction = 7.8f;
	public bool isObjJump;

	public bool isHolding;

	public bool jumpCharge =  true;

	public bool canSlide;
	public bool isSliding;

	public bool canAttack;
	public bool isAttacking;

	// Use this for initialization
	void Start () {
		isJumping1 = false;
		isWallJumping = false;
		idle = false;
		canSlide = false;
		isSliding = false;
		isSwiping = false;
		wallJumpCounter = 0;
		startX = 0;
		startY = 0;
		endX = 0;
		endY = 0;
		startGesture = false;
		startX2 = 0;
		startY2 = 0;
		endX2 = 0;
		endY2 = 0;
		startGesture2 = false;
		
		
		// grab the local transform of the gameObject
		thisTransform = (Transform)GetComponent(typeof(Transform));
		
		// grab the reference to the character controller
		character = (CharacterController)GetComponent(typeof(CharacterController));
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// x2 still holds last frame's x, so idle is true when the boss made no horizontal progress
		// since the previous frame.
		x1 = transform.localPosition.x;
		if(x1 == x2){
			idle = true;
		}
		else{
			idle = false;
		}
		x2 = transform.localPosition.x;
		
		Vector3 speedVector = Vector3.right * speed;
		
		if(character.isGrounded == false){
			// In the air, velocity.y gains four times gravity per second, any slide or attack is
			// cancelled, and the full-height collider is restored.
			velocity.y += Physics.gravity.y * Time.deltaTime * 4;
			isSliding = false;
			isAttacking = false;

			character.height = 2.42f;
			character.center = 
				new Vector3(character.center.x , 1.43f , character.center.z);
			deathTriggerCollider.center = 
				new Vector3(deathTriggerCollider.center.x , 1.5f , deathTriggerCollider.center.z);
			if(isJumping1 == false && isJumping2 == false && isWallJumping == false && isHanging == false && isSwiping == false && isObjJump == false && canWallJump == false){
				animator.CrossFade("Hit9" , 0);
			}
			if(isHanging == true){
				animator.CrossFade("Hang" , 0);
			}
			if(isSwiping == true){
				animator.CrossFade("Break_Down" , 0);
			}
			if(idle == true && canWallJump == true){
				animator.CrossFade("Stop_Wall_Jump2" , 0);
				
				// Wall slide: wallVelocity.y cancels velocity.y, so together they add up to
				// wallFriction (7.8 by default) before Physics.gravity is added.
				wallVelocity.y = wallFriction - velocity.y;
			}
		}
		
		speedVector += velocity;
		
		speedVector += wallVelocity;
		
		// Finally figures out the correct movement based on velocity and speed.
		// 2 main components:
		// gravity and the force of our legs (velicotiy). second one acts like "fake gravity", making it fall / jump fast or slow.
		
		speedVector += Physics.gravity;
		// This frame's movement is run speed plus velocity, wallVelocity and one constant
		// Physics.gravity, scaled by frame time; only velocity accumulates the fall.
		speedVector *= Time.deltaTime;

		character.Move(speedVector);

		// Check to see if the character is standing on a surface. if so, reset the velocity.
		if(character.isGrounded == true){
			// Landing clears velocity, then the slide, slip, attack, hang and idle flags choose
			// the animation; the jump and swipe flags are cleared after.
			velocity = Vector3.zero;

			if(isSliding == false){
				if(isHanging == false){
					if(isAttacking == false){
						if(idle == true){
							animator.CrossFade("Idel" , 0);
						}
					}
				}
			}
			if(isSliding == true){
				if(isHanging == false){
					animator.CrossFade("slide2" , 0);
				}
			}
			if(isSliding == false){
				if(isSlipping == false){
					if(isAttacking == false){
						if(isHanging == false){
							if(idle == false){
								animator.CrossFade("Run" , 0);
							}
						}
					}
				}
			}
			if(isSlipping == true){
				if(isHanging == false){
					if(isAttacking == false){
						if(isSliding == false){
							animator.CrossFade("Slip" , 0);
						}
					}
				}
			}
						
			if(isAttacking == true){
				if(isSliding == false){
					if(isHanging == false){
						animator.CrossFade("Attack1" , 0);
					}
				}
			}
			if(isHanging == true){
				animator.CrossFade("Hang" , 0);
			}
			
			isJumping1 = false;
			isJumping2 = false;
			isWallJumping = false;
			isSwiping = false;
			startGesture = false;

			//for display
			if(isForward == true && isTeleport == false){
				// On the ground, isForward sets the sign of speed and the facing scale, unless
				// isTeleport is set.
				speed = Mathf.Abs(speed);
				charTransform.localScale = 
					new Vector3(0.0022f , charTransform.localScale.y , charTransform.localScale.z);
			}
			if(isForward == false && isTeleport == false){
				speed = -Mathf.Abs(speed);
				charTransform.localScale = 
					new Vector3(-0.0022f , charTransform.localScale.y , charTransform.localScale.z);
			}
		}
		if(isSliding == true){
			pastTime = Time.time;
		}
		if(canSlide == true){
			startTime = Time.time;
			canSlide = false;
			isSliding = true;
		}
		// pastTime follows the clock while sliding. When a slide starts, startTime moves ahead of
		// the old pastTime, so the difference is negative and the reset waits until more than 1 s
		// has passed. After that, the reset runs every frame, holding the collider at full height.
		if((pastTime - startTime) > 1){
			isSliding = false;
			character.height = 2.42f;
			character.center = 
				new Vector3(character.center.x , 1.43f , character.center.z);
			deathTriggerCollider.center = 
				new Vector3(deathTriggerCollider.center.x , 1.5f , deathTriggerCollider.center.z);
		}


		if(isAttacking == true){
			pastTime2 = Time.time;
		}
		if(canAttack == true){
			startTime2 = Time.time;
			canAttack = false;
			isAttacking = true;
		}
		// Same timer pattern for the attack, ending it once more than 0.6 s has passed.
		if((pastTime2 - startTime2) > 0.6f){
			isAttacking = false;
		}
	}
}
