using System;
using UnityEngine;

[Serializable]
public class MusicOFF : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		GameObject gameObject;
		if (MusicGlobal.musicon == 0)
		{
			MusicGlobal.musicon = 1;
			gameObject = (GameObject)Instantiate(Resources.Load("Sprites/MusicOn", typeof(GameObject)), base.gameObject.transform.position, Quaternion.identity);
			Destroy(base.gameObject);
		}
	}
}
