// Endless mode: lives, the pace, game over with the personal best, and the games after it.
using UnityEngine;
using Xunit;

public class EndlessTests : Play
{
	[Fact]
	public void GameLeftAloneEndsWithTheScoreAndKeepsTheBest()
	{
		// The stored best starts at 2, so the first game's 3 must replace it, and the second
		// game's 0 must leave it at 3.
		PlayerPrefs.SetInt("PersonalBest", 2);
		Program.Open(0);
		Program.Click("Endless");
		// Until clicks any pimple on screen at each step and checks the score first, so exactly
		// three are popped; the rest are left alone until the lives run out.
		Assert.True(Until(() => TimedGameController.scoreinplay == 3, "Pimple(Clone)"));
		Assert.True(Until(() => OnScreen("GameOver(Clone)")));
		// One more frame gives the objects placed in the last frame their Start call before their
		// text is read.
		Host.RunFrame(Program.frame);
		Assert.Equal(0, InfinateController.lives);
		Assert.Equal("3", Shown("GameOverTEXT(Clone)"));
		Assert.True(OnScreen("MenubuttonInfinate(Clone)") && OnScreen("Restartbutton(Clone)"));
		Assert.Contains("AppLovin: interstitial asked, no ad shown", said);
		Assert.Equal(3, PlayerPrefs.GetInt("PersonalBest"));
		Program.Click("Restartbutton(Clone)");
		Assert.False(OnScreen("GameOver(Clone)"));
		Assert.True(Until(() => OnScreen("GameOver(Clone)")));
		Host.RunFrame(Program.frame);
		Assert.Equal("0", Shown("GameOverTEXT(Clone)"));
		Assert.Equal(3, PlayerPrefs.GetInt("PersonalBest"));
	}

	[Fact]
	public void BlackheadsJoinOnlyWhenTheClockReaches280()
	{
		Program.Open(27);
		var controller = GameObject.Find("GameController").GetComponent<InfinateController>();
		// Pimples are popped to keep the game going; stopping at clock 281 or at the first
		// blackhead, whichever comes first, shows that none came earlier.
		Assert.True(Until(() => controller.clock <= 281 || OnScreen("Blackhead(Clone)"), "Pimple(Clone)"));
		Assert.False(OnScreen("Blackhead(Clone)"));
		Assert.True(Until(() => OnScreen("Blackhead(Clone)"), "Pimple(Clone)"));
		Assert.True(controller.clock <= 280);
	}

	[Fact]
	public void SecondGameFromTheMenuStartsAfresh()
	{
		Program.Open(0);
		Program.Click("Endless");
		Assert.True(Until(() => OnScreen("GameOver(Clone)")));
		Program.Click("MenubuttonInfinate(Clone)");
		Program.Click("Endless");
		Host.RunFrame(Program.frame);
		Assert.Equal("Lives : 8", Shown("Lives"));
		Assert.True(Until(() => InfinateController.lives < 8));
		Assert.True(Until(() => OnScreen("GameOver(Clone)")));
	}
}
