/*
 * Clicking this object resets the shared score and cucumber flag, sets lives to 8, then loads
 * scene 27.
 */
using UnityEngine;

public class LoadInfinateLevel : MonoBehaviour
{
	
	public void OnMouseDown(){
		
	TimedGameController.scoreinplay = 0;
	InfinateController.lives = 8;
	TimedGameController.cucumber = 0;	
		Application.LoadLevel (27);
	}
}
