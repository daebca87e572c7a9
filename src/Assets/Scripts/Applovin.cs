/*
 * When the scene loads, levels 3, 6, 8, 10, 12 and 15 (scene index minus one) freeze time, show
 * the paused overlay, remove the small pause button and show an interstitial.
 */
using UnityEngine;

public class Applovin : MonoBehaviour
{
	
public int levelnumber = 0;
public void Awake(){
levelnumber = Application.loadedLevel-1;
	
if (levelnumber==3 ||
	levelnumber==6 ||
	levelnumber==8 ||
	levelnumber==10 ||
	levelnumber==12 ||
	levelnumber==15
){	
	Time.timeScale = 0;
	
Instantiate(Resources.Load("Sprites/Greyed", typeof(GameObject)));
			Instantiate(Resources.Load("Sprites/Paused", typeof(GameObject)));
	
	Destroy(GameObject.Find("SmallPause"));
	Destroy(GameObject.Find("SmallPause(Clone)"));	
	
	AppLovin.ShowInterstitial();
}

}
}
