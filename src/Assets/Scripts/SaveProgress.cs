/*
 * Each Awake advances the shared level counter and saves it as the unlocked level count unless the
 * saved count is higher.
 */
using UnityEngine;

[System.Serializable]
public class SaveProgress : MonoBehaviour {
	
	public int temptest;
	
	public virtual void  Awake (){
		temptest = PlayerPrefs.GetInt("LevelsOpen");
		TimedGameController.levelinplay++;
		//change level open check if greater
		
		if(temptest <= TimedGameController.levelinplay){
			PlayerPrefs.SetInt("LevelsOpen", TimedGameController.levelinplay);
		}
	}
}
