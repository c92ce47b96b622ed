// Stand-in for the Unity engine's immediate-mode GUI: each call records what it draws for the
// frame, and a button reports the frame's click when it lies in its rect. GUI space: origin
// top-left. Written from the scripts' calls, not the engine's code.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TextAnchor { MiddleLeft, MiddleCenter }
	
	public class GUIStyle {
		public int fontSize;
		public TextAnchor alignment;
	}
	
	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle box = new GUIStyle();
	}
	
	// A blank placeholder: only its name.
	public class Texture : Object {
	}
	
	public struct Rect {
		public float x, y, width, height;
		
		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		
		public bool Contains(Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
	
	public static class GUI {
		public static GUISkin skin;
		public static readonly List<(string kind, string text, Rect rect)> drawn = new List<(string, string, Rect)>();
		// Set by the engine for the frame; the first button under it takes it.
		internal static Vector2? click;
		
		public static void Label(Rect position, string text) {
			drawn.Add(("label", text, position));
		}
		
		public static void Box(Rect position, string text) {
			drawn.Add(("box", text, position));
		}
		
		public static bool Button(Rect position, string text) {
			drawn.Add(("button", text, position));
			if(click is Vector2 point && position.Contains(point)) {
				click = null;
				return true;
			}
			return false;
		}
		
		public static bool Button(Rect position, Texture image) {
			return Button(position, image.name);
		}
	}
}
