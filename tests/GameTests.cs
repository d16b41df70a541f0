// One test for each thing the game does, through the host's scenes, then the branches those rest on.
// The statics of the game and the stand-in survive between tests, which run one at a time here.
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	/// <summary>
	/// The platform is set before Load so that scene scripts see it from Awake. The quit flag is
	/// reset because an earlier test may have quit. Registering again only overwrites the same
	/// dictionary entries. The five frames let Start and the first OnGUI run before any assert.
	/// </summary>
	static void Play(RuntimePlatform platform, string scene) {
		Application.platform = platform;
		PlayerLoop.quit = false;
		Scenes.Register();
		PlayerLoop.Load(scene);
		Run(0.5f);
	}

	static void Run(float seconds) {
		// The loop runs while frame is below seconds times 10, so 0.5 gives 5 frames and a
		// fractional count rounds up, unlike the host's rounding: 0.55 gives 6.
		for (int frame = 0; frame < seconds * 10; frame++)
			PlayerLoop.Frame();
	}

	/// <summary>
	/// The click counts only in the first of the five frames, because Frame clears GUI.click after
	/// OnGUI.
	/// </summary>
	static void Click(float x, float y) {
		GUI.Click(x, y);
		Run(0.5f);
	}

	/// <summary>
	/// Escape is held for one frame, so GetKey sees it in that frame and GetKeyUp sees it in the
	/// next.
	/// </summary>
	static void Escape() {
		Input.Hold(KeyCode.Escape);
		Run(0.5f);
	}

	static void Hit(string tag) {
		// The hit goes to the first live object with that tag, in the order the objects were
		// created.
		PlayerLoop.Hit(GameObject.FindWithTag(tag));
		Run(0.5f);
	}

	static void Fire(bool icon) {
		// There are two ways to fire: a click at (80,45), or a release of the FireButton button.
		if (icon)
			GUI.Click(80, 45);
		else
			Input.Release("FireButton");
		Run(0.5f);
	}

	static string[] Names() {
		return PlayerLoop.objects.Select(o => o.name).ToArray();
	}

	static GUI.Drawn Drawn(string text) {
		// This gives null when the last frame drew no call with this text, and otherwise the first
		// match in drawing order.
		return GUI.drawn.Find(call => call.text == text);
	}

	static string BoxText() {
		// Single throws unless the last frame drew exactly one Box.
		return GUI.drawn.Single(call => call.kind == "Box").text;
	}

	[Fact]
	public void MainMenuPlayLoadsLevelOne() {
		Play(RuntimePlatform.WindowsPlayer, "MainMenu");
		// GUI.drawn holds only the last frame's calls, so these checks read the fifth frame after
		// the load.
		Assert.Equal("Box", Drawn("titleLogo").kind);
		Assert.Equal("Button", Drawn("playButton").kind);
		// (640,360) is the centre of the stub's 1280 by 720 screen.
		Click(640, 360);
		Assert.Equal("LevelOne", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(RuntimePlatform.WindowsPlayer, "WindowsWater(Clone)")]
	[InlineData(RuntimePlatform.OSXEditor, "WindowsWater(Clone)")]
	[InlineData(RuntimePlatform.Android, "AndroidWater(Clone)")]
	[InlineData(RuntimePlatform.LinuxPlayer, null)]
	public void MenuWaterByPlatform(RuntimePlatform platform, string water) {
		Play(platform, "MainMenu");
		// SingleOrDefault gives null when no water was cloned, as on LinuxPlayer, and throws if
		// two were.
		Assert.Equal(water, Names().SingleOrDefault(name => name.EndsWith("Water(Clone)")));
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, "MainMenu", true)]
	[InlineData(RuntimePlatform.Android, "LevelComplete", true)]
	[InlineData(RuntimePlatform.LinuxPlayer, "MainMenu", false)]
	public void BackKeyQuitsOnAndroid(RuntimePlatform platform, string scene, bool quits) {
		Play(platform, scene);
		Escape();
		Assert.Equal(quits, PlayerLoop.quit);
	}

	[Fact]
	public void MusicPersistsAndASecondCopyDestroysItself() {
		Play(RuntimePlatform.WindowsPlayer, "MainMenu");
		// Play, then Escape opening the pause menu, then its Main Menu button at (640,390),
		// reloads MainMenu. That load builds a second Music object, and exactly one may remain.
		AudioScript music = AudioScript.GetInstance();
		Click(640, 360);
		Escape();
		Click(640, 390);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Single(Names(), "Music");
		Assert.Same(music, AudioScript.GetInstance());
	}

	[Theory]
	[InlineData(RuntimePlatform.WindowsPlayer, true)]
	[InlineData(RuntimePlatform.OSXEditor, true)]
	[InlineData(RuntimePlatform.Android, false)]
	public void LevelStartResetsAndPicksControls(RuntimePlatform platform, bool keyboard) {
		// These values are dirtied before the load, so the asserts show that the level start puts
		// them back to 0, false and 1.
		GameManage.woodCollected = GameManage.berriesCollected = 2;
		GameManage.pauseMenuCreated = GameManage.pauseButtonPressed = GameManage.timeOut = true;
		Time.timeScale = 0;
		Play(platform, "LevelOne");
		Assert.Equal(0, GameManage.woodCollected + GameManage.berriesCollected);
		Assert.False(GameManage.pauseMenuCreated || GameManage.pauseButtonPressed || GameManage.timeOut);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(keyboard, Names().Contains("WindowsController(Clone)"));
		// Scenes builds both Android objects on every platform, so on keyboard platforms this
		// passes only if at least one of them is gone after the first five frames.
		Assert.Equal(!keyboard, Names().Contains("AndroidControlls") && Names().Contains("AndroidTouchPads"));
	}

	[Fact]
	public void IntroWelcomesAndContinueClosesIt() {
		Play(RuntimePlatform.WindowsPlayer, "LevelOne");
		Assert.StartsWith("Welcome to Forest!", BoxText());
		Click(640, 510);
		Assert.DoesNotContain("Intro(Clone)", Names());
	}

	[Fact]
	public void CountdownFollowsScaledTime() {
		Play(RuntimePlatform.WindowsPlayer, "LevelOne");
		Run(10);
		// The countdown is the label drawn at (640,0); 0.5 s plus 10 s of scaled time has passed
		// when it is read.
		GUI.Drawn countdown = GUI.drawn.Single(call => call.kind == "Label" && call.rect.x == 640 && call.rect.y == 0);
		Assert.Equal("169", countdown.text);
		Escape();
		// The pause sets timeScale to 0, which stops scaled time, so five more seconds leave the
		// label reading 169.
		Run(5);
		Assert.NotNull(Drawn("169"));
	}

	[Fact]
	public void PauseMenuContinueRestartAndMainMenu() {
		Play(RuntimePlatform.WindowsPlayer, "LevelOne");
		Hit("Wood");
		Escape();
		Assert.Contains("PauseMenu(Clone)", Names());
		Assert.Equal(0, Time.timeScale);
		// (640,510) is Continue, (640,450) is Restart and (640,390) is Main Menu in the pause
		// menu.
		Click(640, 510);
		Assert.DoesNotContain("PauseMenu(Clone)", Names());
		Assert.Equal(1, Time.timeScale);
		Escape();
		Click(640, 450);
		// Restart reloads LevelOne, so the wood picked up earlier is back and there are 4 again.
		Assert.Equal(4, Names().Count(name => name == "Wood"));
		Assert.Equal(1, Time.timeScale);
		Escape();
		Click(640, 390);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PickupsCountAndRemoveTheObject() {
		Play(RuntimePlatform.WindowsPlayer, "LevelOne");
		Hit("Wood");
		Assert.Equal(1, GameManage.woodCollected);
		// The picked-up object is destroyed at the end of that frame, leaving 3.
		Assert.Equal(3, Names().Count(name => name == "Wood"));
		Assert.NotNull(Drawn("You gained a piece of wood!"));
		Hit("Berry");
		Assert.Equal(1, GameManage.berriesCollected);
		Assert.Equal(3, Names().Count(name => name == "Berry"));
		Assert.NotNull(Drawn("You gained some Berries!"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void FireWithThreeOfEachCompletesTheLevel(bool icon) {
		Play(RuntimePlatform.WindowsPlayer, "LevelOne");
		for (int i = 0; i < 3; i++) {
			Hit("Wood");
			Hit("Berry");
		}
		Fire(icon);
		Assert.Equal("LevelComplete", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(3, 0, "You don't have enough berries yet!")]
	[InlineData(2, 3, "You don't have enough wood yet!")]
	public void FireChecksBerriesThenWood(int wood, int berries, string message) {
		Play(RuntimePlatform.WindowsPlayer, "LevelOne");
		GameManage.woodCollected = wood;
		GameManage.berriesCollected = berries;
		Fire(true);
		Assert.Equal("LevelOne", Application.loadedLevelName);
		Assert.NotNull(Drawn(message));
	}

	[Fact]
	public void TimeOutFreezesAndPausesWithoutContinue() {
		Play(RuntimePlatform.WindowsPlayer, "LevelOne");
		// The intro is closed first. Then 180 s of frames takes scaled time past 180 s: 0.5 plus
		// 0.5 plus 180.
		Click(640, 510);
		Run(180);
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Drawn("You have run out of time!"));
		Assert.Contains("PauseMenu(Clone)", Names());
		Assert.NotNull(Drawn("Restart"));
		Assert.Null(Drawn("Continue"));
		// Restart reloads the level, so the time-out message is gone.
		Click(640, 450);
		Assert.Null(Drawn("You have run out of time!"));
	}

	[Fact]
	public void MessageShowsInRedThenClears() {
		Play(RuntimePlatform.WindowsPlayer, "LevelOne");
		Hit("Wood");
		// Color defines no Equals, so this compares the four fields.
		Assert.Equal(Color.red, Drawn("You gained a piece of wood!").color);
		Run(3);
		// Three seconds later the message has faded, with alpha at most 0.9; after three more it
		// is no longer drawn.
		Assert.InRange(Drawn("You gained a piece of wood!").color.a, 0f, 0.9f);
		Run(3);
		Assert.Null(Drawn("You gained a piece of wood!"));
	}

	[Fact]
	public void CompletionContinueReturnsToMainMenu() {
		Play(RuntimePlatform.WindowsPlayer, "LevelComplete");
		Assert.StartsWith("Congratulations!", BoxText());
		Click(640, 510);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
