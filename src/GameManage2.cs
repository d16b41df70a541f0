/*
 * Drives the LevelComplete scene: on its first Update it spawns the intro panel, tagged GUIIntro,
 * and waits for Intro's Continue to set buttonPressed. That press destroys the panel and, in
 * LevelComplete, sends the player to MainMenu; on Android, Escape quits.
 */
using System;

[Serializable]
public class GameManage2 : UnityEngine.MonoBehaviour
{
	 public UnityEngine.Transform GameManager;
	 bool CreateManager = false;
	[NonSerialized]
	public static bool buttonPressed = false;
	bool hasButtonBeenPressed = false;
	int buttonWidth = 0;
	int buttonHeight = 0;

	public virtual void Start()
	{
		buttonWidth = (UnityEngine.Screen.width / 8);
		buttonHeight = (UnityEngine.Screen.height / 8);
		CreateManager = true;
		GetComponent(typeof(Intro));
	}

	public virtual void Update()
	{
		if (CreateManager){
			CreateManager = false;
			UnityEngine.Transform tempGameManager = (UnityEngine.Transform)UnityEngine.Object.Instantiate(GameManager);
			tempGameManager.tag = "GUIIntro";
			UnityEngine.MonoBehaviour.print("CloneCreated");
			GameManage2.buttonPressed = false;
		}
		if (GameManage2.buttonPressed){
			GameManage2.buttonPressed = false;
			hasButtonBeenPressed = true;
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("GUIIntro"));
			UnityEngine.MonoBehaviour.print("Clone Destroyed");
		}
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android){
			if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape)){
				UnityEngine.Application.Quit();
			}
		}
		// hasButtonBeenPressed is never cleared, so the MainMenu load is requested on every frame
		// after the press until the scene changes.
		if ((hasButtonBeenPressed && (UnityEngine.Application.loadedLevelName == "LevelComplete"))){
			UnityEngine.Application.LoadLevel("MainMenu");
		}
	}
}
