/*
 * Clicking resets the shared score, lives, cucumber flag and canceled counter, then reloads the
 * current scene.
 */
using UnityEngine;

public class RestartScene : MonoBehaviour
{
public void OnMouseDown(){
	
	
	
	TimedGameController.scoreinplay = 0;
	InfinateController.lives = 8;
	TimedGameController.cucumber = 0;	
	InfinateController.canceled = 0;
	Application.LoadLevel(Application.loadedLevel);
	
}
}
