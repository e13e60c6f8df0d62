// Stand-in for the Prime31 Google In-App Billing plug-in (class GoogleIAB). Not a copy of the
// maker's code; written from the game's calls in src/. It never bills: every purchase answers
// unpaid. It records what it was asked so tests can read it. Events are raised at once (the real
// plug-in answers later, from the store).
using System.Collections.Generic;

public static class GoogleIAB
{
	// The key passed to the last init call (null before any).
	public static string PublicKey;

	// Every sku passed to queryInventory, in call order.
	public static readonly List<string> Queried = new List<string>();

	// Every sku passed to purchaseProduct, in call order.
	public static readonly List<string> Purchases = new List<string>();

	// Every sku passed to consumeProduct or consumeProducts, in call order.
	public static readonly List<string> Consumed = new List<string>();

	// Skus the player owns: added only by GoogleIABManager.RaisePurchaseSucceeded, removed when consumed.
	static readonly HashSet<string> owned = new HashSet<string>();

	public static IReadOnlyCollection<string> Owned
	{
		get { return owned; }
	}

	public static void init(string publicKey)
	{
		PublicKey = publicKey;
		GoogleIABManager.RaiseBillingSupported();
	}

	public static void queryInventory(string[] skus)
	{
		if (skus != null)
			Queried.AddRange(skus);

		List<GooglePurchase> purchases = new List<GooglePurchase>();
		foreach (string sku in owned)
			purchases.Add(new GooglePurchase(sku));
		GoogleIABManager.RaiseQueryInventorySucceeded(purchases, new List<GoogleSkuInfo>());
	}

	public static void purchaseProduct(string sku)
	{
		Purchases.Add(sku);
		GoogleIABManager.RaisePurchaseFailed("unpaid: " + sku);
	}

	public static void consumeProduct(string sku)
	{
		Consumed.Add(sku);
		if (owned.Remove(sku))
			GoogleIABManager.RaiseConsumePurchaseSucceeded(new GooglePurchase(sku));
		else
			GoogleIABManager.RaiseConsumePurchaseFailed("not owned: " + sku);
	}

	public static void consumeProducts(string[] skus)
	{
		if (skus == null)
			return;
		foreach (string sku in skus)
			consumeProduct(sku);
	}

	// Called by GoogleIABManager.RaisePurchaseSucceeded when a test pays for a sku.
	internal static void MarkOwned(string sku)
	{
		owned.Add(sku);
	}

	// Forgets everything asked and owned. Event subscribers are left alone (see GoogleIABManager.Reset).
	public static void Reset()
	{
		PublicKey = null;
		Queried.Clear();
		Purchases.Clear();
		Consumed.Clear();
		owned.Clear();
	}
}
