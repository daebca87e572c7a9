/*
 * Clicking resumes play at half speed, removes the grey overlay, spawns the small pause button and
 * removes itself.
 */
using UnityEngine;

public class KillPaused : MonoBehaviour
{
public void OnMouseDown(){
	
	Time.timeScale = 0.5f;
	Destroy(GameObject.Find("Greyed(Clone)"));
	Instantiate(Resources.Load("Sprites/SmallPause", typeof(GameObject)));
	
	Destroy(gameObject);
}
}
