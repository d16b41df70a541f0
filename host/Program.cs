// The host example: it plays the engine's part on the UnityEngine stand-in. It loads MainMenu, then
// runs frames from the commands read, one to a line, on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		// Invariant culture makes float.TryParse read "0.5" and the report print "0.5" on any
		// machine locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The first argument names a RuntimePlatform member, such as Android; Enum.Parse throws on
		// an unknown name, and with no argument the platform is WindowsPlayer.
		Application.platform = args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.WindowsPlayer;
		// This must come before Load, which looks the scene name up in PlayerLoop.scenes.
		Scenes.Register();
		PlayerLoop.Load("MainMenu");
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null) {
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = word.Length > 0 ? word[0] : "";
			// Every command except wait then runs for 0.5 s, which is five frames; wait overwrites
			// this value through its out argument.
			float seconds = 0.5f;
			if (command == "click" && word.Length == 3 && float.TryParse(word[1], out float x) && float.TryParse(word[2], out float y)) {
				GUI.Click(x, y);
			} else if (command == "key" && word.Length == 2 && Enum.TryParse(word[1], out KeyCode key) && Enum.IsDefined(key)) {
				// Enum.TryParse also accepts digit strings such as "7", so the Enum.IsDefined test
				// is what limits this to named keys.
				Input.Hold(key);
			} else if (command == "button" && word.Length == 2) {
				Input.Release(word[1]);
			} else if (command == "hit" && word.Length == 2) {
				GameObject hit = GameObject.FindWithTag(word[1]);
				if (hit == null) {
					Console.WriteLine("nothing tagged " + word[1] + " to hit");
					// Skipping the frames means a tag with no live object costs no game time.
					continue;
				}
				PlayerLoop.Hit(hit);
			} else if (!(command == "wait" && word.Length == 2 && float.TryParse(word[1], out seconds))) {
				Console.WriteLine("not a command: " + line + " (click X Y, key NAME, button NAME, hit TAG, wait S)");
				continue;
			}
			// Frames are 0.1 s apart, so the count is seconds times 10, rounded to even on a tie.
			// For example, wait 1.26 gives 13 frames and wait 0.25 gives 2. A quit stops the loop
			// early.
			for (int frame = 0; frame < Math.Round(seconds * 10) && !PlayerLoop.quit; frame++)
				PlayerLoop.Frame();
			Console.WriteLine("scene " + Application.loadedLevelName + " t=" + Time.timeSinceLevelLoad.ToString("0.0") + " timeScale=" + Time.timeScale);
			Console.WriteLine("objects: " + string.Join(", ", PlayerLoop.objects.Select(o => o.name)));
			foreach (GUI.Drawn call in GUI.drawn)
				Console.WriteLine("gui " + call.kind + " " + call.rect.x + "," + call.rect.y + " " + call.rect.width + "x" + call.rect.height + " \"" + call.text.Replace("\n", "\\n") + "\" rgba(" + call.color.r + "," + call.color.g + "," + call.color.b + "," + call.color.a + ")");
		}
	}
}
