/*
 * Plays the attached AudioSource once on creation, only when sound effects are on.
 */
using System;
using UnityEngine;

[Serializable]
public class SplatSounds : MonoBehaviour
{
	public virtual void Awake()
	{
		if (MusicGlobal.soundfxon == 1)
		{
			audio.Play();
		}
	}
}
