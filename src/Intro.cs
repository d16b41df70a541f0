/*
 * Shows the intro or completion text in a centered box with a Continue button, picking the text by
 * scene name. A click is recorded in OnGUI and passed on in Update through static flags that
 * GameManage and GameManage2 poll to remove the panel.
 */
using System;

[Serializable]
public class Intro : UnityEngine.MonoBehaviour
{
	 public int boxHeight = 0;
	 public int boxWidth = 0;
	 public int boxPositionX = 0;
	 public int boxPositionY = 0;
	[NonSerialized]
	public static string introString;
	 public int buttonHeight = 0;
	 public int buttonWidth = 0;
	 bool sendCloseMessage = false;

	public virtual void Start()
	{
		// The box is half the screen each way and centered; on 1920x1080 it is 960x540 at (480,
		// 270).
		boxHeight = (UnityEngine.Screen.height / 2);
		boxWidth = (UnityEngine.Screen.width / 2);
		boxPositionX = ((UnityEngine.Screen.width / 2) - (boxWidth / 2));
		boxPositionY = ((UnityEngine.Screen.height / 2) - (boxHeight / 2));
		if ((UnityEngine.Application.loadedLevelName == "LevelComplete")){
			introString = "Congratulations!\nYou have completed Forest!\n The key to survival is to find food\n and water, and to stay warm!\n\nThrough this level you learnt that \nas long as you have the necessities\n you can survive the night!";
		}
		if ((UnityEngine.Application.loadedLevelName == "LevelOne")){
			introString = "Welcome to Forest!\nYou have been stranded on an island\nwithout food or water and you need to\n survive the night! Today you are going to learn\nhow to survive in the wild!\n\nThe objective of this area is to \n find some berries and to build a fire\n using wood which you find on the floor\n around the trees.";
		}
		// The button is a sixth of the box high and four fifths of it wide: on that screen it is
		// 768x90, centered at x 576 and resting on the box's bottom edge at y 720.
		buttonHeight = (boxHeight / 6);
		buttonWidth = (boxWidth - (boxWidth / 5));
		GetComponent(typeof(GameManage));
		GetComponent(typeof(GameManage2));
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.color = UnityEngine.Color.red;
		UnityEngine.GUI.Box((new UnityEngine.Rect(((UnityEngine.Screen.width / 2) - (boxWidth / 2)), ((UnityEngine.Screen.height / 2) - (boxHeight / 2)), boxWidth, boxHeight)), (introString));
		if (UnityEngine.GUI.Button((new UnityEngine.Rect((((UnityEngine.Screen.width / 2) - (boxWidth / 2)) + ((boxWidth - buttonWidth) / 2)), (((UnityEngine.Screen.height / 2) + (boxHeight / 2)) - buttonHeight), buttonWidth, buttonHeight)), "Continue")){
			sendCloseMessage = true;
		}
	}

	public virtual void Update()
	{
		// sendCloseMessage is never cleared, so these flags are raised again on every frame after
		// the click while this object exists.
		if (sendCloseMessage){
			if ((UnityEngine.Application.loadedLevelName == "LevelComplete")){
				GameManage2.buttonPressed = true;
			}
			// GameManage.buttonPressed is set in every scene, while GameManage2's flag is set only
			// in LevelComplete.
			GameManage.buttonPressed = true;
		}
	}
}
