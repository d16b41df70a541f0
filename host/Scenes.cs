// The host's part: the three scenes that the scripts name, built in code on the UnityEngine stand-in.
// The art is blank placeholders named after their fields.
using System;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// The keys are the names that PlayerLoop.Load and Application.LoadLevel take. Load throws on a
	/// name that is not registered here.
	/// </summary>
	public static void Register() {
		PlayerLoop.scenes["MainMenu"] = MainMenuScene;
		PlayerLoop.scenes["LevelOne"] = LevelOneScene;
		PlayerLoop.scenes["LevelComplete"] = LevelCompleteScene;
	}

	static void MainMenuScene() {
		// The new object is already in the scene, so Awake runs inside AddComponent before the
		// fields below are set. Start sees them on the first frame.
		MainMenu menu = new GameObject("Menu").AddComponent<MainMenu>();
		menu.windowsWater = Prefab("WindowsWater");
		menu.androidWater = Prefab("AndroidWater");
		menu.playButton = new Texture2D("playButton");
		menu.titleLogo = new Texture2D("titleLogo");
		new GameObject("Music").AddComponent<AudioScript>();
	}

	static void LevelOneScene() {
		GameManage manage = new GameObject("GameManager").AddComponent<GameManage>();
		// Prefab objects are kept out of the scene, so the Intro added here gets no messages until
		// Instantiate copies it in.
		manage.GameManager = Prefab("Intro", typeof(Intro));
		manage.pauseMenu = Prefab("PauseMenu", typeof(PauseMenuScript));
		manage.fireIcon = new Texture2D("fireIcon");
		// The keyboard player; the touch player is AndroidControlls.
		manage.WindowsController = Prefab("WindowsController", typeof(WoodCollector));
		new GameObject("Messages").AddComponent<ErrorScript>();
		// The touch player lives in the scene with its own WoodCollector, while the keyboard
		// player is only a prefab.
		Tagged("AndroidControlls").AddComponent<WoodCollector>();
		Tagged("AndroidTouchPads");
		// Four each of Wood and Berry, so the tests can count 4 before a pickup and 3 after.
		for (int i = 0; i < 4; i++)
			Tagged("Wood");
		for (int i = 0; i < 4; i++)
			Tagged("Berry");
	}

	static void LevelCompleteScene() {
		new GameObject("GameManager").AddComponent<GameManage2>().GameManager = Prefab("Intro", typeof(Intro));
	}

	/// <summary>
	/// The listed parts come after the Transform that the GameObject constructor adds, so index 0
	/// stays the Transform that callers get back.
	/// </summary>
	static Transform Prefab(string name, params Type[] parts) {
		GameObject prefab = PlayerLoop.Prefab(name);
		foreach (Type part in parts)
			prefab.AddComponent(part);
		return prefab.transform;
	}

	static GameObject Tagged(string name) {
		GameObject tagged = new GameObject(name);
		tagged.tag = name;
		return tagged;
	}
}
