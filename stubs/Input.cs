// Stand-in for the Unity engine's input: the keys held and the touches of the frame, which the
// engine sets from what the player program reads. Touch space: origin bottom-left.
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode { A, D, S, W, X, Escape }
	
	public enum TouchPhase { Began, Moved, Stationary, Ended }
	
	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}
	
	public static class Input {
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();
		
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		
		public static Touch GetTouch(int index) {
			return touches[index];
		}
		
		public static bool GetKey(KeyCode key) {
			return keys.Contains(key);
		}
		
		public static bool GetKeyUp(KeyCode key) {
			return lastKeys.Contains(key) && !keys.Contains(key);
		}
	}
}
