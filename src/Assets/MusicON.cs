/*
 * Clicking the music-on icon sets music off and replaces the icon with a MusicOff prefab in the
 * same spot; PlayMusic's Update then stops playback.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicON : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (MusicGlobal.musicon == 1)
		{
			MusicGlobal.musicon = 0;
			Instantiate(Resources.Load("Sprites/MusicOff", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
