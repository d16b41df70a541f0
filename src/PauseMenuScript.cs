/*
 * Draws the pause panel that GameManage spawns: the objectives text plus Continue, Restart and
 * Main Menu buttons, stacked upward from the box's bottom edge one button height apart. Restart
 * and Main Menu load scenes directly. Continue only asks GameManage, through pauseButtonPressed,
 * to destroy the panel and restore timeScale.
 */
using System;

[Serializable]
public class PauseMenuScript : UnityEngine.MonoBehaviour
{
	 public int boxHeight = 0;
	 public int boxWidth = 0;
	 public int boxPositionX = 0;
	 public int boxPositionY = 0;
	 public int buttonHeight = 0;
	 public int buttonWidth = 0;
	 bool sendCloseMessage = false;

	public virtual void Start()
	{
		boxHeight = (UnityEngine.Screen.height / 2);
		boxWidth = (UnityEngine.Screen.width / 2);
		boxPositionX = ((UnityEngine.Screen.width / 2) - (boxWidth / 2));
		boxPositionY = ((UnityEngine.Screen.height / 2) - (boxHeight / 2));
		buttonHeight = (boxHeight / 6);
		buttonWidth = (boxWidth - (boxWidth / 5));
		GetComponent(typeof(GameManage));
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.color = UnityEngine.Color.red;
		UnityEngine.GUI.Box((new UnityEngine.Rect(((UnityEngine.Screen.width / 2) - (boxWidth / 2)), ((UnityEngine.Screen.height / 2) - (boxHeight / 2)), boxWidth, boxHeight)), "PAUSED!\nThe Objectives are:\nFind 3 pieces of wood\nFind some food\nBuild a Shelter");
		// Continue is hidden once time runs out, so a timed-out round can only be restarted or
		// left.
		if (GameManage.timeOut == false){
			if (UnityEngine.GUI.Button((new UnityEngine.Rect((((UnityEngine.Screen.width / 2) - (boxWidth / 2)) + ((boxWidth - buttonWidth) / 2)), (((UnityEngine.Screen.height / 2) + (boxHeight / 2)) - buttonHeight), buttonWidth, buttonHeight)), "Continue")){
				sendCloseMessage = true;
			}
		}
		// The layout matches Intro's; on 1920x1080 Continue sits at y 720, Restart at y 630 and
		// Main Menu at y 540.
		if (UnityEngine.GUI.Button((new UnityEngine.Rect((((UnityEngine.Screen.width / 2) - (boxWidth / 2)) + ((boxWidth - buttonWidth) / 2)), (((UnityEngine.Screen.height / 2) + (boxHeight / 2)) - (buttonHeight * 2)), buttonWidth, buttonHeight)), "Restart")){
			UnityEngine.Application.LoadLevel("LevelOne");
		}
		if (UnityEngine.GUI.Button((new UnityEngine.Rect((((UnityEngine.Screen.width / 2) - (boxWidth / 2)) + ((boxWidth - buttonWidth) / 2)), (((UnityEngine.Screen.height / 2) + (boxHeight / 2)) - (buttonHeight * 3)), buttonWidth, buttonHeight)), "Main Menu")){
			UnityEngine.Application.LoadLevel("MainMenu");
		}
	}

	public virtual void Update()
	{
		// Update still runs while timeScale is 0, so the request reaches GameManage even with the
		// game frozen; clearing the flag sends it only once.
		if (sendCloseMessage){
			if ((UnityEngine.Application.loadedLevelName == "LevelOne")){
				GameManage.pauseButtonPressed = true;
			}
			sendCloseMessage = false;
		}
	}
}
