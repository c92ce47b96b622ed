/*
 * Moves a computer-controlled player up and down to follow a Rigidbody2D ball, kicks the ball
 * toward negative x when the two collide, and shows a difficulty menu until a level is picked.
 * OnGUI writes difficulty from button presses. Update turns a nonzero difficulty into the static
 * difficultySelected flag and only then runs the tracking. OnCollisionEnter2D picks the kick's
 * vertical direction, at random or from where the players stand. The flag is static, so rMovement
 * reads it to hold play until a level is chosen.
 */
using System;
using UnityEngine;

[Serializable]
public class mMovement : MonoBehaviour
{
	public float playerSpeed = 4;
	public float footballSpeedX = 4;
	public float footballSpeedY = 1.5f;
	
	/// <summary>
	/// Vertical kick direction, -1, 0 or 1, multiplied into the ball's y speed.
	/// </summary>
	public int dir;
	/// <summary>
	/// Holds the int returned by Random.Range as a float, and is compared only against whole
	/// numbers.
	/// </summary>
	public float randomNum;
	public bool waitFlag;
	public bool isPaused;
	
	/// <summary>
	/// 0 means no level chosen yet; the BEGINNER, INTERMEDIATE and EXPERT buttons set 1, 2 and 3.
	/// </summary>
	public int difficulty;
	[NonSerialized]
	public static bool difficultySelected;
	/// <summary>
	/// Ball x beyond which tracking starts; a lower value makes the player react sooner.
	/// </summary>
	public float intuitionLevel;
	
	public Animator anim;
	public float timer;
	
	public Transform football;
	public GUISkin skin;
	
	public void Start() {
		// Resets the shared flag so the menu shows again whenever the scene loads.
		difficultySelected = false;
		anim = (Animator)GetComponent(typeof(Animator));
	}
	
	public void Update() {
		// Recomputed every frame from difficulty, so setting difficulty is the only way to close
		// the menu.
		if(difficulty == 0)
			difficultySelected = false;
		else
			difficultySelected = true;
		
		if(difficultySelected) {
			timer -= Time.deltaTime;
			// Example: a ball at x 0 moving toward positive x is tracked at intermediate and
			// expert (0 > -2) but not at beginner (0 > 2 is false).
			if(difficulty == 1)
				intuitionLevel = 2;
			else if(difficulty == 2 || difficulty == 3)
				intuitionLevel = -2;
			
			// Tracks only while the ball is past the line and heading toward positive x, the
			// direction rMovement's kicks send it.
			if(football.transform.position.x > intuitionLevel && football.rigidbody2D.velocity.x > 0) {
				// The 0.5 dead zone keeps the player from jittering once level with the ball; with
				// ball y 1.2 and player y 0.4 the gap is 0.8, so the player moves up at
				// playerSpeed.
				if(Mathf.Abs(football.transform.position.y - transform.position.y) > 0.5f) {
					if(football.transform.position.y > transform.position.y) {
						rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, playerSpeed);
						anim.SetBool("isWalkingUp",true);
					}
					else
						anim.SetBool("isWalkingUp",false);
					if(football.transform.position.y < transform.position.y) {
						rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, -playerSpeed);
						anim.SetBool("isWalkingDown",true);
					}
					else
						anim.SetBool("isWalkingDown",false);
				}
				// Within 2 units in x and 0.4 in y, vertical motion and walk animations stop so
				// the player waits in line for the ball.
				if(Mathf.Abs(transform.position.x - GameObject.Find("football").transform.position.x) <= 2 && Mathf.Abs(transform.position.y - GameObject.Find("football").transform.position.y) <= 0.4f) {
					print("Ready for kick");
					rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 0);
					anim.SetBool("isWalkingUp",false);
					anim.SetBool("isWalkingDown",false);
				}
			}
			else {
				// Only expert walks back toward the centre while the ball is short of the line;
				// other levels stand still.
				if(football.transform.position.x < intuitionLevel && difficulty == 3) {
					// The band from -0.1 to 0.1 around y 0 is where the player settles; outside it
					// the player moves toward 0.
					if(transform.position.y < -0.1f) {
						print("Move up");
						rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, playerSpeed);
						anim.SetBool("isWalkingUp",true);
						anim.SetBool("isWalkingDown",false);
					}
					else if(transform.position.y > 0.1f) {
						print("Move down");
						rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, -playerSpeed);
						anim.SetBool("isWalkingDown",true);
						anim.SetBool("isWalkingUp",false);
					}
					else {
						rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 0);
						anim.SetBool("isWalkingUp",false);
						anim.SetBool("isWalkingDown",false);
					}
				}
				else {
					rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 0);
					anim.SetBool("isWalkingUp",false);
					anim.SetBool("isWalkingDown",false);
				}
			}
			
			// Keeps the player between y -3.3 and 3.3, whatever velocity was set above.
			if(transform.position.y >= 3.3f) {
				transform.position = new Vector3(transform.position.x, 3.3f, transform.position.z);
			}
			if(transform.position.y <= -3.3f) {
				transform.position = new Vector3(transform.position.x, -3.3f, transform.position.z);
			}
		}
		
	}
	
	public void OnGUI() {
		GUI.skin = skin;
		// Font sizes scale with screen width by integer division, so a width of 1920 gives 50 for
		// buttons and 96 for labels.
		skin.button.fontSize = Screen.width/38;
		skin.label.fontSize = Screen.width/20;
		// The buttons only set difficulty; the menu disappears on the next Update, which derives
		// difficultySelected from it.
		if(!difficultySelected) {
			GUI.Label(new Rect(Screen.width/2-Screen.width/4,0,Screen.width/2,Screen.height/2), "DIFFICULTY LEVEL :-");
			GUI.Box(new Rect(Screen.width/2-Screen.width/6,Screen.height/2-Screen.height/9,Screen.width/3,Screen.height/2),string.Empty);
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/7,Screen.height/2-Screen.height/9+Screen.height/7*0.1f,Screen.width/3.5f,Screen.height/7),"BEGINNER"))
				difficulty = 1;
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/7,Screen.height/2-Screen.height/9+Screen.height/7*1.2f,Screen.width/3.5f,Screen.height/7),"INTERMEDIATE"))
				difficulty = 2;
			if(GUI.Button(new Rect(Screen.width/2-Screen.width/7,Screen.height/2-Screen.height/9+Screen.height/7*2.3f,Screen.width/3.5f,Screen.height/7),"EXPERT"))
				difficulty = 3;
		}
	}
	
	public void OnCollisionEnter2D(Collision2D col) {
		// Below expert the vertical direction is random: Range with int arguments 1 and 4 returns
		// 1, 2 or 3, mapped to -1, 0 and 1.
		if(col.collider.name == "football" && difficulty != 3) {
			print("Apply kick");
			anim.SetBool("isKicking",true);
			randomNum = UnityEngine.Random.Range(1,4);
			if(randomNum == 1)
				dir = -1;
			else if(randomNum == 2)
				dir = 0;
			else
				dir = 1;
			// The ball leaves at twice footballSpeedX toward negative x; with the defaults that is
			// -8 in x and -3, 0 or 3 in y, plus a torque for spin.
			GameObject.Find("football").rigidbody2D.velocity = new Vector2(-footballSpeedX*2, GameObject.Find("football").rigidbody2D.velocity.y);
			GameObject.Find("football").rigidbody2D.velocity = new Vector2(GameObject.Find("football").rigidbody2D.velocity.x, footballSpeedY*2*dir);
			GameObject.Find("football").rigidbody2D.AddTorque(25);
		}
		else if(col.collider.name == "football" && difficulty == 3) {
			anim.SetBool("isKicking",true);
			// Expert compares the region of the other object found by name with this player's
			// region. When both are mid the choice is random; otherwise the ball is sent away from
			// the other object's band: top gives -1 or 0, bot gives 1 or 0. The nine branches
			// cover every pair, so dir is always set.
			if(GetRegion(GameObject.Find("ronaldo")) == "mid" && GetRegion(gameObject) == "mid") {
				randomNum = UnityEngine.Random.Range(0,3);
				if(randomNum == 0)
					dir = 1;
				else if(randomNum == 1)
					dir = -1;
				else
					dir = 0;
			}
			else if(GetRegion(GameObject.Find("ronaldo")) == "mid" && GetRegion(gameObject) == "top") {
				dir = 0;
			}
			else if(GetRegion(GameObject.Find("ronaldo")) == "mid" && GetRegion(gameObject) == "bot") {
				dir = 0;
			}
			else if(GetRegion(GameObject.Find("ronaldo")) == "top" && GetRegion(gameObject) == "top") {
				dir = -1;
			}
			else if(GetRegion(GameObject.Find("ronaldo")) == "top" && GetRegion(gameObject) == "mid") {
				dir = -1;
			}
			else if(GetRegion(GameObject.Find("ronaldo")) == "top" && GetRegion(gameObject) == "bot") {
				dir = 0;
			}
			else if(GetRegion(GameObject.Find("ronaldo")) == "bot" && GetRegion(gameObject) == "bot") {
				dir = 1;
			}
			else if(GetRegion(GameObject.Find("ronaldo")) == "bot" && GetRegion(gameObject) == "top") {
				dir = 0;
			}
			else if(GetRegion(GameObject.Find("ronaldo")) == "bot" && GetRegion(gameObject) == "mid") {
				dir = 1;
			}
				
			GameObject.Find("football").rigidbody2D.velocity = new Vector2(-footballSpeedX*2, GameObject.Find("football").rigidbody2D.velocity.y);
			GameObject.Find("football").rigidbody2D.velocity = new Vector2(GameObject.Find("football").rigidbody2D.velocity.x, footballSpeedY*2*dir);
			GameObject.Find("football").rigidbody2D.AddTorque(25);
		}
	}
	
	/// <summary>
	/// Clears the kick animation when contact ends, pairing with the isKicking set on entry.
	/// </summary>
	public void OnCollisionExit2D(Collision2D col) {
		if(col.collider.name == "football")
			anim.SetBool("isKicking",false);
	}
	
	/// <summary>
	/// Bands by y: -0.5 to 0.5 inclusive is mid, above is top, below is bot; for example 0.5 is
	/// mid, 0.51 is top and -0.6 is bot.
	/// </summary>
	public string GetRegion(GameObject player) {
		if(player.transform.position.y >= -0.5f && player.transform.position.y <= 0.5f)
			return "mid";
		else if(player.transform.position.y > 0.5f)
			return "top";
		else
			return "bot";
	}
	
}
