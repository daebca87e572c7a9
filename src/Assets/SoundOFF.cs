/*
 * Clicking the effects-off icon turns sound effects on and replaces the icon with an FXOn prefab
 * at the same position.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundOFF : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (MusicGlobal.soundfxon == 0)
		{
			MusicGlobal.soundfxon = 1;
			Instantiate(Resources.Load("Sprites/FXOn", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
