// Stand-in for the Unity engine's small types and static services that the scripts call:
// vectors, time, screen, scene loading, random numbers. Written from the scripts' calls.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		
		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}
	
	public struct Vector3 {
		public float x, y, z;
		
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}
	
	public class WaitForSeconds {
		public readonly float seconds;
		
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
	
	public static class Time {
		// Lasts across scene loads; deltaTime is the frame's time scaled by it.
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}
	
	public static class Screen {
		public static int width, height;
	}
	
	public static class Application {
		// The named scene replaces the current one once the frame is over.
		public static void LoadLevel(string name) {
			Engine.pending = name;
		}
		
		public static void Quit() {
			Engine.quit = true;
			Engine.Report("quit");
		}
	}
	
	public static class Random {
		static readonly System.Random random = new System.Random();
		
		// The maximum is excluded.
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}
	
	public static class Mathf {
		public static float Abs(float f) {
			return System.Math.Abs(f);
		}
		
		// 1 for zero or more, else -1.
		public static float Sign(float f) {
			return f >= 0 ? 1 : -1;
		}
	}
}
