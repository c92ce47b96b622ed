/*
 * Moves the human-controlled player along y and kicks the ball toward positive x, using keyboard,
 * swipe or tap input as chosen by the controls string. Update first checks the shared
 * mMovement.difficultySelected flag and the waitFlag set by Wait. Until a level is chosen and the
 * delay has passed, input is ignored and the object named "timer" is moved to x -10. Once running,
 * the chosen scheme sets vertical velocity and animator flags. Kicks apply only when the ball is
 * within one unit, and the y position is kept between -3.3 and 3.3.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class rMovement : MonoBehaviour
{
	public float playerSpeed = 4;
	public float footballSpeedX = 4;
	public float footballSpeedY = 1.5f;
	
	/// <summary>
	/// Last vertical direction, -1, 0 or 1; each kick sets it to the kick's y direction before use.
	/// </summary>
	public int dir;
	/// <summary>
	/// Screen position in pixels of the touch that ended a tap kick.
	/// </summary>
	public Vector3 touchPos = new Vector3();
	
	/// <summary>
	/// False until a Wait has run its full delay; it decides isPaused together with the difficulty
	/// flag.
	/// </summary>
	public bool waitFlag;
	public bool isPaused;
	
	public Animator anim;
	public float timer;
	
	public AudioClip kick;
	
	/// <summary>
	/// Picks the input scheme: "keyboard", "swipe", "tap" or "tilt"; Start overwrites any inspector
	/// value with "tap".
	/// </summary>
	public string controls = string.Empty;
	/// <summary>
	/// First and latest positions in pixels of the swipe touch.
	/// </summary>
	private Vector2 fp = new Vector2();
	private Vector2 lp = new Vector2();
	
	public void Start() {
		controls = "tap";
		anim = (Animator)GetComponent(typeof(Animator));
	}
	
	
	public void Update() {
		// A new Wait starts each frame until one finishes, so play resumes about two seconds after
		// a level is chosen.
		if(!waitFlag && mMovement.difficultySelected)
			StartCoroutine(Wait(2));
		
		// The timer object is placed by its x: -10 while paused, -1 while running.
		if(!waitFlag || !mMovement.difficultySelected) {
			isPaused = true;
			Vector3 timerPos = GameObject.Find("timer").transform.position;
			timerPos.x = -10;
			GameObject.Find("timer").transform.position = timerPos;
		}
		else {
			isPaused = false;
			Vector3 timerPos = GameObject.Find("timer").transform.position;
			timerPos.x = -1;
			GameObject.Find("timer").transform.position = timerPos;
		}
		
		if(!isPaused) {
			timer -= Time.deltaTime;
			if(controls == "keyboard") {
				// Holding A moves up and D moves down; releasing either zeroes the y speed, and
				// with both held D's downward speed wins because it is set last.
				if(Input.GetKey(KeyCode.A)) {
					rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, playerSpeed);
					anim.SetBool("isWalkingUp",true);
					dir = 1;
				}
				if(Input.GetKeyUp(KeyCode.A)) {
					rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 0);
					anim.SetBool("isWalkingUp",false);
				}
				if(Input.GetKey(KeyCode.D)) {
					rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, -playerSpeed);
					anim.SetBool("isWalkingDown",true);
					dir = -1;
				}
				if(Input.GetKeyUp(KeyCode.D)) {
					rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 0);
					anim.SetBool("isWalkingDown",false);
				}
				// S, W and X kick straight, up and down; the animation plays on any press, but the
				// ball moves only if it is within 1 unit on both axes.
				if(Input.GetKey(KeyCode.S)) {
					anim.SetBool("isKicking",true);
					if(Mathf.Abs(transform.position.x - GameObject.Find("football").transform.position.x) <= 1 && Mathf.Abs(transform.position.y - GameObject.Find("football").transform.position.y) <= 1) {
						print("Apply kick");
						dir = 0;
						// Kick speed is twice footballSpeedX toward positive x, opposite to
						// mMovement's kicks; with the defaults, 8 in x and 0 in y for this key.
						GameObject.Find("football").rigidbody2D.velocity = new Vector2(footballSpeedX*2, GameObject.Find("football").rigidbody2D.velocity.y);
						GameObject.Find("football").rigidbody2D.velocity = new Vector2(GameObject.Find("football").rigidbody2D.velocity.x, footballSpeedY*2*dir);
						GameObject.Find("football").rigidbody2D.AddTorque(25);
						// The sound plays through the ball's AudioSource, so muting that source
						// silences kicks.
						if(GameObject.Find("football").audio.mute == false) {
							GameObject.Find("football").audio.clip = kick;
							GameObject.Find("football").audio.Play();
						}
					}
				}
				if(Input.GetKeyUp(KeyCode.S))
					anim.SetBool("isKicking",false);
				if(Input.GetKey(KeyCode.W)) {
					anim.SetBool("isKicking",true);
					if(Mathf.Abs(transform.position.x - GameObject.Find("football").transform.position.x) <= 1 && Mathf.Abs(transform.position.y - GameObject.Find("football").transform.position.y) <= 1) {
						print("Apply kick");
						dir = 1;
						GameObject.Find("football").rigidbody2D.velocity = new Vector2(footballSpeedX*2, GameObject.Find("football").rigidbody2D.velocity.y);
						GameObject.Find("football").rigidbody2D.velocity = new Vector2(GameObject.Find("football").rigidbody2D.velocity.x, footballSpeedY*2*dir);
						GameObject.Find("football").rigidbody2D.AddTorque(25);
						if(GameObject.Find("football").audio.mute == false) {
							GameObject.Find("football").audio.clip = kick;
							GameObject.Find("football").audio.Play();
						}
					}
				}
				if(Input.GetKeyUp(KeyCode.W))
					anim.SetBool("isKicking",false);
				if(Input.GetKey(KeyCode.X)) {
					anim.SetBool("isKicking",true);
					if(Mathf.Abs(transform.position.x - GameObject.Find("football").transform.position.x) <= 1 && Mathf.Abs(transform.position.y - GameObject.Find("football").transform.position.y) <= 1) {
						print("Apply kick");
						dir = -1;
						GameObject.Find("football").rigidbody2D.velocity = new Vector2(footballSpeedX*2, GameObject.Find("football").rigidbody2D.velocity.y);
						GameObject.Find("football").rigidbody2D.velocity = new Vector2(GameObject.Find("football").rigidbody2D.velocity.x, footballSpeedY*2*dir);
						GameObject.Find("football").rigidbody2D.AddTorque(25);
						if(GameObject.Find("football").audio.mute == false) {
							GameObject.Find("football").audio.clip = kick;
							GameObject.Find("football").audio.Play();
						}
					}
				}
				if(Input.GetKeyUp(KeyCode.X))
					anim.SetBool("isKicking",false);
			}
			if(controls == "swipe") {
				if(Input.touchCount > 0) {
					// Steering happens only when the first touch is on the left half; a first
					// touch on the right half shows the kick animation without moving the ball.
					if(Input.GetTouch(0).position.x < Screen.width/2) {
						for(int i=0; i<Input.touches.Length; i++) {
							if(Input.touches[i].phase == TouchPhase.Began) {
								fp = Input.touches[i].position;
								lp = Input.touches[i].position;
							}
							if(Input.touches[i].phase == TouchPhase.Moved) {
								lp = Input.touches[i].position;
							}
							if(Input.touches[i].phase == TouchPhase.Stationary) {
								// Compared in pixels: lp more than 80 above fp moves up and more
								// than 80 below moves down; fp.y 200 and lp.y 300 gives -100, so
								// the player moves up.
								if(fp.y-lp.y < -80) {
									rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, playerSpeed);
									anim.SetBool("isWalkingUp",true);
								}
								else if(fp.y-lp.y > 80) {
									rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, -playerSpeed);
									anim.SetBool("isWalkingDown",true);
								}
							}
						}
					}
					else {
						anim.SetBool("isKicking",true);
					}
				}
				// Lifting every finger stops movement and clears all three animations.
				if(Input.touchCount == 0) {
					rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 0);
					anim.SetBool("isWalkingUp",false);
					anim.SetBool("isWalkingDown",false);
					anim.SetBool("isKicking",false);
				}
			}
			
			else if(controls == "tap") {
				if(Input.touchCount > 0) {
					// A finger held still on the left half steers: the upper half moves up and the
					// lower half down, while a touch exactly on the midline does nothing.
					if(Input.GetTouch(0).phase == TouchPhase.Stationary) {
						if(Input.GetTouch(0).position.x < Screen.width/2) {
							if(Input.GetTouch(0).position.y > Screen.height/2) {
								rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, playerSpeed);
								anim.SetBool("isWalkingUp",true);
							}
							else if(Input.GetTouch(0).position.y < Screen.height/2) {
								rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, -playerSpeed);
								anim.SetBool("isWalkingDown",true);
							}
						}
					}
					if(Input.GetTouch(0).phase == TouchPhase.Ended) {
						if(Input.GetTouch(0).position.x > Screen.width/2) {
							anim.SetBool("isKicking",true);
							if(Mathf.Abs(transform.position.x - GameObject.Find("football").transform.position.x) <= 1 && Mathf.Abs(transform.position.y - GameObject.Find("football").transform.position.y) <= 1) {
								touchPos = Input.GetTouch(0).position;
								// Tap height in thirds, measured from the bottom, sets the
								// direction: with height 900, y below 300 kicks down, below 600
								// straight, otherwise up.
								if(touchPos.y < Screen.height/3)
									dir = -1;
								else if(touchPos.y < Screen.height/3*2)
									dir = 0;
								else 
									dir = 1;
								GameObject.Find("football").rigidbody2D.velocity = new Vector2(footballSpeedX*2, GameObject.Find("football").rigidbody2D.velocity.y);
								GameObject.Find("football").rigidbody2D.velocity = new Vector2(GameObject.Find("football").rigidbody2D.velocity.x, footballSpeedY*2*dir);
								GameObject.Find("football").rigidbody2D.AddTorque(25);
								if(GameObject.Find("football").audio.mute == false) {
									GameObject.Find("football").audio.clip = kick;
									GameObject.Find("football").audio.Play();
								}
							}
						}
					}
				}
				if(Input.touchCount == 0) {
					rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 0);
					anim.SetBool("isWalkingUp",false);
					anim.SetBool("isWalkingDown",false);
					anim.SetBool("isKicking",false);
				}
				
			}
			
			else if(controls == "tilt") {
			}
			
			// Same y limits of -3.3 and 3.3 as mMovement.
			if(transform.position.y >= 3.3f) {
				transform.position = new Vector3(transform.position.x, 3.3f, transform.position.z);
			}
			if(transform.position.y <= -3.3f) {
				transform.position = new Vector3(transform.position.x, -3.3f, transform.position.z);
			}
		}
	}
	
	/// <summary>
	/// Sets waitFlag false, waits the given seconds of scaled game time, then sets it true.
	/// </summary>
	public IEnumerator Wait(float time) {
		waitFlag = false;
		yield return new WaitForSeconds(time);
		waitFlag = true;
	}
	
}
