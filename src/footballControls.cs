/*
 * Runs a two-half ball game on the object carrying a Rigidbody2D, an AudioSource and this
 * component. Update counts the clock down, keeps the ball's speed within bounds, and counts a goal
 * when the ball passes x = ±6.2, re-centring it through the ResetBall coroutine. Play stays frozen
 * until a Wait coroutine sets waitFlag and while the static mMovement.difficultySelected is false.
 * The isPaused value that Update derives tells OnGUI whether to show the sliding banner or the
 * countdown. OnGUI also draws the scores, the final result with restart and menu buttons, and the
 * Escape menu, which stops time through Time.timeScale.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class footballControls : MonoBehaviour
{
	public float footballSpeedX;

	public float footballSpeedY;

	/// <summary>
	/// Set when a goal is counted, so the same crossing is not scored again on each frame;
	/// ResetBall clears it after the relaunch.
	/// </summary>
	public bool flag;

	/// <summary>
	/// Left edge in pixels of the sliding banner text. OnGUI moves it right on each call, and
	/// Update puts it back to 0 at half time and at full time.
	/// </summary>
	public float textPosX;

	/// <summary>
	/// 0 in the first half and 1 in the second; it picks the banner text and which timer-expiry
	/// branch runs.
	/// </summary>
	public int round;

	public string text;

	public bool isPaused;

	public bool waitFlag;

	/// <summary>
	/// Makes Update launch the ball once; every later launch comes from ResetBall.
	/// </summary>
	public bool hasLaunched;

	public string winner;

	public bool isEnded;

	/// <summary>
	/// Makes the full-time branch reset textPosX once instead of on every frame.
	/// </summary>
	public bool isDone;

	public bool isGamePaused;

	public bool hasPlayed;

	public bool hasLastPlayed;

	public int ronaldoGoals;

	public int messiGoals;

	/// <summary>
	/// Seconds left in the half. Update only lowers it while play is neither frozen nor ended.
	/// </summary>
	public float timer;

	public int seconds;

	public AudioClip kick;

	public AudioClip goal;

	public AudioClip half;

	public bool isMute;

	public GUISkin skin;

	public Texture resume;

	public Texture restart;

	public Texture menu;

	public Texture help;

	public Texture mute;

	public footballControls()
	{
		footballSpeedX = 4f;
		footballSpeedY = 1.5f;
		text = string.Empty;
		winner = string.Empty;
	}

	public virtual void Start()
	{
		// Update ends a half once timer drops below 1, so each half gives 45 seconds of unfrozen
		// play.
		timer = 46f;
		textPosX = 0f;
		round = 0;
	}

	public virtual void Update()
	{
		// Escape only opens the menu; OnGUI's resume and mute buttons close it.
		if (Input.GetKey(KeyCode.Escape) && !isGamePaused)
		{
			isGamePaused = true;
		}
		// Play stays frozen until a Wait coroutine sets waitFlag, giving the "get ready" banner 2
		// seconds after a difficulty is chosen; half time starts its own Wait(3f) below.
		if (!waitFlag && mMovement.difficultySelected && round == 0)
		{
			StartCoroutine(Wait(2f));
		}
		if (!waitFlag || !mMovement.difficultySelected)
		{
			isPaused = true;
			// The object named "timer" sits at x = -10 while play is frozen and at x = -1 while
			// play runs.
			GameObject.Find("timer").transform.position = new Vector3(-10f, GameObject.Find("timer").transform.position.y, GameObject.Find("timer").transform.position.z);
		}
		else
		{
			isPaused = false;
			GameObject.Find("timer").transform.position = new Vector3(-1f, GameObject.Find("timer").transform.position.y, GameObject.Find("timer").transform.position.z);
		}
		// Half time resets the clock, switches round, centres the ball and relaunches it after 3
		// seconds. Meanwhile Wait(3f) keeps play frozen, so the clock holds and OnGUI shows "HALF
		// TIME".
		if (!(timer >= 1f) && round == 0)
		{
			timer = 46f;
			round = 1;
			textPosX = 0f;
			StartCoroutine(ResetBall(0f, 3f));
			waitFlag = false;
			StartCoroutine(Wait(3f));
		}
		if (!(timer >= 1f) && round == 1)
		{
			// Full time: isEnded turns off the play block below, and the ball is held at the
			// centre with no motion on every frame.
			isEnded = true;
			transform.position = new Vector3(0f, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, 0f, transform.position.z);
			GetComponent<Rigidbody2D>().velocity = new Vector2(0f, GetComponent<Rigidbody2D>().velocity.y);
			GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 0f);
			GetComponent<Rigidbody2D>().angularVelocity = 0f;
			if (!isDone)
			{
				textPosX = 0f;
				isDone = true;
			}
		}
		// OnGUI sets winner, so the clip plays on the first Update after the result is drawn;
		// hasLastPlayed keeps it from repeating.
		if (winner == "YOU WIN!!!" || winner == "YOU LOSE!!!" || winner == "DRAW!!!")
		{
			if (!hasLastPlayed)
			{
				GetComponent<AudioSource>().clip = half;
				GetComponent<AudioSource>().Play();
				hasLastPlayed = true;
			}
		}
		if (!isPaused && !isEnded)
		{
			timer -= Time.deltaTime;
			if (!hasLaunched)
			{
				LaunchBall();
				hasLaunched = true;
			}
			// Raises small horizontal speeds to the base speed in the same direction, e.g. vx -2
			// becomes -4 and vx 3 becomes 4. A vx of exactly 0, as after a boundary stop, is left
			// as it is.
			if (!(GetComponent<Rigidbody2D>().velocity.x <= (0f - footballSpeedX)))
			{
				if (!(GetComponent<Rigidbody2D>().velocity.x >= 0f))
				{
					GetComponent<Rigidbody2D>().velocity = new Vector2(0f - footballSpeedX, GetComponent<Rigidbody2D>().velocity.y);
				}
			}
			if (!(GetComponent<Rigidbody2D>().velocity.x <= 0f))
			{
				if (!(GetComponent<Rigidbody2D>().velocity.x >= footballSpeedX))
				{
					GetComponent<Rigidbody2D>().velocity = new Vector2(footballSpeedX, GetComponent<Rigidbody2D>().velocity.y);
				}
			}
			// Speeds above twice the base are set to footballSpeedX * 2 in their own direction,
			// which is ±8 with the defaults; the next check does the same for y with ±3.
			if (!(Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x) <= footballSpeedX * 2f))
			{
				GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Sign(GetComponent<Rigidbody2D>().velocity.x) * footballSpeedX * 2f, GetComponent<Rigidbody2D>().velocity.y);
			}
			if (!(Mathf.Abs(GetComponent<Rigidbody2D>().velocity.y) <= footballSpeedY * 2f))
			{
				GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, Mathf.Sign(GetComponent<Rigidbody2D>().velocity.y) * footballSpeedY * 2f);
			}
			// Passing the left edge scores for messiGoals and passing the right edge scores for
			// ronaldoGoals. flag blocks further goals until ResetBall has waited 1 second, centred
			// the ball, and relaunched it 1 second later.
			if (!(transform.position.x >= -6.2f) && !flag)
			{
				messiGoals++;
				GetComponent<AudioSource>().clip = goal;
				GetComponent<AudioSource>().Play();
				StartCoroutine(ResetBall(1f, 1f));
				flag = true;
			}
			if (!(transform.position.x <= 6.2f) && !flag)
			{
				ronaldoGoals++;
				GetComponent<AudioSource>().clip = goal;
				GetComponent<AudioSource>().Play();
				StartCoroutine(ResetBall(1f, 1f));
				flag = true;
			}
		}
	}

	public virtual void LaunchBall()
	{
		// The int overload excludes its maximum, so num is 1 or 2 and exactly one branch runs.
		// Each branch sends the ball straight sideways at the base speed.
		float num = UnityEngine.Random.Range(1, 3);
		if (num == 1f)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(footballSpeedX, GetComponent<Rigidbody2D>().velocity.y);
			GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 0);
		}
		else if (num == 2f)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(0f - footballSpeedX, GetComponent<Rigidbody2D>().velocity.y);
			GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 0);
		}
		// Adds spin on every launch; ResetBall zeroes it before the next one.
		GetComponent<Rigidbody2D>().AddTorque(20f);
	}

	/// <summary>
	/// Waits time1, stops and centres the ball, and puts both player objects at y = 0 while keeping
	/// their x. It then waits time2, relaunches, and clears flag. Both waits use scaled time, so
	/// the pause menu stretches them.
	/// </summary>
	public virtual IEnumerator ResetBall(float time1, float time2)
	{
		yield return new WaitForSeconds(time1);
		transform.position = new Vector3(0f, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, 0f, transform.position.z);
		GetComponent<Rigidbody2D>().velocity = new Vector2(0f, GetComponent<Rigidbody2D>().velocity.y);
		GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 0f);
		GetComponent<Rigidbody2D>().angularVelocity = 0f;
		GameObject.Find("ronaldo").transform.position = new Vector3(GameObject.Find("ronaldo").transform.position.x, 0f, GameObject.Find("ronaldo").transform.position.z);
		GameObject.Find("messi").transform.position = new Vector3(GameObject.Find("messi").transform.position.x, 0f, GameObject.Find("messi").transform.position.z);
		yield return new WaitForSeconds(time2);
		LaunchBall();
		flag = false;
	}

	/// <summary>
	/// Unity runs this message as a coroutine, which lets it wait 0.1 seconds after a boundary hit
	/// before stopping the ball.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter2D(Collision2D col)
	{
		if (col.collider.name == "leftBoundary" || col.collider.name == "rightBoundary")
		{
			yield return new WaitForSeconds(0.1f);
			GetComponent<Rigidbody2D>().velocity = new Vector2(0f, GetComponent<Rigidbody2D>().velocity.y);
			GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 0f);
		}
		if (col.collider.name == "ronaldo" || col.collider.name == "messi")
		{
			GetComponent<AudioSource>().clip = kick;
			GetComponent<AudioSource>().Play();
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = skin;
		// Font size follows screen width, so the text scales with resolution.
		skin.label.fontSize = Screen.width / 27;
		if (mMovement.difficultySelected)
		{
			// The cast truncates, e.g. timer 7.6 gives 7, shown as "07", and 23.9 shows "23".
			seconds = (int)timer;
			if (!isPaused)
			{
				hasPlayed = false;
				if (!(timer >= 10f))
				{
					skin.label.alignment = TextAnchor.MiddleCenter;
					GUI.Label(new Rect(Screen.width / 2 - Screen.width / 8, 0f, Screen.width / 4, Screen.height / 10), "0" + seconds);
				}
				else
				{
					skin.label.alignment = TextAnchor.MiddleCenter;
					GUI.Label(new Rect(Screen.width / 2 - Screen.width / 8, 0f, Screen.width / 4, Screen.height / 10), string.Empty + seconds);
				}
			}
			else
			{
				if (!hasPlayed)
				{
					GetComponent<AudioSource>().clip = half;
					GetComponent<AudioSource>().Play();
					hasPlayed = true;
				}
				if (round == 0)
				{
					text = "GET READY";
				}
				else if (round == 1)
				{
					text = "HALF TIME";
				}
				skin.label.fontSize = Screen.width / 15;
				skin.label.alignment = TextAnchor.MiddleLeft;
				GUI.Box(new Rect(-4f, Screen.height / 2 - Screen.height / 8, Screen.width + 8, Screen.height / 4), string.Empty);
				GUI.Label(new Rect(textPosX, Screen.height / 2 - Screen.height / 6, Screen.width / 2, Screen.height / 3), text);
				// Integer division, so a 1050-pixel-wide screen moves the banner 5 pixels per
				// OnGUI call. Widths under 210 give 0, and the banner stays still.
				textPosX += Screen.width / 210;
			}
			skin.label.fontSize = Screen.width / 27;
			skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(Screen.width / 4, Screen.height - Screen.height / 10, Screen.width / 10, Screen.height / 10), string.Empty + ronaldoGoals);
			GUI.Label(new Rect(Screen.width * 3 / 4.5f, Screen.height - Screen.height / 10, Screen.width / 10, Screen.height / 10), string.Empty + messiGoals);
			if (isEnded)
			{
				// The result is worked out again from the scores on every call.
				if (ronaldoGoals > messiGoals)
				{
					winner = "YOU WIN!!!";
				}
				else if (ronaldoGoals < messiGoals)
				{
					winner = "YOU LOSE!!!";
				}
				else
				{
					winner = "DRAW!!!";
				}
				skin.label.fontSize = Screen.width / 15;
				skin.label.alignment = TextAnchor.MiddleCenter;
				GUI.Box(new Rect(-4f, Screen.height / 2 - Screen.height / 8, Screen.width + 8, Screen.height / 4), string.Empty);
				GUI.Label(new Rect(0f, Screen.height / 10, Screen.width, Screen.height / 3), winner);
				if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20 + Screen.width / 10 * 1.5f, Screen.height / 2 - Screen.width / 20, Screen.width / 10, Screen.width / 10), restart))
				{
					Application.LoadLevel("main");
				}
				if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20 - Screen.width / 10 * 1.5f, Screen.height / 2 - Screen.width / 20, Screen.width / 10, Screen.width / 10), menu))
				{
					Application.LoadLevel("menu");
				}
				GameObject.Find("ads").transform.position = new Vector3(100f, GameObject.Find("ads").transform.position.y, GameObject.Find("ads").transform.position.z);
			}
		}
		if (isGamePaused)
		{
			Time.timeScale = 0f;
			skin.label.fontSize = Screen.width / 15;
			GUI.Box(new Rect(-4f, Screen.height / 2 - Screen.height / 8, Screen.width + 8, Screen.height / 4), string.Empty);
			// The buttons are squares one tenth of the screen wide. Their offsets from the centre
			// are 0, ±1.5 and ±3 button widths.
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 - Screen.width / 20, Screen.width / 10, Screen.width / 10), resume))
			{
				isGamePaused = false;
			}
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20 + Screen.width / 10 * 1.5f, Screen.height / 2 - Screen.width / 20, Screen.width / 10, Screen.width / 10), restart))
			{
				Application.LoadLevel("main");
			}
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20 + Screen.width / 10 * 3, Screen.height / 2 - Screen.width / 20, Screen.width / 10, Screen.width / 10), menu))
			{
				Application.LoadLevel("menu");
			}
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20 - Screen.width / 10 * 1.5f, Screen.height / 2 - Screen.width / 20, Screen.width / 10, Screen.width / 10), help))
			{
				Application.LoadLevel("tutorial");
			}
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20 - Screen.width / 10 * 3, Screen.height / 2 - Screen.width / 20, Screen.width / 10, Screen.width / 10), mute))
			{
				// Toggles the AudioSource's mute and closes the menu.
				isMute = !isMute;
				GetComponent<AudioSource>().mute = !GetComponent<AudioSource>().mute;
				isGamePaused = false;
			}
		}
		else
		{
			Time.timeScale = 1f;
		}
	}

	/// <summary>
	/// Clears waitFlag first, so play freezes at once and resumes only after the delay.
	/// </summary>
	public virtual IEnumerator Wait(float time)
	{
		waitFlag = false;
		yield return new WaitForSeconds(time);
		waitFlag = true;
	}

	public virtual void Main()
	{
	}
}
