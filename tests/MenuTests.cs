/*
 * Tests that drive the game's scenes with typed click and key commands at screen coordinates, then
 * check what was drawn, printed, stored in PlayerPrefs or found in the scene. Each test starts a
 * scene by index with Program.start and feeds commands through the Play base, whose constructor
 * resets preferences, time scale and pause flags first. PlayerPrefs carry over between start calls
 * inside one test.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// The main menu's four buttons sit on x 960, with y stepping by 180 from 450 to 990.
	/// </summary>
	const string play = "click 960 450", options = "click 960 630", about = "click 960 810", quit = "click 960 990";

	[Fact]
	public void playStoresTheLevelAndOpensItThroughTheLoader()
	{
		Program.start(0);
		string printed = output(play);
		Assert.Equal(2, PlayerPrefs.GetInt("nextLoad"));
		// Scene 0 stores 2, then scene 1 logs that value and loads scene 2.
		Assert.Contains("scene: 1\nlog: 2\nscene: 2", printed);
		Assert.NotNull(GameObject.Find("Player"));
	}

	[Fact]
	public void loaderOpensTheStoredScene()
	{
		PlayerPrefs.SetInt("nextLoad", 3);
		Program.start(1);
		Assert.NotNull(GameObject.Find("Prologue"));
	}

	[Fact]
	public void chosenLanguageIsStoredAndUsedByEveryMenu()
	{
		Program.start(0);
		run(options, "click 700 600", "click 500 390");
		Assert.True(shows("toggle \"Русский\" on"));
		run("click 900 950");
		// The choice is read back by the main menu, the pause menu and the prologue started later
		// with Program.start(3).
		Assert.Equal(3, PlayerPrefs.GetInt("language"));
		Assert.True(shows("button \"Назад\""));
		run("click 900 1000");
		Assert.True(shows("button \"Играть\""));
		run(play, "key escape");
		Assert.True(shows("button \"Продолжить\""));
		Program.start(3);
		Assert.True(shows("label \"Дом не пуст.\""));
	}

	[Fact]
	public void tenCornerClicksInTheCreditsSwitchTheMusicOnce()
	{
		Program.start(0);
		run(about);
		Assert.True(shows("label \"Developer"));
		AudioSource music = find<AudioSource>("Main Menu");
		string corner = "click 5 1075";
		run(Enumerable.Repeat(corner, 9).ToArray());
		Assert.Equal("menu music", music.clip.name);
		// This click off the corner does not reset the count: 9 plus 3 corner clicks gives the
		// tenth, which plays once, and the eleventh and twelfth do not replay.
		run("click 30 1075");
		Assert.Equal("menu music", music.clip.name);
		string printed = output(Enumerable.Repeat(corner, 3).ToArray());
		Assert.Single(Regex.Matches(printed, "play: pashalka"));
		Assert.True(music.isPlaying);
		run("click 1500 1000");
		Assert.True(shows("button \"Play\""));
	}

	[Fact]
	public void quitEndsTheProgram()
	{
		Program.start(0);
		run(quit);
		Assert.True(Application.quitting);
	}

	[Fact]
	public void pauseMenuResumesAndExitsUnfrozen()
	{
		Program.start(0);
		run(play, "key escape");
		Assert.Equal(0, Time.timeScale);
		Assert.True(GlobalVars.inPause);
		Assert.True(shows("label \"Pause\""));
		run("key escape");
		Assert.False(shows("label \"Pause\""));
		Assert.Equal(1, Time.timeScale);
		// A second pause, resumed by its top button.
		run("key escape", "click 960 450");
		Assert.False(GlobalVars.inPause);
		run("key escape", "click 960 810");
		Assert.True(shows("button \"Play\""));
		run(play, "click 960 540");
		Assert.Equal("key", find<InventoryManager>("InventoryMaster").items.Single());
	}

	[Fact]
	public void prologueShowsItsTextAndOpensTheMainMenu()
	{
		Program.start(3);
		Assert.True(shows("label \"The house is not empty.\""));
		run("click 1200 800");
		Assert.True(shows("button \"Play\""));
	}

	[Fact]
	public void mainMenuShowsTheTestLabel()
	{
		Program.start(0);
		// shows matches by prefix, so the position and size are checked too.
		Assert.True(shows("label \"Beta test Jordan Example\" 0,0 100x100"));
	}
}
