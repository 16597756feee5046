/*
 * Sets the AppLovin SDK key in Awake. In Start it records itself as the static instance and,
 * unless ads are turned off, initializes the SDK and preloads an interstitial for
 * applovinShowInterstitial to show.
 */
using UnityEngine;

public class ApplovinAd : MonoBehaviour {

	public static ApplovinAd instance;

	// Use this for initialization
	void Awake ()
	{	
		AppLovin.SetSdkKey(GameIDs.APPLOVIN_APP_ID_ANDROID);
	}
	void Start ()
	{
		instance = this;
		if(!GameIDs.Instance.Adsfree)
		{
			AppLovin.InitializeSdk();
			AppLovin.PreloadInterstitial();
		}
	} 

	public void applovinShowInterstitial()
	{
		if(!GameIDs.Instance.Adsfree)
		{
			Debug.Log ("Applovin Interstitial Script");
			AppLovin.ShowInterstitial();
		}
	}
}
