// Stand-in for the Prime31 Google In-App Billing plug-in's event hub (class GoogleIABManager).
// Not a copy of the maker's code; written from the events src/GoogleIAPEventListener.cs
// subscribes. GoogleIAB raises them through the internal Raise methods; a test raises a paid
// purchase with RaisePurchaseSucceeded, which nothing in the stand-ins calls.
using System;
using System.Collections.Generic;

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	// For tests: the store reports that productId was paid for. The sku becomes owned (so it can
	// be consumed) and purchaseSucceededEvent is raised.
	public static void RaisePurchaseSucceeded(string productId)
	{
		GoogleIAB.MarkOwned(productId);
		Action<GooglePurchase> handler = purchaseSucceededEvent;
		if (handler != null)
			handler(new GooglePurchase(productId));
	}

	// For tests: drops every subscriber of every event.
	public static void Reset()
	{
		billingSupportedEvent = null;
		billingNotSupportedEvent = null;
		queryInventorySucceededEvent = null;
		queryInventoryFailedEvent = null;
		purchaseCompleteAwaitingVerificationEvent = null;
		purchaseSucceededEvent = null;
		purchaseFailedEvent = null;
		consumePurchaseSucceededEvent = null;
		consumePurchaseFailedEvent = null;
	}

	internal static void RaiseBillingSupported()
	{
		Action handler = billingSupportedEvent;
		if (handler != null)
			handler();
	}

	internal static void RaiseQueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		Action<List<GooglePurchase>, List<GoogleSkuInfo>> handler = queryInventorySucceededEvent;
		if (handler != null)
			handler(purchases, skus);
	}

	internal static void RaisePurchaseFailed(string error)
	{
		Action<string> handler = purchaseFailedEvent;
		if (handler != null)
			handler(error);
	}

	internal static void RaiseConsumePurchaseSucceeded(GooglePurchase purchase)
	{
		Action<GooglePurchase> handler = consumePurchaseSucceededEvent;
		if (handler != null)
			handler(purchase);
	}

	internal static void RaiseConsumePurchaseFailed(string error)
	{
		Action<string> handler = consumePurchaseFailedEvent;
		if (handler != null)
			handler(error);
	}
}
