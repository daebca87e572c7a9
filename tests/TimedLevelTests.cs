// The timed levels, from the level select to their end screens and the end-screen buttons.
using UnityEngine;
using Xunit;

public class TimedLevelTests : Play
{
	[Fact]
	public void LevelOneOpensBehindItsGuideThenSpawnsAndCountsDown()
	{
		Program.Open(0);
		Program.Click("Arcade");
		Program.Click("Level1");
		Assert.Equal(2, Application.loadedLevel);
		// One second in, level one still shows its guide at time scale 0, so nothing has spawned.
		Program.Wait(1);
		Assert.True(OnScreen("Guide2(Clone)"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(OnScreen("Pimple(Clone)"));
		Program.Click("GuideOFF(Clone)");
		// Dismissing the guide sets half speed rather than 1.
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(OnScreen("Guide2(Clone)"));
		Assert.True(Until(() => OnScreen("Pimple(Clone)")));
		var pimple = GameObject.Find("Pimple(Clone)").transform.position;
		// Each pimple appears exactly on one of the scene's PimpleSpawn points.
		Assert.Contains(Host.objects, spawn => spawn.name.StartsWith("PimpleSpawn") && spawn.transform.position.x == pimple.x && spawn.transform.position.y == pimple.y);
		// Two real seconds at scale 0.5 are 60 frames of 1/30 s times 0.5, which makes one second
		// of game time.
		Program.Wait(2);
		Assert.Equal("Target Score : 15", Shown("TargetScore"));
		Assert.StartsWith("Time : 2", Shown("Time"));
	}

	[Fact]
	public void LevelOnePoppedToTheEndPassesAndOpensLevelTwo()
	{
		Program.Open(1);
		Program.Click("Level1");
		Program.Click("GuideOFF(Clone)");
		// Every pimple is popped until the passed message shows; passing level one stores 2 in
		// LevelsOpen, which the level select then shows as clip "1" on Level2.
		Assert.True(Until(() => OnScreen("Passedmessage(Clone)"), "Pimple(Clone)"));
		Assert.Equal("1", Shown("LevelNumberTEXT(Clone)"));
		Assert.True(OnScreen("Nextbutton(Clone)") && OnScreen("Menubutton(Clone)") && OnScreen("Restartbutton(Clone)"));
		Assert.False(OnScreen("RatePop(Clone)"));
		Assert.Equal(2, PlayerPrefs.GetInt("LevelsOpen"));
		Program.Click("Menubutton(Clone)");
		Assert.Equal("1", GameObject.Find("Level2").GetComponent<tk2dAnimatedSprite>().shownClip);
		Program.Click("Level2");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void LevelLeftAloneFailsAndUnlocksNothing()
	{
		Program.Open(3);
		// With nothing clicked the level runs out, and LevelsOpen, which is never written, reads
		// 0.
		Assert.True(Until(() => OnScreen("Failedmessage(Clone)")));
		Assert.True(OnScreen("Menubutton(Clone)") && OnScreen("Restartbutton(Clone)"));
		Assert.False(OnScreen("Passedmessage(Clone)") || OnScreen("Nextbutton(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelsOpen"));
	}

	[Fact]
	public void CucumberClickedEndsTheLevelAndLevelOneStillPlaysAfter()
	{
		Program.Open(9);
		// Scene 9 opens paused, so it is resumed and its guide dismissed before anything spawns.
		Assert.Equal(0, Time.timeScale);
		Program.Click("Paused(Clone)");
		Program.Click("GuideOFF(Clone)");
		Assert.True(Until(() => OnScreen("Cucumber(Clone)")));
		Program.Click("Cucumber(Clone)");
		Assert.True(OnScreen("Cucumbermessage(Clone)") && OnScreen("Menubutton(Clone)") && OnScreen("Restartbutton(Clone)"));
		// Three seconds after the cucumber ends the level, no popping target is left in play.
		Program.Wait(3);
		Assert.DoesNotContain(Host.objects, spawned => spawned.name is "Pimple(Clone)" or "Blackhead(Clone)" or "Whitehead(Clone)" or "Cucumber(Clone)");
		// Escape leaves the level for the level select, scene 1.
		Program.Command("escape");
		Assert.Equal(1, Application.loadedLevel);
		Program.Click("Level1");
		Program.Click("GuideOFF(Clone)");
		Assert.True(Until(() => OnScreen("Pimple(Clone)")));
		Assert.False(OnScreen("Cucumbermessage(Clone)"));
	}

	[Fact]
	public void NextButtonLoadsOnlyOnAClickAfterItsWaitAndRestartStartsAgain()
	{
		Program.Open(3);
		Spawn("Sprites/Nextbutton");
		// Two clicks straight away, four frames in all, come too soon to load the next scene but
		// already ask for an interstitial.
		Program.Click("Nextbutton(Clone)");
		Program.Click("Nextbutton(Clone)");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Contains("AppLovin: interstitial asked, no ad shown", said);
		// After nine more frames, the next click loads scene 4.
		Program.Wait(0.3f);
		Program.Click("Nextbutton(Clone)");
		Assert.Equal(4, Application.loadedLevel);
		Program.Click("Paused(Clone)");
		Assert.True(Until(() => TimedGameController.scoreinplay == 1, "Pimple(Clone)"));
		Spawn("Sprites/Restartbutton");
		// Restart reloads the same scene and puts the score back to 0; one frame later the reset
		// score is shown.
		Program.Click("Restartbutton(Clone)");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(0, TimedGameController.scoreinplay);
		Host.RunFrame(Program.frame);
		Assert.Equal("Points Scored : 00", Shown("PointsScored"));
	}
}
