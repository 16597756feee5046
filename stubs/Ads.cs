// Stand-ins for the ad networks (AdMob, Chartboost, AppLovin, RevMob): what an ad would show is written to the log.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public enum AdSize { BANNER }

	public static Action AdLoaded = delegate { };
	public static Action InterstitialLoaded = delegate { };
	string interstitialId;

	public void CreateBanner (string adUnitId, AdSize size, bool isTop, string interstitialId, bool isTesting)
	{
		this.interstitialId = interstitialId;
		Debug.Log ("AdMob: banner " + adUnitId + " created");
	}

	// The ad network answers at once: the banner loads, and the interstitial when one was asked for.
	public void RequestAd ()
	{
		AdLoaded ();
		if (!string.IsNullOrEmpty (interstitialId))
			InterstitialLoaded ();
	}

	public void ShowBanner ()
	{
		Debug.Log ("AdMob: banner shown");
	}

	public void HideBanner ()
	{
		Debug.Log ("AdMob: banner hidden");
	}

	public void ShowInterstitial ()
	{
		Debug.Log ("AdMob: interstitial shown");
	}
}

public class ChartBoostCustom
{
	public static readonly ChartBoostCustom Instance = new ChartBoostCustom ();

	public void Init ()
	{
	}

	public void CacheUpdate ()
	{
	}

	public void CacheMoreApps ()
	{
	}

	public void ShowInterstitial ()
	{
		Debug.Log ("Chartboost: interstitial shown");
	}

	public void ShowMoreApps ()
	{
		Debug.Log ("Chartboost: more apps shown");
	}
}

public static class AppLovin
{
	public static void SetSdkKey (string key)
	{
	}

	public static void InitializeSdk ()
	{
	}

	public static void PreloadInterstitial ()
	{
	}

	public static void ShowInterstitial ()
	{
		Debug.Log ("AppLovin: interstitial shown");
	}
}

public interface IRevMobListener
{
	void AdDidReceive (string revMobAdType);
	void AdDidFail (string revMobAdType);
	void AdDisplayed (string revMobAdType);
	void UserClickedInTheAd (string revMobAdType);
	void UserClosedTheAd (string revMobAdType);
}

public class RevMob
{
	string listenerName;

	public static RevMob Start (Dictionary<string, string> appIds, string gameObjectName)
	{
		return new RevMob { listenerName = gameObjectName };
	}

	// The popup is displayed, and the listener object is told so.
	public void ShowPopup ()
	{
		Debug.Log ("RevMob: popup shown");
		GameObject listener = GameObject.Find (listenerName);
		if (listener != null)
			listener.SendMessage ("AdDisplayed", "popup");
	}
}
