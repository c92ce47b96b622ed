/*
 * Builds the named scenes' objects into Engine.objects when Engine.Load calls their registered
 * actions, putting the same skin, clips and blank textures into each build. Creation order
 * matters: the engine runs Start, Update and OnGUI in that order, and GameObject.Find returns the
 * first object with a given name.
 */
using UnityEngine;

/// <summary>
/// Builds in code the scenes that the scripts load by name, with the objects they find and the
/// fields the Inspector would set. Pitch: goal lines at x ±6.2, players' y within ±3.3.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Shared by every build, so a reloaded scene gets these same instances back.
	/// </summary>
	static readonly GUISkin skin = new GUISkin();
	static readonly AudioClip kick = new AudioClip { name = "kick" };
	static readonly AudioClip goal = new AudioClip { name = "goal" };
	static readonly AudioClip half = new AudioClip { name = "half" };
	
	public static void Register() {
		Engine.scenes["splash"] = () => new GameObject("splash").AddComponent<splash>().skin = skin;
		Engine.scenes["menu"] = () => new GameObject("menu").AddComponent<mainMenu>().skin = skin;
		Engine.scenes["main"] = Match;
		Engine.scenes["tutorial"] = Tutorial;
	}
	
	/// <summary>
	/// The football is created first, so its footballControls gets each frame's Update and OnGUI
	/// before either footballer's script.
	/// </summary>
	static void Match() {
		GameObject football = Ball();
		football.AddComponent<AudioSource>();
		footballControls controls = football.AddComponent<footballControls>();
		controls.kick = kick;
		controls.goal = goal;
		controls.half = half;
		controls.skin = skin;
		// GUI.Button draws a texture by its name, so each blank's name is the text its button
		// shows and the text the tests look for.
		controls.resume = Blank("resume");
		controls.restart = Blank("restart");
		controls.menu = Blank("menu");
		controls.help = Blank("help");
		controls.mute = Blank("mute");
		Footballer("ronaldo", -5.4f).AddComponent<rMovement>().kick = kick;
		mMovement computer = Footballer("messi", 5.4f).AddComponent<mMovement>();
		computer.football = football.transform;
		computer.skin = skin;
		// A box 0.2 wide at x 7 touches the 0.3 ball once their centres are under 0.25 apart,
		// which is beyond x 6.75.
		Body("leftBoundary", -7, 0.2f, 10);
		Body("rightBoundary", 7, 0.2f, 10);
		new GameObject("timer");
		new GameObject("ads");
	}
	
	static void Tutorial() {
		GameObject lesson = new GameObject("tutorial");
		lesson.AddComponent<AudioSource>();
		tutorialAI tutorial = lesson.AddComponent<tutorialAI>();
		tutorial.football = Ball().transform;
		tutorial.ronaldo = Footballer("ronaldo", -5.4f).transform;
		tutorial.kick = kick;
		tutorial.goal = goal;
		tutorial.half = half;
		tutorial.skin = skin;
		tutorial.next = Blank("next");
	}
	
	static GameObject Ball() {
		GameObject football = Body("football", 0, 0.3f, 0.3f);
		football.AddComponent<Rigidbody2D>();
		return football;
	}
	
	static GameObject Footballer(string name, float x) {
		GameObject player = Body(name, x, 0.5f, 1);
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		return player;
	}
	
	/// <summary>
	/// Each body starts at y 0. By the engine's box test, a 0.5 by 1 footballer and the ball touch
	/// when their centres are within 0.4 in x and 0.65 in y.
	/// </summary>
	static GameObject Body(string name, float x, float width, float height) {
		GameObject body = new GameObject(name);
		body.transform.position = new Vector3(x, 0, 0);
		body.AddComponent<Collider2D>().size = new Vector2(width, height);
		return body;
	}
	
	static Texture Blank(string name) {
		return new Texture { name = name };
	}
}
