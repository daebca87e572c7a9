// The start: plays the game on the stand-in engine. It does the host's part and no more: it places each
// scene's objects (Scenes.cs), runs frames, passes clicks, keys and touches, and shows the screen.
// Commands, one a line: wait S, click NAME, touch X Y, escape.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public const float frame = 1f / 30;

	public static void Main()
	{
		Host.placeScene = Scenes.Place;
		Open(0);
		Show();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
			Show();
		}
	}

	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out x))
			Wait(x);
		else if (words.Length == 2 && words[0] == "click")
			Click(words[1]);
		else if (words.Length == 3 && words[0] == "touch" && float.TryParse(words[1], out x) && float.TryParse(words[2], out y))
			Touch(x, y);
		else if (words.Length == 1 && words[0] == "escape")
		{
			Host.Press(KeyCode.Escape);
			Host.RunFrame(frame);
		}
		else
			Console.WriteLine("unknown command: " + line);
	}

	// Loads the scene at the end of a frame, and runs one more so that its scripts start.
	public static void Open(int level)
	{
		Application.LoadLevel(level);
		Host.RunFrame(frame);
		Host.RunFrame(frame);
	}

	public static void Wait(float seconds)
	{
		for (int n = 0; n < Math.Round(seconds / frame) && !Host.quit; n++)
			Host.RunFrame(frame);
	}

	// The mouse goes down on the object, and up in the next frame if it is still there.
	public static void Click(string name)
	{
		var target = GameObject.Find(name);
		if (target == null)
		{
			Console.WriteLine("no " + name + " on screen");
			return;
		}
		Host.Mouse(target, "OnMouseDown");
		Host.RunFrame(frame);
		Host.Mouse(target, "OnMouseUp");
		Host.RunFrame(frame);
	}

	public static void Touch(float x, float y)
	{
		Host.Touch(new Vector2(x, y));
		Host.RunFrame(frame);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel + ", time scale " + Time.timeScale);
		foreach (var shown in Host.objects.Where(shown => shown.GetComponent<MonoBehaviour>() != null || shown.name.EndsWith("(Clone)")))
		{
			var text = shown.GetComponent<tk2dTextMesh>();
			var sprite = shown.GetComponent<tk2dAnimatedSprite>();
			var sound = shown.GetComponent<AudioSource>();
			Console.WriteLine("  " + shown.name + " at " + shown.transform.position.x + " " + shown.transform.position.y
				+ (text != null ? " \"" + text.shownText + "\"" : "")
				+ (sprite != null ? " clip " + sprite.shownClip : "")
				+ (sound != null && sound.isPlaying ? " playing " + (sound.clip != null ? sound.clip.name : "its sound") : ""));
		}
	}
}
