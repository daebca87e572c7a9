/*
 * Plays the attached AudioSource once at Awake if sound effects are enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class WinSound : MonoBehaviour
{
	public virtual void Awake()
	{
		if (MusicGlobal.soundfxon == 1)
		{
			audio.Play();
		}
	}
}
