/*
 * Starts RevMob in Awake unless ads are turned off, keeps itself as a static instance that
 * survives scene loads, and shows a popup on request. As an IRevMobListener it receives ad
 * callbacks, which only log, except AdDisplayed, which also calls
 * GA.Instance.GAEventDialogAdServed.
 */
using UnityEngine;
using System.Collections.Generic;

public class DialogAd : MonoBehaviour, IRevMobListener
{
	/// <summary>
	/// Maps a platform name to its RevMob app id. It is filled once by the static constructor
	/// before the class is first used.
	/// </summary>
	private static readonly Dictionary<string, string> REVMOB_APP_IDS;
		
	static DialogAd ()
	{
		REVMOB_APP_IDS = new Dictionary<string, string> ();
		REVMOB_APP_IDS.Add ("Android", "YOUR_REVMOB_ANDROID_APP_ID");
		REVMOB_APP_IDS.Add ("IOS", "YOUR_REVMOB_IOS_APP_ID");
	}
	public RevMob revmob;

	public static DialogAd instance;
	
	/* Start Procedure */
	void Awake ()
	{
		instance = this;
		/* Call this function in Awake only in your first script. */
		if(!GameIDs.Instance.Adsfree)
		{
			revmob = RevMob.Start (REVMOB_APP_IDS, "Emily's Fashion Salon");
		}
		DontDestroyOnLoad (this);
	}

	void Update ()
	{
		
	}
	public void ShowDialogAd ()
	{
		if(!GameIDs.Instance.Adsfree)
		{
			revmob.ShowPopup ();
		}
	}
	
	public void AdDidReceive (string revMobAdType)
	{
		Debug.Log ("Ad did receive.");
		
	}
	
	public void AdDidFail (string revMobAdType)
	{
		Debug.Log ("Ad did fail.");
		
	}
	
	public void AdDisplayed (string revMobAdType)
	{
		GA.Instance.GAEventDialogAdServed ();
		Debug.Log ("Ad displayed.");
		
	}
	
	public void UserClickedInTheAd (string revMobAdType)
	{
		
		Debug.Log ("Ad clicked.");
		
	}
	
	public void UserClosedTheAd (string revMobAdType)
	{
		Debug.Log ("Ad closed.");
		
	}
}
