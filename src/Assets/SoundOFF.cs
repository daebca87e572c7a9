using System;
using UnityEngine;

[Serializable]
public class SoundOFF : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		GameObject gameObject;
		if (MusicGlobal.soundfxon == 0)
		{
			MusicGlobal.soundfxon = 1;
			gameObject = (GameObject)Instantiate(Resources.Load("Sprites/FXOn", typeof(GameObject)), base.gameObject.transform.position, Quaternion.identity);
			Destroy(base.gameObject);
		}
	}
}
