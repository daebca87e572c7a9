/*
 * At scene start, creates one music icon and one effects icon that match the current flags; their
 * toggle scripts then handle clicks.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnButtons : MonoBehaviour
{
	public virtual void Awake()
	{
		if (MusicGlobal.musicon == 1)
		{
			// Spawned at the prefab's own position, whereas the toggles reuse the clicked icon's
			// spot.
			Instantiate(Resources.Load("Sprites/MusicOn", typeof(GameObject)));
		}
		if (MusicGlobal.musicon == 0)
		{
			Instantiate(Resources.Load("Sprites/MusicOff", typeof(GameObject)));
		}
		if (MusicGlobal.soundfxon == 1)
		{
			Instantiate(Resources.Load("Sprites/FXOn", typeof(GameObject)));
		}
		if (MusicGlobal.soundfxon == 0)
		{
			Instantiate(Resources.Load("Sprites/FXOff", typeof(GameObject)));
		}
	}
}
