/*
 * Clicking opens a fixed store page through Application.OpenURL.
 */
using System;
using UnityEngine;

[Serializable]
public class NoAds : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.zombiecrush2");
	}
}
