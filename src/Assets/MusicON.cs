using System;
using UnityEngine;

[Serializable]
public class MusicON : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		GameObject gameObject;
		if (MusicGlobal.musicon == 1)
		{
			MusicGlobal.musicon = 0;
			gameObject = (GameObject)Instantiate(Resources.Load("Sprites/MusicOff", typeof(GameObject)), base.gameObject.transform.position, Quaternion.identity);
			Destroy(base.gameObject);
		}
	}
}
