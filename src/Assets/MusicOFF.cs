/*
 * Clicking the music-off icon turns music back on and replaces the icon with a MusicOn prefab at
 * the same position.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicOFF : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (MusicGlobal.musicon == 0)
		{
			MusicGlobal.musicon = 1;
			// Swapping prefabs keeps the icon in step with the flag.
			Instantiate(Resources.Load("Sprites/MusicOn", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
