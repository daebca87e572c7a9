// Stand-in for 2D Toolkit's text mesh and animated sprite (a renderer, not rebuilt): each keeps what it
// would show, for the host to read.
using System;
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text;

	// The text that Commit made the one shown.
	public string shownText { get; private set; }

	public void Commit()
	{
		shownText = text;
	}
}

public class tk2dAnimatedSprite : MonoBehaviour
{
	// The sprite's clips, as the scene sets them.
	public string[] clipNames = new string[0];

	public string shownClip { get; private set; }

	public int GetClipIdByName(string name)
	{
		return Array.IndexOf(clipNames, name);
	}

	public void Play(string name)
	{
		shownClip = name;
	}
}
