/*
 * Each click resets the shared counters. The first click shows an interstitial ad. 0.3 seconds
 * after release the flag is set, so later clicks load the next build index.
 */
using UnityEngine;
using System.Collections;

public class NextlevelButt : MonoBehaviour
{
public int presstwice = 0;

public void OnMouseDown()
{	
TimedGameController.scoreinplay = 0;
InfinateController.lives = 8;
TimedGameController.cucumber = 0;
if (presstwice == 0){
AppLovin.ShowInterstitial();}
if (presstwice ==1){
		Application.LoadLevel (Application.loadedLevel+1);
}
}

public IEnumerator OnMouseUp(){
yield return new WaitForSeconds (.3f);
	presstwice = 1;
}
}
