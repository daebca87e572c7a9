/*
 * Keeps one music object alive across scene loads and starts or stops its AudioSource to follow
 * MusicGlobal.musicon.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayMusic : MonoBehaviour
{
	public int runonce;

	public int checktune;

	public virtual void Awake()
	{
		if (MusicGlobal.musicon == 1 && MusicGlobal.MemoryMusicPlaying == 0 && checktune == 0)
		{
			DontDestroyOnLoad(transform.gameObject);
			MusicGlobal.MemoryMusicPlaying = 1;
			checktune = 1;
		}
		// A later copy, created while persistent music already exists, destroys itself; the first
		// copy skips this because it has just set checktune.
		if (MusicGlobal.musicon == 1 && MusicGlobal.MemoryMusicPlaying == 1 && checktune == 0)
		{
			checktune = 1;
			Destroy(gameObject);
		}
	}

	public virtual void Update()
	{
		// runonce records play state, so Play or Stop runs only when the flag changes, not every
		// frame.
		if (MusicGlobal.musicon == 1 && runonce == 0)
		{
			audio.Play();
			runonce = 1;
		}
		if (MusicGlobal.musicon == 0 && runonce == 1)
		{
			audio.Stop();
			runonce = 0;
		}
	}
}
