/*
 * Closes the application on the frame Escape is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class Quit : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
