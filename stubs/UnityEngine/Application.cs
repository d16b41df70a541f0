// Stands in for the Unity engine: the application, time, input and the screen.
namespace UnityEngine {
	public enum RuntimePlatform { WindowsEditor, WindowsPlayer, OSXEditor, Android, LinuxPlayer }

	public enum KeyCode { Escape }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static string loadedLevelName = "";

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) {
			PlayerLoop.pending = name;
		}

		public static void Quit() {
			PlayerLoop.quit = true;
		}
	}

	public static class Time {
		// Each frame is a fixed step of real time.
		const double step = 0.1;
		public static float timeScale = 1;
		// Scaled time, since the start and since the level loaded.
		internal static double clock;
		internal static double sinceLoad;

		public static float deltaTime {
			get { return (float)(step * timeScale); }
		}

		public static float timeSinceLevelLoad {
			get { return (float)sinceLoad; }
		}

		internal static void Step() {
			clock += step * timeScale;
			sinceLoad += step * timeScale;
		}
	}

	public static class Input {
		static KeyCode? held;
		static KeyCode? letGo;
		static string released;

		// The host's input, for the next frame: a key held down, and a button released.
		public static void Hold(KeyCode key) {
			held = key;
		}

		public static void Release(string button) {
			released = button;
		}

		public static bool GetKey(KeyCode key) {
			return held == key;
		}

		public static bool GetKeyUp(string name) {
			return letGo != null && string.Equals(letGo.ToString(), name, System.StringComparison.OrdinalIgnoreCase);
		}

		public static bool GetButtonUp(string name) {
			return released == name;
		}

		// A key held in one frame is let go in the next.
		internal static void Next() {
			letGo = held;
			held = null;
			released = null;
		}
	}

	public static class Screen {
		public static int width {
			get { return 1280; }
		}

		public static int height {
			get { return 720; }
		}
	}
}
