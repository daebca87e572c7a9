// The game's scenes, placed in code as the scripts look them up: the part that Unity's scene files play.
using System;
using UnityEngine;

public static class Scenes
{
	static int placed;

	public static void Place(int level)
	{
		placed = 0;
		Add("Main Camera", typeof(Camera), typeof(TouchToMouse));
		if (level == 0)
		{
			Add("Arcade", typeof(LoadAracdeMode));
			Add("Endless", typeof(LoadInfinateLevel));
			Add("Rules", typeof(Loadrules));
			Add("Settings", typeof(LoadSettings));
			Add("NoAds", typeof(NoAds));
			Add("Music", typeof(AudioSource), typeof(PlayMusic));
			Add("Ads", typeof(AdmobBanner), typeof(StartAds));
			Add("Quit", typeof(Quit));
		}
		if (level == 1)
		{
			Add("Level1", typeof(LoadT1));
			// Buttons Level2 to Level13 go in this scene; scene 30 holds Level14 to Level25, so
			// the two share one loop.
			LevelButtons(2, 13);
			Add("Forward", typeof(Forwardselect));
			Add("Menu", typeof(MenusInfinate));
		}
		if (level == 30)
		{
			LevelButtons(14, 25);
			Add("Back", typeof(BackSelect1));
		}
		// Levels 2 to 27 are play scenes. Level 27 gets InfinateController and the PersonalBest
		// and Lives texts. The others get TimedGameController, TargetScore and Time, and only
		// these get the Applovin ads object.
		if (level >= 2 && level <= 27)
		{
			SpawnPoints("PimpleSpawn", 12);
			SpawnPoints("BlackSpawn", 12);
			SpawnPoints("WhiteSpawn", 6);
			SpawnPoints("CucumberSpawn", 5);
			// Each text object is made first and then handed to the controller's fields, so the
			// controller sees them from its Awake on.
			var target = Add(level == 27 ? "PersonalBest" : "TargetScore", typeof(tk2dTextMesh)).GetComponent<tk2dTextMesh>();
			var score = Add("PointsScored", typeof(tk2dTextMesh)).GetComponent<tk2dTextMesh>();
			var third = Add(level == 27 ? "Lives" : "Time", typeof(tk2dTextMesh)).GetComponent<tk2dTextMesh>();
			var controller = Add("GameController");
			if (level == 27)
			{
				var endless = controller.AddComponent<InfinateController>();
				endless.targetscoregui = target;
				endless.scoreinplaygui = score;
				endless.livesgui = third;
			}
			else
			{
				var timed = controller.AddComponent<TimedGameController>();
				timed.targetscoregui = target;
				timed.scoreinplaygui = score;
				timed.timergui = third;
			}
			Add("SmallPause", typeof(smallpause));
			if (level != 27)
				Add("Ads", typeof(Applovin));
		}
		if (level == 28)
			Add("Menu", typeof(MenusInfinate));
		if (level == 29)
		{
			Add("Buttons", typeof(SpawnButtons));
			Add("Menu", typeof(MenusInfinate));
		}
	}

	// Each placed object has a spot of its own on a grid of two units.
	static GameObject Add(string name, params Type[] scripts)
	{
		var placedObject = new GameObject(name);
		// Eight spots to a row, two units apart. For example, when placed is 9 the object goes to
		// x = 9 % 8 * 2 = 2 and y = 9 / 8 * 2 = 2. With this spacing the unit squares that
		// Physics.Raycast tests never overlap, so a touch at a spot hits one object.
		placedObject.transform.position = new Vector3(placed % 8 * 2, placed / 8 * 2, 0);
		placed++;
		foreach (var script in scripts)
			placedObject.AddComponent(script);
		return placedObject;
	}

	static void SpawnPoints(string name, int count)
	{
		for (int n = 1; n <= count; n++)
			Add(name + n);
	}

	static void LevelButtons(int first, int last)
	{
		for (int n = first; n <= last; n++)
		{
			var button = Add("Level" + n, typeof(tk2dAnimatedSprite));
			var sprite = button.GetComponent<tk2dAnimatedSprite>();
			sprite.clipNames = new[] { "0", "1" };
			// The LevelCheck class for the button is found by name in the game's assembly, and its
			// public field ones is pointed at the button's sprite. With no such class,
			// AddComponent gets null and throws.
			var check = button.AddComponent(typeof(LoadT1).Assembly.GetType("LevelCheck" + n));
			check.GetType().GetField("ones").SetValue(check, sprite);
		}
	}
}
