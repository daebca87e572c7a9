// Stand-ins for the ad plug-ins: AppLovin, AdMob's AdBannerObserver and AppFlood. Ad services are not
// rebuilt: each shows no ad and says what it was asked.
using UnityEngine;

public static class AppLovin
{
	public static void ShowInterstitial()
	{
		Host.say("AppLovin: interstitial asked, no ad shown");
	}

	public static void HideAd()
	{
		Host.say("AppLovin: banner hidden");
	}
}

public static class AdBannerObserver
{
	public static void Initialize(string publisherId, string testDevice, float refreshRate)
	{
		Host.say("AdMob: banner for " + publisherId + " asked, every " + refreshRate + " s, no ad shown");
	}
}

public static class AppFlood
{
	public const int AD_ALL = 255;

	public static void Initialize(string appId, string secretKey, int adTypes)
	{
		Host.say("AppFlood: started for " + appId + ", no ad shown");
	}
}
