/*
 * Runs the LevelOne round: it spawns the intro panel, counts down a 180-second timer, opens and
 * closes the pause menu, and checks the fire goal. Other scripts reach it only through its static
 * flags and counters: Intro sets buttonPressed, PauseMenuScript sets pauseButtonPressed and
 * WoodCollector raises the counts. It gives feedback by writing ErrorScript's flag and message.
 * Update reads each flag, acts on it and clears it, so a flag set by another script is handled on
 * this object's next Update.
 */
using System;

[Serializable]
public class GameManage : UnityEngine.MonoBehaviour
{
	 public UnityEngine.Transform GameManager;
	 public UnityEngine.Transform pauseMenu;
	[NonSerialized]
	public static bool pauseMenuCreated = false;
	[NonSerialized]
	public static bool pauseButtonPressed = false;
	 public UnityEngine.Texture2D fireIcon;
	 public UnityEngine.Transform WindowsController;
	int buttonWidth = 0;
	int buttonHeight = 0;
	int levelStage = 1;
	 public UnityEngine.Transform FireWoodAndroid;
	 public UnityEngine.Transform FireWoodWindows;
	 bool CreateManager = false;
	[NonSerialized]
	public static bool buttonPressed = false;
	bool fireIconPressed = false;
	bool levelComplete = false;
	[NonSerialized]
	public static int woodCollected = 0;
	[NonSerialized]
	public static int berriesCollected = 0;
	[NonSerialized]
	public static int Timer = 0;
	[NonSerialized]
	public static bool timeOut = false;

	/// <summary>
	/// These statics survive scene loads, so each start of the level resets counts, pause flags,
	/// timeout, the message and timeScale; a restart from the frozen pause menu would otherwise stay
	/// frozen and show the out-of-time message.
	/// </summary>
	public virtual void Start()
	{
		pauseButtonPressed = false;
		pauseMenuCreated = false;
		GameManage.woodCollected = 0;
		GameManage.berriesCollected = 0;
		UnityEngine.Time.timeScale = 1;
		GameManage.timeOut = false;
		ErrorScript.Error = false;
		buttonWidth = (UnityEngine.Screen.width / 8);
		buttonHeight = (UnityEngine.Screen.height / 8);
		CreateManager = true;
		// On Windows and the macOS editor the objects tagged for Android controls are removed, and
		// the desktop controller prefab is spawned at a fixed point in their place.
		if (((UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor) ||(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsPlayer))){
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("AndroidControlls"));
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("AndroidTouchPads"));
			UnityEngine.Object.Instantiate(WindowsController, new UnityEngine.Vector3(55, 22, 60), UnityEngine.Quaternion.identity);
		}
		if ((UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor)){
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("AndroidControlls"));
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("AndroidTouchPads"));
			UnityEngine.Object.Instantiate(WindowsController, new UnityEngine.Vector3(55, 22, 60), UnityEngine.Quaternion.identity);
		}
	}

	public virtual void Update()
	{
		// The cast truncates toward zero, so Timer reads 0 for about two seconds: at 179.4 s it is
		// (int)0.6 = 0, and at 180.5 s it is (int)-0.5 = 0.
		GameManage.Timer = ((int)((180 - UnityEngine.Time.timeSinceLevelLoad)));
		// The panel is spawned in the first Update rather than in Start, and the clone is tagged
		// GUIIntro so that the FindWithTag below can find and destroy it.
		if (CreateManager){
			CreateManager = false;
			UnityEngine.Transform tempGameManager = (UnityEngine.Transform)UnityEngine.Object.Instantiate(GameManager);
			tempGameManager.tag = "GUIIntro";
			UnityEngine.MonoBehaviour.print("CloneCreated");
			GameManage.buttonPressed = false;
		}
		if (GameManage.buttonPressed){
			GameManage.buttonPressed = false;
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("GUIIntro"));
			UnityEngine.MonoBehaviour.print("Clone Destroyed");
		}
		// Once timeOut is set, this condition holds on every frame; pauseMenuCreated limits it to
		// one menu, and that menu hides its Continue button on timeout.
		if (((UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape) || UnityEngine.Input.GetKeyUp("escape")) || GameManage.timeOut)){
			UnityEngine.MonoBehaviour.print("Pause Button Pressed");
			if (((!GameManage.pauseMenuCreated) && (UnityEngine.Application.loadedLevelName == "LevelOne"))){
				GameManage.pauseMenuCreated = true;
				UnityEngine.Transform tempPauseMenu = (UnityEngine.Transform)UnityEngine.Object.Instantiate(pauseMenu);
				tempPauseMenu.tag = "Pause";
				UnityEngine.Time.timeScale = 0;
			}
		}
		// Closing the menu restores timeScale to 1 and clears pauseMenuCreated, so Escape can open
		// a new menu.
		if ((GameManage.pauseButtonPressed && GameManage.pauseMenuCreated)){
			GameManage.pauseButtonPressed = false;
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("Pause"));
			UnityEngine.MonoBehaviour.print("Menu Destroyed");
			GameManage.pauseMenuCreated = false;
			UnityEngine.Time.timeScale = 1;
		}
		// Both goals need at least 3. With 3 berries and 2 wood the wood message is shown; berries
		// are checked first, so with too few of both the berry message is the one shown.
		if ((UnityEngine.Input.GetButtonUp("FireButton") || fireIconPressed)){
			if ((GameManage.berriesCollected >= 3)){
				if ((GameManage.woodCollected >= 3)){

					UnityEngine.Application.LoadLevel("LevelComplete");
					fireIconPressed = false;
				}
				else{
					ErrorScript.Error= true;
					ErrorScript.messageToLabel = "You don't have enough wood yet!";
					fireIconPressed = false;
				}
			}
			else{
				ErrorScript.Error = true;
				ErrorScript.messageToLabel = "You don't have enough berries yet!";
				fireIconPressed = false;
			}
		}
		// Time is frozen here, and timeOut then opens the pause menu through the Escape check on
		// the next frame.
		if ((GameManage.Timer == 0)){
			UnityEngine.Time.timeScale = 0;
			ErrorScript.Error = true;
			ErrorScript.messageToLabel = "You have run out of time!";
			GameManage.timeOut = true;
		}
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.color = UnityEngine.Color.white;
		// The button is an eighth of the screen each way, e.g. 240x135 on 1920x1080; a press is
		// only recorded here and is handled in Update.
		if (UnityEngine.GUI.Button((new UnityEngine.Rect(0, 0, buttonWidth, buttonHeight)), fireIcon)){
			fireIconPressed = true;
		}
		UnityEngine.GUI.color = UnityEngine.Color.red;
		UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width * 0.5f), 0, UnityEngine.Screen.width, UnityEngine.Screen.height), (GameManage.Timer).ToString());
	}
}
