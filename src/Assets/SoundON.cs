/*
 * Clicking the effects-on icon turns sound effects off, which SplatSounds and WinSound check, and
 * swaps in an FXOff prefab at the same spot.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundON : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (MusicGlobal.soundfxon == 1)
		{
			MusicGlobal.soundfxon = 0;
			Instantiate(Resources.Load("Sprites/FXOff", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
