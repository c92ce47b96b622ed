using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player program: it starts the game at "splash" on a 800x480 screen and plays frames of
/// 1/60 s, with the touches and keys typed on standard input. Typed points are GUI points
/// (origin top-left); a finger lifted over a GUI button is that button's click.
/// </summary>
public class Player
{
	public const float frameTime = 1f / 60;
	const string usage = "usage: wait S | tap X Y | hold X Y S | key NAME | show";
	
	public static void Main() {
		Start("splash");
		Player player = new Player();
		string line;
		while(!Engine.quit && (line = Console.ReadLine()) != null)
			player.Command(line);
	}
	
	public static void Start(string scene) {
		Screen.width = 800;
		Screen.height = 480;
		Scenes.Register();
		Engine.Load(scene);
	}
	
	public void Command(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] n = new float[words.Length];
		bool numbers = words.Skip(1).Select((w, i) => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out n[i])).All(ok => ok);
		KeyCode key;
		if(words.Length == 0)
			return;
		if(words[0] == "wait" && words.Length == 2 && numbers)
			Wait(n[0]);
		else if(words[0] == "tap" && words.Length == 3 && numbers)
			Tap(n[0], n[1]);
		else if(words[0] == "hold" && words.Length == 4 && numbers)
			Hold(n[0], n[1], n[2]);
		else if(words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out key))
			Key(key);
		else if(words[0] == "show" && words.Length == 1)
			Show();
		else
			Engine.Report(usage);
	}
	
	public void Wait(float seconds) {
		for(int i = 0; i < Frames(seconds); i++)
			Frame(null);
	}
	
	public void Tap(float x, float y) {
		Hold(x, y, 0);
	}
	
	// Down (Began), still (Stationary) for the seconds, then lifted (Ended).
	public void Hold(float x, float y, float seconds) {
		Frame(Finger(x, y, TouchPhase.Began));
		for(int i = 0; i < Frames(seconds); i++)
			Frame(Finger(x, y, TouchPhase.Stationary));
		Frame(Finger(x, y, TouchPhase.Ended), null, new Vector2(x, y));
	}
	
	public void Key(KeyCode key) {
		Frame(null, key);
	}
	
	public void Show() {
		foreach(var (kind, text, r) in GUI.drawn)
			Engine.Report(FormattableString.Invariant($"{kind} \"{text.Replace("\n", "\\n")}\" at {r.x:0.#} {r.y:0.#} size {r.width:0.#} {r.height:0.#}"));
		foreach(GameObject o in Engine.objects) {
			Vector3 p = o.transform.position;
			Rigidbody2D body = o.rigidbody2D;
			Engine.Report(FormattableString.Invariant($"{o.name} at {p.x:0.00} {p.y:0.00}") + (body == null ? "" : FormattableString.Invariant($" moving {body.velocity.x:0.00} {body.velocity.y:0.00}")));
		}
	}
	
	static int Frames(float seconds) {
		return (int)Math.Round(seconds / frameTime);
	}
	
	// A phone's touch positions have their origin at the bottom-left.
	static Touch Finger(float x, float y, TouchPhase phase) {
		return new Touch { position = new Vector2(x, Screen.height - y), phase = phase };
	}
	
	void Frame(Touch? finger, KeyCode? key = null, Vector2? click = null) {
		if(!Engine.quit)
			Engine.Frame(frameTime, finger == null ? new Touch[0] : new[] { finger.Value }, key == null ? new KeyCode[0] : new[] { key.Value }, click);
	}
}
