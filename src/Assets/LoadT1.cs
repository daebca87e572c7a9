/*
 * On click, it resets the score, lives (to 8) and cucumber count, then loads scene 2.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadT1 : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		TimedGameController.scoreinplay = 0;
		InfinateController.lives = 8;
		TimedGameController.cucumber = 0;
		Application.LoadLevel(2);
	}
}
