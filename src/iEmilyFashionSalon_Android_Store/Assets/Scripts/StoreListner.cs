/*
 * Keeps the store screen in step with the purchase flags on GameIDs.Instance. Start and each
 * recognized successful purchase run DisableLocks, which disables the buy button and hides the
 * lock objects of every owned category; owning everything disables every button. While enabled,
 * the component subscribes to the billing plugin's events. purchaseSucceededEvent passes the
 * product id to UnlockObjects, which sets the flags for that id, reruns DisableLocks and shows a
 * confirmation. The other events only log, apart from the alert on a successful restore.
 */
using UnityEngine;
using System;

public class StoreListner : MonoBehaviour {

	/// <summary>
	/// Lock overlays for each category, assigned in the Inspector and hidden once that category is
	/// owned. An empty array simply hides nothing.
	/// </summary>
	public GameObject[] bagsLocks;
	public GameObject[] crownsLocks;
	public GameObject[] blushesLocks;
	public GameObject[] hairsLocks;
	public GameObject[] nailssLocks;
	public GameObject[] eyelensesLocks;
	public GameObject[] eyelashesLocks;
	public GameObject[] eyeshadesLocks;
	public GameObject[] eyebrowsLocks;
	public GameObject[] clothesLocks;
	public GameObject[] shoesLocks;
	public GameObject[] lipsLocks;
	public GameObject[] ringsLocks;
	public GameObject[] earringsLocks;
	public GameObject[] glassesLocks;


	/// <summary>
	/// Buy buttons, one per product. Each is disabled once its product is owned, and all of them
	/// are disabled when the all-items flag is set.
	/// </summary>
	public UIImageButton bagBtn;
	public UIImageButton blushBtn;
	public UIImageButton eyelensBtn;
	public UIImageButton eyebrowBtn;
	public UIImageButton eyelashBtn;
	public UIImageButton eyeshadeBtn;
	public UIImageButton ringBtn;
	public UIImageButton earringBtn;
	public UIImageButton glassesBtn;
	public UIImageButton nailBtn;
	public UIImageButton hairBtn;
	public UIImageButton shoeBtn;
	public UIImageButton clothBtn;
	public UIImageButton crownBtn;
	public UIImageButton lipBtn;
	public UIImageButton adsfreeBtn;
	public UIImageButton allBtn;


	/// <summary>
	/// Only turns things off. A false flag leaves its button and locks as they are, so calling this
	/// repeatedly changes nothing further and never relocks anything.
	/// </summary>
	private void DisableLocks ()
	{
		// Example: with Bags true and every other flag false, only bagBtn is disabled and each
		// object in bagsLocks is deactivated.
		if (GameIDs.Instance.Bags) {
			bagBtn.isEnabled = false;
			foreach (GameObject item in bagsLocks) {
				item.SetActive (false);
			}
		}
		if (GameIDs.Instance.Clothes) {
			clothBtn.isEnabled = false;
			foreach (GameObject cloth in clothesLocks) {
				cloth.SetActive (false);
			}
		}
		if (GameIDs.Instance.Crowns) {
			crownBtn.isEnabled = false;
			foreach (GameObject crown in crownsLocks) {
				crown.SetActive (false);
			}
		}
		if (GameIDs.Instance.Rings) {
			ringBtn.isEnabled = false;
			foreach (GameObject ring in ringsLocks) {
				ring.SetActive (false);
			}
		}
		if (GameIDs.Instance.Earrings) {
			earringBtn.isEnabled = false;
			foreach (GameObject earring in earringsLocks) {
				earring.SetActive (false);
			}
		}
		if (GameIDs.Instance.Lips) {
			lipBtn.isEnabled = false;
			foreach (GameObject lip in lipsLocks) {
				lip.SetActive (false);
			}
		}
		if (GameIDs.Instance.Hairs) {
			hairBtn.isEnabled = false;
			foreach (GameObject hair in hairsLocks) {
				hair.SetActive (false);
			}
		}
		if (GameIDs.Instance.Eyebrows) {
			eyebrowBtn.isEnabled = false;
			foreach (GameObject eyebrow in eyebrowsLocks) {
				eyebrow.SetActive (false);
			}
		}
		if (GameIDs.Instance.Eyelashes) {
			eyelashBtn.isEnabled = false;
			foreach (GameObject eyelash in eyelashesLocks) {
				eyelash.SetActive (false);
			}
		}
		if (GameIDs.Instance.Eyelenses) {
			eyelensBtn.isEnabled = false;
			foreach (GameObject eyelens in eyelensesLocks) {
				eyelens.SetActive (false);
			}
		}
		if (GameIDs.Instance.Eyeshades) {
			eyeshadeBtn.isEnabled = false;
			foreach (GameObject eyeshade in eyeshadesLocks) {
				eyeshade.SetActive (false);
			}
		}
		if (GameIDs.Instance.Nails) {
			nailBtn.isEnabled = false;
			foreach (GameObject nails in nailssLocks) {
				nails.SetActive (false);
			}
		}
		if (GameIDs.Instance.Shoes) {
			shoeBtn.isEnabled = false;
			foreach (GameObject shoe in shoesLocks) {
				shoe.SetActive (false);
			}
		}
		if (GameIDs.Instance.Glasses) {
			glassesBtn.isEnabled = false;
			foreach (GameObject glass in glassesLocks) {
				glass.SetActive (false);
			}
		}
		if (GameIDs.Instance.Blush) {
			blushBtn.isEnabled = false;
			foreach (GameObject blush in blushesLocks) {
				blush.SetActive (false);
			}
		}
		// The ads-free product has no lock objects, so only its button is touched.
		if (GameIDs.Instance.Adsfree) {
			adsfreeBtn.isEnabled = false;
		}
		// This block disables buttons but hides no lock objects. The locks are hidden by the
		// category blocks above, which depend on the individual flags being set as well, as
		// UnlockObjects does for the all-items product.
		if (GameIDs.Instance.All) {
			allBtn.isEnabled = false;
			adsfreeBtn.isEnabled=false;
			bagBtn.isEnabled=false;
			blushBtn.isEnabled=false;
			crownBtn.isEnabled=false;
			hairBtn.isEnabled=false;
			nailBtn.isEnabled=false;
			shoeBtn.isEnabled=false;
			eyebrowBtn.isEnabled=false;
			eyelashBtn.isEnabled=false;
			eyeshadeBtn.isEnabled=false;
			eyelensBtn.isEnabled=false;
			earringBtn.isEnabled=false;
			ringBtn.isEnabled=false;
			glassesBtn.isEnabled=false;
			clothBtn.isEnabled=false;
			lipBtn.isEnabled=false;
		}
	}

	/// <summary>
	/// Compares the product id exactly against the known ids. A match sets that flag on
	/// GameIDs.Instance, reruns DisableLocks so the screen updates at once, shows a confirmation
	/// through DialogScript.Instance.AlertView and calls GA.Instance.GAEventStore with a label for
	/// the product. An id that matches no branch changes nothing beyond the log line.
	/// </summary>
	private void UnlockObjects (string transaction)
	{
		Debug.Log ("Product Identifier = ******* " + transaction);
		// The all-items product sets every category flag as well as All and Adsfree. As a result,
		// DisableLocks both hides every lock array and disables every button.
		if (transaction.Equals ("com.example.emily.fashion.salon.all")) {
			GameIDs.Instance.All = true;
			GameIDs.Instance.Adsfree = true;
			GameIDs.Instance.Bags = true;
			GameIDs.Instance.Blush = true;
			GameIDs.Instance.Hairs = true;
			GameIDs.Instance.Nails = true;
			GameIDs.Instance.Clothes = true;
			GameIDs.Instance.Rings = true;
			GameIDs.Instance.Eyebrows = true;
			GameIDs.Instance.Eyelashes = true;
			GameIDs.Instance.Eyelenses = true;
			GameIDs.Instance.Eyeshades = true;
			GameIDs.Instance.Crowns = true;
			GameIDs.Instance.Glasses = true;
			GameIDs.Instance.Shoes = true;
			GameIDs.Instance.Lips = true;
			GameIDs.Instance.Earrings = true;
			// Runs after all the flags are set, because DisableLocks reads the flags rather than
			// the product id.
			DisableLocks ();
			DialogScript.Instance.AlertView ("Purchase Successfull");
			GA.Instance.GAEventStore ("UnlockEverything");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.adsfree")) {
			GameIDs.Instance.Adsfree = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Ads Free Purchase Successfull");
			GA.Instance.GAEventStore ("AdsFreeUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.bags")) {
			GameIDs.Instance.Bags = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Bags Purchase Successfull");
			GA.Instance.GAEventStore ("BagsUnlock");				
		} else if (transaction.Equals ("com.example.emily.fashion.salon.blushes")) {
			GameIDs.Instance.Blush = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Blushes Purchase Successfull");
			GA.Instance.GAEventStore ("BlushesUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.crowns")) {
			GameIDs.Instance.Crowns = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Crowns Purchase Successfull");
			GA.Instance.GAEventStore ("CrowsUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.hairs")) {
			GameIDs.Instance.Hairs = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Hairs Purchase Successfull");
			GA.Instance.GAEventStore ("HairsUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.nails")) {
			GameIDs.Instance.Nails = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Nails Purchase Successfull");
			GA.Instance.GAEventStore ("NailsUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.lips")) {
			GameIDs.Instance.Lips = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Lips Purchase Successfull");
			GA.Instance.GAEventStore ("LipsUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.shoes")) {
			GameIDs.Instance.Shoes = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Shoes Purchase Successfull");
			GA.Instance.GAEventStore ("ShoesUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.eyebrows")) {
			GameIDs.Instance.Eyebrows = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Eyebrows Purchase Successfull");
			GA.Instance.GAEventStore ("EyebrowsUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.eyelashes")) {
			GameIDs.Instance.Eyelashes = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Eyelashes Purchase Successfull");
			GA.Instance.GAEventStore ("EyelashesUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.eyelenses")) {
			GameIDs.Instance.Eyelenses = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Eyelenses Purchase Successfull");
			GA.Instance.GAEventStore ("EyelensesUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.eyeshades")) {
			GameIDs.Instance.Eyeshades = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Eyeshades Purchase Successfull");
			GA.Instance.GAEventStore ("EyeshadesUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.rings")) {
			GameIDs.Instance.Rings = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Rings Purchase Successfull");
			GA.Instance.GAEventStore ("RingsUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.earrings")) {
			GameIDs.Instance.Earrings = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Earrings Purchase Successfull");
			GA.Instance.GAEventStore ("EaringsUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.glasses")) {
			GameIDs.Instance.Glasses = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Glasses Purchase Successfull");
			GA.Instance.GAEventStore ("GlassesUnlock");
		} else if (transaction.Equals ("com.example.emily.fashion.salon.clothes")) {
			GameIDs.Instance.Clothes = true;
			DisableLocks ();
			DialogScript.Instance.AlertView ("Clothes Purchase Successfull");
			GA.Instance.GAEventStore ("ClothesUnlock");
		} 
	}
	// Use this for initialization
	void Start ()
	{
		// Applies the flags already held at load, so previously owned items start unlocked.
		DisableLocks ();
	}

	/// <summary>
	/// Handlers are added here and removed in OnDisable with the same method groups. A disabled
	/// listener therefore stops receiving plugin events, and enabling it again does not subscribe
	/// twice.
	/// </summary>
	void OnEnable ()
	{
		// Listen to all purchase events
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent += purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent += purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent += purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent += transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent += transactionRestoreFailedEvent;
	}


	void OnDisable ()
	{
		IABAndroidManager.billingSupportedEvent -= billingSupportedEvent;
		IABAndroidManager.purchaseSignatureVerifiedEvent -= purchaseSignatureVerifiedEvent;
		IABAndroidManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		IABAndroidManager.purchaseCancelledEvent -= purchaseCancelledEvent;
		IABAndroidManager.purchaseRefundedEvent -= purchaseRefundedEvent;
		IABAndroidManager.purchaseFailedEvent -= purchaseFailedEvent;
		IABAndroidManager.transactionsRestoredEvent -= transactionsRestoredEvent;
		IABAndroidManager.transactionRestoreFailedEvent -= transactionRestoreFailedEvent;
	}




	/// <summary>
	/// Billing support is logged but not acted on; RequestPackage does not check this result.
	/// </summary>
	void billingSupportedEvent (bool isSupported)
	{
		Debug.Log ("billingSupportedEvent: " + isSupported);
	}
	
	
	/// <summary>
	/// Only logs the signed purchase data and signature; nothing is unlocked here.
	/// </summary>
	void purchaseSignatureVerifiedEvent (string signedData, string signature)
	{
		Debug.Log ("purchaseSignatureVerifiedEvent. signedData: " + signedData + ", signature: " + signature);
	}
	
	
	/// <summary>
	/// In this class, the only caller of UnlockObjects: the product id reported by the plugin goes
	/// straight there.
	/// </summary>
	void purchaseSucceededEvent (string productId)
	{
		Debug.Log ("purchaseSucceededEvent: " + productId);
		UnlockObjects (productId);
	}
	
	
	/// <summary>
	/// Cancelled and failed purchases are logged and change no flags.
	/// </summary>
	void purchaseCancelledEvent (string productId)
	{
		Debug.Log ("purchaseCancelledEvent: " + productId);
	}
	
	
	/// <summary>
	/// A refund is only logged, and flags already set by an earlier success stay true.
	/// </summary>
	void purchaseRefundedEvent (string productId)
	{
		Debug.Log ("purchaseRefundedEvent: " + productId);
	}
	
	
	void purchaseFailedEvent (string productId)
	{
		Debug.Log ("purchaseFailedEvent: " + productId);
	}
	
	
	/// <summary>
	/// Sets no flags itself; it only logs and shows the restore alert.
	/// </summary>
	void transactionsRestoredEvent ()
	{
		Debug.Log ("transactionsRestoredEvent");
		DialogScript.Instance.AlertView ("Restore Purchase Successfull");
	}
	
	
	/// <summary>
	/// A failed restore is logged without an alert for the user.
	/// </summary>
	void transactionRestoreFailedEvent (string error)
	{
		Debug.Log ("transactionRestoreFailedEvent: " + error);
	}
}
