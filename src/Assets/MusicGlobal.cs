/*
 * Static audio flags shared by every scene; music and effects start at 1, meaning on, and 0 means
 * off.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicGlobal : MonoBehaviour
{
	public static int musicon = 1;

	public static int soundfxon = 1;

	public static int MemoryMusicPlaying;

	public static int IamAlive;
}
