// Stand-in for the Amazon In-App Purchasing plug-in (class AmazonIAP). Not a copy of the maker's
// code; written from the game's calls in src/. It records each purchase request and grants nothing.
using System.Collections.Generic;

public static class AmazonIAP
{
	// Every sku passed to initiatePurchaseRequest, in call order.
	public static readonly List<string> PurchaseRequests = new List<string>();

	public static void initiatePurchaseRequest(string sku)
	{
		PurchaseRequests.Add(sku);
	}

	public static void Reset()
	{
		PurchaseRequests.Clear();
	}
}
