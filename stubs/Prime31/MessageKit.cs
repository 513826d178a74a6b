// Stands in for Prime31's MessageKit namespace: src imports Prime31.MessageKit but calls nothing in it.
namespace Prime31.MessageKit
{
	public static class MessageKit
	{
	}
}
