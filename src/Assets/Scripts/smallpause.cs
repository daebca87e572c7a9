/*
 * Clicking freezes time, shows the grey overlay and paused sprite, and removes this button; once
 * blocks a second click before the removal takes effect.
 */
using UnityEngine;

public class smallpause : MonoBehaviour
{
public int once = 0;
	
public void OnMouseDown(){
	if (once == 0){
	Time.timeScale = 0;
	Instantiate(Resources.Load("Sprites/Greyed", typeof(GameObject)));
			Instantiate(Resources.Load("Sprites/Paused", typeof(GameObject)));
	once = 1;
	Destroy(gameObject);
	}
}

}
