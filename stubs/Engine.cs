// Stand-in for the part of the Unity engine that plays a game: it loads the scenes that the
// player program builds, and runs a frame: bodies move and touch, Start, Update, coroutines,
// OnGUI, then a requested scene load. Scripts' messages are found by name, as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		// Where scene loads, sounds, quitting and the scripts' print() lines go.
		public static Action<string> Report = Console.WriteLine;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string scene;
		public static bool quit;
		internal static string pending;
		
		class Routine {
			public IEnumerator body;
			public double resumeAt;
			public int frame;
		}
		
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		// Scaled time, which is what WaitForSeconds counts.
		static double clock;
		static int frame;
		
		public static void Load(string name) {
			objects.Clear();
			routines.Clear();
			contacts.Clear();
			GUI.drawn.Clear();
			scene = name;
			scenes[name]();
			Report("scene " + name);
		}
		
		public static void Frame(float time, Touch[] touches, KeyCode[] keys, Vector2? click) {
			frame++;
			Time.deltaTime = time * Time.timeScale;
			clock += Time.deltaTime;
			Input.lastKeys = Input.keys;
			Input.keys = new HashSet<KeyCode>(keys);
			Input.touches = touches;
			Move();
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach(MonoBehaviour script in scripts.Where(s => !s.started)) {
				script.started = true;
				Send(script, "Start");
			}
			foreach(MonoBehaviour script in scripts)
				Send(script, "Update");
			foreach(Routine routine in routines.ToList())
				if(routine.frame < frame && clock >= routine.resumeAt)
					Resume(routine);
			GUI.drawn.Clear();
			GUI.click = click;
			foreach(MonoBehaviour script in scripts)
				Send(script, "OnGUI");
			if(pending != null) {
				string name = pending;
				pending = null;
				Load(name);
			}
		}
		
		// Runs the body at once up to its first yield.
		internal static void StartCoroutine(IEnumerator body) {
			Routine routine = new Routine { body = body };
			routines.Add(routine);
			Resume(routine);
		}
		
		static void Resume(Routine routine) {
			if(!routine.body.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = clock + (wait == null ? 0 : wait.seconds);
			routine.frame = frame;
		}
		
		static void Send(MonoBehaviour script, string message, params object[] args) {
			var method = script.GetType().GetMethod(message);
			if(method != null && method.Invoke(script, args) is IEnumerator routine)
				script.StartCoroutine(routine);
		}
		
		// Bodies move by their velocity; boxes that begin or end touching tell both objects' scripts.
		static void Move() {
			foreach(GameObject o in objects) {
				Rigidbody2D body = o.rigidbody2D;
				if(body != null) {
					o.transform.position.x += body.velocity.x * Time.deltaTime;
					o.transform.position.y += body.velocity.y * Time.deltaTime;
				}
			}
			List<Collider2D> colliders = objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
			for(int i = 0; i < colliders.Count; i++) {
				for(int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					Vector3 p = a.transform.position, q = b.transform.position;
					bool touching = Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y;
					if(touching == contacts.Contains((a, b)))
						continue;
					if(touching)
						contacts.Add((a, b));
					else
						contacts.Remove((a, b));
					string message = touching ? "OnCollisionEnter2D" : "OnCollisionExit2D";
					Tell(a.gameObject, message, b);
					Tell(b.gameObject, message, a);
				}
			}
		}
		
		static void Tell(GameObject o, string message, Collider2D other) {
			foreach(MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToList())
				Send(script, message, new Collision2D { collider = other });
		}
	}
}
