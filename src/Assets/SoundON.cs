using System;
using UnityEngine;

[Serializable]
public class SoundON : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		GameObject gameObject;
		if (MusicGlobal.soundfxon == 1)
		{
			MusicGlobal.soundfxon = 0;
			gameObject = (GameObject)Instantiate(Resources.Load("Sprites/FXOff", typeof(GameObject)), base.gameObject.transform.position, Quaternion.identity);
			Destroy(base.gameObject);
		}
	}
}
