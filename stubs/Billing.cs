// Stand-in for Google Play billing (the IABAndroid plug-in). It answers unpaid: a purchase fails unless a test's
// own call has put the product in testPurchases.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class IABAndroid
{
	public static readonly HashSet<string> testPurchases = new HashSet<string> ();

	public static void init (string publicKey)
	{
		Debug.Log ("IABAndroid.init: " + publicKey);
		IABAndroidManager.billingSupportedEvent (true);
	}

	public static void purchaseProduct (string productId)
	{
		Debug.Log ("IABAndroid.purchaseProduct: " + productId);
		// Answers inside this call, with success only for ids in testPurchases and failure
		// otherwise; Google Play billing answers later, once its purchase screen closes.
		if (testPurchases.Contains (productId))
			IABAndroidManager.purchaseSucceededEvent (productId);
		else
			IABAndroidManager.purchaseFailedEvent (productId);
	}

	public static void restoreTransactions ()
	{
		foreach (string productId in testPurchases)
			IABAndroidManager.purchaseSucceededEvent (productId);
		IABAndroidManager.transactionsRestoredEvent ();
	}
}

public static class IABAndroidManager
{
	public static Action<bool> billingSupportedEvent = delegate { };
	public static Action<string, string> purchaseSignatureVerifiedEvent = delegate { };
	public static Action<string> purchaseSucceededEvent = delegate { };
	public static Action<string> purchaseCancelledEvent = delegate { };
	public static Action<string> purchaseRefundedEvent = delegate { };
	public static Action<string> purchaseFailedEvent = delegate { };
	public static Action transactionsRestoredEvent = delegate { };
	public static Action<string> transactionRestoreFailedEvent = delegate { };
}
