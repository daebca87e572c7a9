// What the spawned prefabs do when clicked or left alone, loaded from the game's resources.
using UnityEngine;
using Xunit;

/// <summary>
/// No scene is opened, so after Play's reset only the spawned prefabs are in play.
/// </summary>
public class PoppingTests : Play
{
	[Fact]
	public void PimpleClickedScoresAndSplatsAndOneLeftAloneCostsALife()
	{
		var popped = Spawn("Sprites/Pimple", 4, 4);
		var left = Spawn("Sprites/Pimple", 8, 4);
		// The assertions expect this click to reach the first pimple, at x 4, where its splat then
		// appears.
		Program.Click("Pimple(Clone)");
		Assert.Equal(1, TimedGameController.scoreinplay);
		Assert.DoesNotContain(popped, Host.objects);
		var splat = GameObject.Find("Splat(Clone)");
		Assert.Equal(4, splat.transform.position.x);
		// 1.1 s is 33 frames at scale 1, which is long enough for the unclicked pimple to expire
		// and cost a life (8 to 7) and for the splat to go.
		Program.Wait(1.1f);
		Assert.Equal(7, InfinateController.lives);
		Assert.DoesNotContain(left, Host.objects);
		Assert.DoesNotContain(splat, Host.objects);
	}

	[Theory]
	[InlineData("Sprites/Blackhead", 2)]
	[InlineData("Sprites/Whitehead", 3)]
	public void HeadsPopOnlyOnTheirLastClick(string path, int clicks)
	{
		var head = Spawn(path);
		// Every click but the last (one for a blackhead, two for a whitehead) must leave the head
		// in play with no score.
		for (int n = 1; n < clicks; n++)
			Program.Click(head.name);
		Assert.Equal(0, TimedGameController.scoreinplay);
		Assert.Contains(head, Host.objects);
		Program.Click(head.name);
		Assert.Equal(1, TimedGameController.scoreinplay);
		Assert.DoesNotContain(head, Host.objects);
	}

	[Fact]
	public void CucumberClickedSoundsWrongAndCostsALifeAndOneLeftAloneGivesOne()
	{
		Spawn("Sprites/Cucumber", 4, 4);
		Program.Click("Cucumber(Clone)");
		Assert.Equal(7, InfinateController.lives);
		Assert.Equal(1, TimedGameController.cucumber);
		Assert.Contains(said, line => line.Contains("wrong"));
		Spawn("Sprites/Cucumber");
		Program.Wait(1.1f);
		Assert.Equal(8, InfinateController.lives);
	}

	[Fact]
	public void SplatSoundsOnlyWhileSoundEffectsAreOn()
	{
		// The sound is read right after Spawn, with no frame run.
		Assert.True(Spawn("Sprites/Splat").GetComponent<AudioSource>().isPlaying);
		MusicGlobal.soundfxon = 0;
		Assert.False(Spawn("Sprites/Splat").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void TouchOnAPimplePopsIt()
	{
		Program.Open(3);
		Assert.True(Until(() => OnScreen("Pimple(Clone)")));
		var pimple = GameObject.Find("Pimple(Clone)");
		// The touch lands 0.3 away from the pimple's position on each axis and still pops it
		// within the one frame that Touch runs.
		Program.Touch(pimple.transform.position.x + 0.3f, pimple.transform.position.y - 0.3f);
		Assert.Equal(1, TimedGameController.scoreinplay);
		Assert.DoesNotContain(pimple, Host.objects);
	}
}
