// Stands in for the Unity engine: the immediate-mode GUI, which records each call of the frame.
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		public static Color color = Color.white;
		// The calls of the last frame's OnGUI.
		public static readonly List<Drawn> drawn = new List<Drawn>();
		internal static Vector3? click;

		public class Drawn {
			public string kind;
			public Rect rect;
			public string text;
			public Color color;
		}

		// A mouse click at a screen point, counted from the top left, in the next frame.
		public static void Click(float x, float y) {
			click = new Vector3(x, y, 0);
		}

		internal static void Begin() {
			drawn.Clear();
			color = Color.white;
		}

		static void Draw(string kind, Rect rect, string text) {
			drawn.Add(new Drawn { kind = kind, rect = rect, text = text, color = color });
		}

		public static void Box(Rect rect, string text) {
			Draw("Box", rect, text);
		}

		public static void Box(Rect rect, Texture2D image) {
			Draw("Box", rect, image.name);
		}

		public static void Label(Rect rect, string text) {
			Draw("Label", rect, text);
		}

		public static bool Button(Rect rect, string text) {
			Draw("Button", rect, text);
			return click is Vector3 at && at.x >= rect.x && at.x < rect.x + rect.width && at.y >= rect.y && at.y < rect.y + rect.height;
		}

		public static bool Button(Rect rect, Texture2D image) {
			return Button(rect, image.name);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red {
			get { return new Color(1, 0, 0, 1); }
		}

		public static Color white {
			get { return new Color(1, 1, 1, 1); }
		}
	}

	// A blank placeholder for the art.
	public class Texture2D : Object {
		public Texture2D(string name) {
			this.name = name;
		}
	}
}
