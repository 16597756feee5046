/*
 * Passes the billing key to IABAndroid in Start and forwards product ids from RequestPackage to
 * IABAndroid.purchaseProduct. The results arrive through the billing events handled in
 * StoreListner.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
	private static Store instance;

	public static Store Instance {
		get { 
			if (instance == null)
				instance = new Store ();
			return instance;
		}
	}

	// Use this for initialization
	void Start ()
	{
		IABAndroid.init (GameIDs.ANDROID_INAPP_PURCHASE_KEY);
	}

	public void RequestPackage (string id)
	{
		IABAndroid.purchaseProduct (id);
	}
}
