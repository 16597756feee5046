/*
 * Turns store-button presses into purchase requests and handles the Back key. Each Purchase method
 * passes one fixed product id to Store.Instance.RequestPackage. RestorePurchases asks the billing
 * plugin to restore past transactions. Escape opens a quit confirmation, and a Yes answer closes
 * the app through the alert event that is subscribed while the component is enabled.
 */
using UnityEngine;

public class BuyItems : MonoBehaviour
{
	// Update is called once per frame
	void Update ()
	{
		// On Android the Back button arrives as KeyCode.Escape. The alert is shown on every press,
		// and the answer comes back later through alertButtonClickedEvent rather than as a return
		// value.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			EtceteraAndroid.showAlert("Emily's Fashion Salon", "Do you really want to quit Emily's Fashion Salon?", "Yes", "No");	}
	}

	void OnEnable ()
	{
		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
	}

	void OnDisable ()
	{
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
	}

	void alertButtonClickedEvent (string button)
	{
		// The label is compared exactly, so it must match the third argument passed to showAlert
		// above. Any other label, such as No, leaves the app running.
		if (button == "Yes")
			Application.Quit ();
	}



	public void PurchaseBags ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.bags");
	}

	public void PurchaseBlushes ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.blushes");
	}

	public void PurchaseRings ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.rings");
	}

	public void PurchaseEyebrows ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.eyebrows");
	}

	public void PurchaseEyelashes ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.eyelashes");
	}

	public void PurchaseEyeshades ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.eyeshades");
	}

	public void PurchaseEyelenses ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.eyelenses");
	}

	public void PurchaseEarrings ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.earrings");
	}

	public void PurchaseClothes ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.clothes");
	}

	public void PurchaseCrowns ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.crowns");
	}

	public void PurchaseNails ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.nails");
	}

	public void PurchaseHairs ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.hairs");
	}

	public void PurchaseShoes ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.shoes");
	}

	public void PurchaseGlasses ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.glasses");
	}



	public void PurchaseLips ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.lips");
	}

	/// <summary>
	/// These ids must match the ones checked in StoreListner.UnlockObjects, where a success for
	/// each id sets the matching unlock flags.
	/// </summary>
	public void PurchaseAll ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.all");
	}

	public void PurchaseAdsFree ()
	{
		Store.Instance.RequestPackage ("com.example.emily.fashion.salon.adsfree");
	}

	public void RestorePurchases ()
	{
		IABAndroid.restoreTransactions ();
	}
}
