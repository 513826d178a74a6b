// Stands in for Prime31's GoogleSkuInfo (Google IAB plugin): a product of the store; the game only keeps the list.
namespace Prime31
{
	public class GoogleSkuInfo
	{
	}
}
