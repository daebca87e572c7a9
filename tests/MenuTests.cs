// The menus, the level select, the settings and the pause, each from its start.
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// With 3 levels open, the level-3 button shows clip "1" and loads scene 4; with 2 open, it
	/// shows "0" and scene 0 stays loaded.
	/// </summary>
	[Theory]
	[InlineData(3, "1", 4)]
	[InlineData(2, "0", 0)]
	public void LevelButtonOpensItsLevelOnceUnlocked(int levelsOpen, string clip, int loaded)
	{
		PlayerPrefs.SetInt("LevelsOpen", levelsOpen);
		var button = new GameObject("Level3");
		var sprite = button.AddComponent<tk2dAnimatedSprite>();
		sprite.clipNames = new[] { "0", "1" };
		button.AddComponent<LevelCheck3>().ones = sprite;
		// The first frame of Click runs the button's Start before OnMouseDown, so the clip is
		// chosen before the press is handled.
		Program.Click("Level3");
		Assert.Equal(clip, sprite.shownClip);
		Assert.Equal(loaded, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuButtonsOpenTheirScenesAndEscapeQuits()
	{
		// Each button is tried from a freshly opened menu, since its click leaves the menu scene.
		foreach (var (button, level) in new[] { ("Arcade", 1), ("Endless", 27), ("Rules", 28), ("Settings", 29) })
		{
			Program.Open(0);
			Program.Click(button);
			Assert.Equal(level, Application.loadedLevel);
		}
		// Settings, scene 29, is the last scene left open, and its Menu button goes back to 0.
		Program.Click("Menu");
		Assert.Equal(0, Application.loadedLevel);
		// The store request is only reported through Host.say, which Play points at said.
		Program.Click("NoAds");
		Assert.Contains(said, line => line.Contains("play.google.com/store/apps/details"));
		Program.Command("escape");
		Assert.True(Host.quit);
	}

	[Fact]
	public void LevelSelectOpensUnlockedLevelsOnBothPages()
	{
		PlayerPrefs.SetInt("LevelsOpen", 13);
		Program.Open(1);
		Program.Click("Level13");
		Assert.Equal(14, Application.loadedLevel);
		Program.Open(1);
		Program.Click("Forward");
		Assert.Equal(30, Application.loadedLevel);
		Program.Click("Level14");
		Assert.Equal("0", GameObject.Find("Level14").GetComponent<tk2dAnimatedSprite>().shownClip);
		Assert.Equal(30, Application.loadedLevel);
		Program.Click("Back");
		Program.Click("Level1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MusicAndSoundEffectsToggleAndTheMenuMusicStaysOne()
	{
		Program.Open(0);
		var music = GameObject.Find("Music").GetComponent<AudioSource>();
		Program.Click("Settings");
		Program.Click("MusicOn(Clone)");
		Assert.True(OnScreen("MusicOff(Clone)") && !OnScreen("MusicOn(Clone)"));
		Assert.False(music.isPlaying);
		Program.Click("MusicOff(Clone)");
		Assert.True(music.isPlaying);
		Program.Click("FXOn(Clone)");
		Assert.True(OnScreen("FXOff(Clone)"));
		Assert.Equal(0, MusicGlobal.soundfxon);
		Program.Click("Menu");
		// Back on the menu there is only one object named Music, and the one found first is still
		// playing.
		Assert.Single(Host.objects, found => found.name == "Music");
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void PauseStopsTimeUntilResumedAndSomeLevelsOpenPaused()
	{
		Program.Open(3);
		Program.Click("SmallPause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(OnScreen("Greyed(Clone)"));
		var time = Shown("Time");
		// Game time grows by the real seconds times the time scale, so two seconds at scale 0
		// leave the clock text unchanged.
		Program.Wait(2);
		Assert.Equal(time, Shown("Time"));
		Program.Click("Paused(Clone)");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(OnScreen("Greyed(Clone)"));
		Assert.True(OnScreen("SmallPause(Clone)"));
		// Scene 4 opens paused with no click, with its resume button already showing.
		Program.Open(4);
		Assert.Equal(0, Time.timeScale);
		Assert.True(OnScreen("Paused(Clone)") && !OnScreen("SmallPause"));
	}
}
