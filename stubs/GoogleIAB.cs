// Stand-in for the Prime31 Google Play billing plug-in: no store is reached and nothing is ever paid for.
namespace Prime31
{
	public static class GoogleIAB
	{
		// Logs the product id and answers unpaid: nothing is granted.
		public static void purchaseProduct(string sku)
		{
			UnityEngine.Debug.Log("GoogleIAB.purchaseProduct " + sku + ": unpaid, nothing granted");
		}
	}
}
