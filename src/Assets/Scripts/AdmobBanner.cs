/*
 * Hands the publisher ID, test device and refresh rate set in the Inspector to
 * AdBannerObserver.Initialize when the component starts.
 */
using UnityEngine;
using System;

[Serializable]
public class AdmobBanner : MonoBehaviour {
	public String publisherId = "YOUR_ADMOB_PUBLISHER_ID";
	public float refreshRate = 60;
	public String testDevice = "test_device_code_here";
	public virtual void Start() {
		AdBannerObserver.Initialize(publisherId, testDevice, refreshRate);
	}
}
