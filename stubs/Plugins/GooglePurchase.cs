// Stand-in for the Prime31 Google In-App Billing plug-in's purchase record (class GooglePurchase).
// Not a copy of the maker's code; written from what src/ reads of it (productId only).
public class GooglePurchase
{
	public string productId;

	public GooglePurchase(string productId)
	{
		this.productId = productId;
	}

	public override string ToString()
	{
		return productId;
	}
}
