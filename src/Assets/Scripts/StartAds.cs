/*
 * Initializes the AppFlood ad SDK for every ad type when the object starts.
 */
using UnityEngine;

public class StartAds : MonoBehaviour
{

	public void Start (){
	AppFlood.Initialize("YOUR_APPFLOOD_APP_ID", "YOUR_APPFLOOD_SECRET_KEY", AppFlood.AD_ALL);
	}

}
