/*
 * Keeps a static reference to itself, initializes the shared ChartBoostCustom in Awake and calls
 * CacheUpdate there. Unless ads are turned off, it calls CacheUpdate again in Start and shows the
 * interstitial from ShowFullScreenAd.
 */
using UnityEngine;

public class FullScreenAd : MonoBehaviour {

	private ChartBoostCustom instance;

	/* Start Procedure */		
	public static FullScreenAd fullScreenAdInstance;
	void Awake () {
		fullScreenAdInstance = this;
		instance = ChartBoostCustom.Instance;
		instance.Init ();
		instance.CacheUpdate ();
	}
	// Use this for initialization
	void Start () {
		if(!GameIDs.Instance.Adsfree)
		{
			instance.CacheUpdate ();
		}
	}

	/* Ads Functions */
	public void ShowFullScreenAd() {
		if(!GameIDs.Instance.Adsfree)
		{
			instance.ShowInterstitial ();
		}
	}
}
