/*
 * Gets the sibling AdMobPlugin in Start unless ads are turned off, and listens to the plugin's
 * static load events while enabled. ShowBannerAd creates a banner and requests an ad. When the
 * plugin reports a banner or an interstitial as loaded, the matching handler shows it, and
 * HideBannerAd hides the banner again.
 */
using UnityEngine;


[RequireComponent(typeof(AdMobPlugin))]
public class AdMobBanner : MonoBehaviour {
	
	private static Vector2 BUTTON_SIZE = new Vector2(100,50);
	
	private Rect buttonPositionShowAds;
	private Rect buttonPositionHideAds;
	private Rect buttonPositionShowInterstitial;
	
	private AdMobPlugin admob;
	
	private string AD_UNIT_ID = GameIDs.ADMOB_APP_ID_ANDROID;
	private string INTERSTITIAL_ID = GameIDs.ADMOB_APP_ID_ANDROID;
	
	private void Start()
	{
		if(!GameIDs.Instance.Adsfree)
		{
			admob = GetComponent<AdMobPlugin>();
		}
	}


	public void ShowBannerAd()
	{
		admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.BANNER, true,INTERSTITIAL_ID,false);
		
		admob.RequestAd();
	}

	public void DeleteSelf() {
		Destroy(this.gameObject);
	}
	
	void OnEnable()
	{
		// Subscribing here and removing in OnDisable stops a disabled or destroyed component from
		// receiving these static events.
		AdMobPlugin.AdLoaded += HandleAdLoaded;
		AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
	}
	
	void OnDisable()
	{
		AdMobPlugin.AdLoaded -= HandleAdLoaded;
		AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
	}
	
	void HandleAdLoaded()
	{
		admob.ShowBanner();
	}
	
	void HandleInterstitialLoaded()
	{
		admob.ShowInterstitial();
	}
	
	public void HideBannerAd()
	{
		admob.HideBanner();
	}

}
