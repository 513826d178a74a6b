// Stands in for Prime31's GooglePurchase (Google IAB plugin): one purchase of the inventory.
namespace Prime31
{
	public class GooglePurchase
	{
		public string productId { get; set; }

		public override string ToString()
		{
			return "<GooglePurchase> productId: " + productId;
		}
	}
}
