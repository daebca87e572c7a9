// Each test starts a new run of the game with the example's scenes, and plays it as the example does.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Statics and the host outlive each test, so every test resets them here, and the tests may not
/// run in parallel.
/// </summary>
public abstract class Play
{
	protected readonly List<string> said = new List<string>();

	protected Play()
	{
		Host.Reset();
		Host.placeScene = Scenes.Place;
		Host.say = said.Add;
		TimedGameController.scoreinplay = 0;
		TimedGameController.cucumber = 0;
		TimedGameController.levelinplay = 1;
		InfinateController.lives = 8;
		InfinateController.canceled = 0;
		MusicGlobal.musicon = 1;
		MusicGlobal.soundfxon = 1;
		MusicGlobal.MemoryMusicPlaying = 0;
	}

	// Runs frames until done holds, clicking whatever of pop is on screen; false after a minute of play.
	protected static bool Until(Func<bool> done, params string[] pop)
	{
		for (int n = 0; n < 1800 && !done(); n++)
		{
			// A turn that clicks runs no frame of its own here.
			var target = pop.FirstOrDefault(name => GameObject.Find(name) != null);
			if (target != null)
				Program.Click(target);
			else
				Host.RunFrame(Program.frame);
		}
		// The condition is checked once more so that one met on the last turn still counts.
		return done();
	}

	protected static GameObject Spawn(string path, float x = 0, float y = 0)
	{
		return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(path, typeof(GameObject)), new Vector3(x, y, 0), Quaternion.identity);
	}

	protected static bool OnScreen(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string Shown(string name)
	{
		// This throws if no object has the name, rather than giving null.
		return GameObject.Find(name).GetComponent<tk2dTextMesh>().shownText;
	}
}
