using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads a scene as the player program builds it and drives it with the player's commands,
/// keeping what the engine reports (scene loads, sounds, print lines).
/// </summary>
public abstract class Game
{
	// The difficulty buttons' centres in GUI space.
	protected const float beginner = 228, intermediate = 302, expert = 377;
	protected readonly List<string> reports = new List<string>();
	protected readonly Player player = new Player();
	
	protected void Load(string scene) {
		Time.timeScale = 1;
		Engine.quit = false;
		Engine.Report = reports.Add;
		Player.Start(scene);
	}
	
	// "main" with a difficulty chosen and the ball held at the centre, once "GET READY" and the
	// Wait coroutines that it started every frame are over.
	protected footballControls Match(float difficulty) {
		Load("main");
		player.Tap(400, difficulty);
		player.Wait(2.1f);
		Place("football", 0, 0, 0, 0);
		player.Wait(2);
		return GameObject.Find("football").GetComponent<footballControls>();
	}
	
	protected static void Place(string name, float x, float y, float vx, float vy) {
		GameObject o = GameObject.Find(name);
		o.transform.position = new Vector3(x, y, 0);
		o.rigidbody2D.velocity = new Vector2(vx, vy);
	}
	
	protected static Vector3 At(string name) {
		return GameObject.Find(name).transform.position;
	}
	
	protected static (float, float) Velocity(string name) {
		Vector2 v = GameObject.Find(name).rigidbody2D.velocity;
		return (v.x, v.y);
	}
	
	protected static bool Drawn(string text) {
		return GUI.drawn.Exists(d => d.text == text);
	}
}
