/*
 * Loads build scene 1 whenever this object's collider is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadAracdeMode : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel(1);
	}
}
