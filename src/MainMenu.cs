/*
 * Shows the title screen: a full-screen logo with a centered play button, a water prefab chosen by
 * platform, and Escape to quit on Android. Pressing play sets a flag that Update turns into
 * loading LevelOne.
 */
using System;

[Serializable]
public class MainMenu : UnityEngine.MonoBehaviour
{
	 public UnityEngine.Transform windowsWater;
	 public UnityEngine.Transform androidWater;
	 bool startGame;
	 bool playButtonPressed = false;
	 public UnityEngine.Texture2D playButton;
	 public UnityEngine.Texture2D titleLogo;
	int buttonWidth = 0;
	int buttonHeight = 0;

	public virtual void Start()
	{
		buttonWidth = (UnityEngine.Screen.width / 3);
		buttonHeight = (UnityEngine.Screen.height / 3);
		// Windows and the macOS editor share the desktop water prefab; platforms other than these
		// and Android get no water.
		if (((UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor) || (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsPlayer))){
			UnityEngine.Object.Instantiate(windowsWater);
		}
		if ((UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor)){
			UnityEngine.Object.Instantiate(windowsWater);
		}
		if ((UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)){
			UnityEngine.Object.Instantiate(androidWater);
		}
	}

	public virtual void Update()
	{
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android){
			if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape)){
				UnityEngine.Application.Quit();
			}
		}
		if (playButtonPressed){
			UnityEngine.Application.LoadLevel("LevelOne");
		}
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.Box((new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height)), titleLogo);
		// The button is a third of the screen each way and centered, e.g. 640x360 at (640, 360) on
		// 1920x1080.
		if (UnityEngine.GUI.Button((new UnityEngine.Rect(((UnityEngine.Screen.width / 2) - (buttonWidth / 2)), ((UnityEngine.Screen.height / 2) - (buttonHeight / 2)), buttonWidth, buttonHeight)), playButton)){
			playButtonPressed = true;
		}
	}
}
