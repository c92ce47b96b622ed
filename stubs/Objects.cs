// Stand-in for the Unity engine's scene objects: only what the game's scripts call, and what the
// player program needs to build a scene. Written from the scripts' calls, not the engine's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
	}
	
	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		
		// As in the engine, a new object has a Transform and belongs to the scene being played.
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}
		
		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}
		
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		
		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name);
		}
	}
	
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		
		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}
		
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public AudioSource audio { get { return gameObject.audio; } }
		
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
		
		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}
	}
	
	public class Transform : Component {
		public Vector3 position;
	}
	
	public class MonoBehaviour : Component {
		internal bool started;
		
		public void StartCoroutine(IEnumerator routine) {
			Engine.StartCoroutine(routine);
		}
		
		public static void print(object message) {
			Engine.Report(message.ToString());
		}
	}
	
	public class Animator : Component {
		public readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();
		
		public void SetBool(string name, bool value) {
			flags[name] = value;
		}
	}
	
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity;
		
		// A torque over one frame on a body of unit inertia.
		public void AddTorque(float torque) {
			angularVelocity += torque * Time.deltaTime;
		}
	}
	
	// A box centred on the object, for contacts.
	public class Collider2D : Component {
		public Vector2 size;
	}
	
	public class Collision2D {
		public Collider2D collider;
	}
	
	// A blank placeholder: only its name.
	public class AudioClip : Object {
	}
	
	public class AudioSource : Component {
		public AudioClip clip;
		public bool mute;
		
		public void Play() {
			if(!mute)
				Engine.Report("sound " + clip.name);
		}
	}
}
