/*
 * Keeps one static instance alive across scene loads, initializes the shared ChartBoostCustom and
 * calls CacheMoreApps in Awake. ShowMoreGames logs, calls GA.Instance.GAEventMoreGames and then
 * calls ShowMoreApps.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour
{
	private ChartBoostCustom instance;

	/* Start Procedure */		
	public static MoreGames moreGamesInstance;
	void Awake () {
		moreGamesInstance = this;
		DontDestroyOnLoad (this);
		instance = ChartBoostCustom.Instance;
		instance.Init ();
		instance.CacheMoreApps ();
	}	
	// Use this for initialization
	void Start () {
	
	}
	/* Ads Functions */
	public void ShowMoreGames() {
		Debug.Log("More Games Button Clicked");
		GA.Instance.GAEventMoreGames ();
		instance.ShowMoreApps ();
	}

}
